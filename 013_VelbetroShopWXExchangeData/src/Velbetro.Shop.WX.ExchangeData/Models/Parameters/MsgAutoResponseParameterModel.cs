/*
 * Bundles an auto-response and one of its details so both can travel in a single parameter object.
 */
namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 自动回复组合参数类
    /// </summary>
    public class MsgAutoResponseParameterModel
    {
        /// <summary>
        /// Both parts are created up front, so a fresh instance has no null member to check before
        /// its fields are set.
        /// </summary>
        public MsgAutoResponseParameterModel()
        {
            MsgAutoResponse = new MsgAutoResponseParameter();
            MsgAutoResponseDetail = new MsgAutoResponseDetailParameter();
        }

        public MsgAutoResponseParameter MsgAutoResponse { get; set; }

        public MsgAutoResponseDetailParameter MsgAutoResponseDetail { get; set; }
    }
}
