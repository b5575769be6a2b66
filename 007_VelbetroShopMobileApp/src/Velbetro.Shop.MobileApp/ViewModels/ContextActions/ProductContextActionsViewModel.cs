namespace Velbetro.Shop.MobileApp.ViewModels.ContextActions
{
    /// <summary>
    /// The parameter of a product row's context action (e.g. delete): the row's product in <see cref="Parameters"/>.
    /// </summary>
    public class ProductContextActionsViewModel
    {
        public object Parameters { get; set; }
    }
}
