/*
 * Posts an AddressParameter to /Customer/UpdateCustomerAddress and reads a CommonResult. The
 * parameter reference is assigned to Data as given, with no checks.
 */
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using ValleLia.Api.Client;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    public class UpdateCustomerAddressRequest : ClientRequest<CommonResult>
    {
        /// <inheritdoc />
        public override string Url => "/Customer/UpdateCustomerAddress";

        /// <inheritdoc />
        public UpdateCustomerAddressRequest(AddressParameter customer)
        {
            Data = customer;
        }
    }
}
