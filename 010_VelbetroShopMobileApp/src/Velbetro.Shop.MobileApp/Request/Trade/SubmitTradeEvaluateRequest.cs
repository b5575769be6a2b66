/*
 * Sends a caller-built EvaluationInfo as Data to the customer evaluation path. No typed result is
 * declared.
 */
using Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Trade {
	/// <summary>
	/// 评价
	/// </summary>
	public class SubmitTradeEvaluateRequest : ClientRequest {
		public SubmitTradeEvaluateRequest(EvaluationInfo evaluationInfo) {
			Data = evaluationInfo;
		}

		public override string Url {
			get { return "/Customer/EvaluatePost"; }
		}
	}
}
