/*
 * Request to reassign a transfer order to another delivery man, with a verification batch number.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.Mall
{
    public class ChangeDeliveryManParam
    {
        public long TransferOrderId { get; set; }

        public long DeliveryManId { get; set; }

        /// <summary>
        /// 验证批次
        /// </summary>
        public string BatchNo { get; set; }
    }
}
