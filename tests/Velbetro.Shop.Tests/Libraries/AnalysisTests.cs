/*
 * Checks that the hour and minute come from an AutoAnalysisType value's time attribute; 99, which
 * is not a named member, falls back to 5:30.
 */
using Velbetro.Shop.Analysis.ExchangeData.Attributes;
using Velbetro.Shop.Analysis.ExchangeData.Enums;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class AnalysisTests
    {
        [Fact]
        public void TimeExtension_ReadsTimeAttribute_OrDefaultsTo0530()
        {
            Assert.Equal((10, 0), (AutoAnalysisType.PaymentTransfer.GetTimeHour(), AutoAnalysisType.PaymentTransfer.GetTimeMinute()));
            Assert.Equal((5, 30), (((AutoAnalysisType)99).GetTimeHour(), ((AutoAnalysisType)99).GetTimeMinute()));
        }
    }
}
