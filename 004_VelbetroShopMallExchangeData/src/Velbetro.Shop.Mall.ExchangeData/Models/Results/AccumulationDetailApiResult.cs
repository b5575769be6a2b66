/*
 * Pairs an accumulation's details with its finish analysis in one object; both start null.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AccumulationDetailApiResult
    {
        public AccumulationInfoResult AccumulationInfo { get; set; }
        public AccumulationFinishAnalysisResult Analysis { get; set; }
    }
}
