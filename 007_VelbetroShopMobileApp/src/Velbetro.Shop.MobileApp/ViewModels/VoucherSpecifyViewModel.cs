/*
 * Adds nothing to AppViewModelBase and registers no validities.
 */
using System;
using System.Collections.Generic;
using ValleLia.Mobile.Forms.Validations;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class VoucherSpecifyViewModel : AppViewModelBase
    {
        protected override void AddValidity(IList<IValidity> validities)
        {
        }        
    }
}
