/*
 * Two holders pair an auto-response with its detail data. The first holds a single detail, and the
 * second holds an EntitySet of details.
 */
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    public class MsgAutoResponseResultModel
    {
        /// <summary>
        /// Both members are created here, so a new instance never holds null until something
        /// assigns null.
        /// </summary>
        public MsgAutoResponseResultModel()
        {
            MsgAutoResponse = new MsgAutoResponseResult();
            MsgAutoResponseDetail = new MsgAutoResponseDetailResult();
        }
        public MsgAutoResponseResult MsgAutoResponse { get; set; }
        public MsgAutoResponseDetailResult MsgAutoResponseDetail { get; set; }
    }

    public class MsgCreditResResultModel
    {
        public MsgCreditResResultModel()
        {
            MsgAutoResponse = new MsgAutoResponseResult();
            MsgAutoResponseDetailSet = new EntitySet<MsgAutoResponseDetailResult>();
        }
        public MsgAutoResponseResult MsgAutoResponse { get; set; }

        public EntitySet<MsgAutoResponseDetailResult>
            MsgAutoResponseDetailSet
        { get; set; }
    }
}
