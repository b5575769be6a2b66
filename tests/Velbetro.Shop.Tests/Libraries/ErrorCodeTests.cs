/*
 * Checks that each module's GetErrorCode builds one string from a prefix fixed per module, then
 * the function code, then the error code.
 */
using Velbetro.Shop.Base.ErrorCodes.Analysis;
using Velbetro.Shop.Base.ErrorCodes.Mall;
using Velbetro.Shop.Base.ErrorCodes.Market;
using Velbetro.Shop.Base.ErrorCodes.Transportation;
using Velbetro.Shop.Base.ErrorCodes.User;
using Velbetro.Shop.Base.ErrorCodes.Warehousing;
using Velbetro.Shop.Base.ErrorCodes.WeChat;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class ErrorCodeTests
    {
        [Fact]
        public void GetErrorCode_JoinsSystemModuleFunctionAndError()
        {
            Assert.Equal("A0309003", MallFunctionCodes.GetErrorCode(RefundErrorCodes.FunctionCode, RefundErrorCodes.NotFoundTrade));
            // With function "12" and error "345", only the prefix differs: A01 analysis, A02 user,
            // A04 WeChat, A05 warehousing, A06 transportation, A07 market; the mall case above
            // gives A03.
            Assert.Equal("A0112345", AnalysisFunctionCodes.GetErrorCode("12", "345"));
            Assert.Equal("A0212345", UserFunctionCodes.GetErrorCode("12", "345"));
            Assert.Equal("A0412345", WeChatFunctionCodes.GetErrorCode("12", "345"));
            Assert.Equal("A0512345", WarehousingFunctionCodes.GetErrorCode("12", "345"));
            Assert.Equal("A0612345", TransportationFunctionCodes.GetErrorCode("12", "345"));
            Assert.Equal("A0712345", MarketFunctionCodes.GetErrorCode("12", "345"));
        }
    }
}
