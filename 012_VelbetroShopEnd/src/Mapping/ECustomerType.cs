/*
 * Customer types 1 to 3; Desc labels only Shop and AgencyStaff.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECustomerType
    {
        Shop = 1,
        AgencyStaff = 2,
        OutsourcingDriver = 3
    }
}
