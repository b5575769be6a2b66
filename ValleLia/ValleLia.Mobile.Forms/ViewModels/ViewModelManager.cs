/*
 * Sets a view's binding context to a view model found by name when the attached AutoWireViewModel
 * property becomes true. The view's full type name is mapped to a view-model type name in the same
 * assembly, and a new instance of that type is made. When no type matches, nothing happens.
 */
using System;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.ViewModels
{
    /// <summary>
    /// Wires a view to its view model by name: <c>Ns.Views.XxxPage</c> gets a new <c>Ns.ViewModels.XxxViewModel</c>
    /// (from the view's assembly, made with its parameterless constructor) as its binding context.
    /// </summary>
    public static class ViewModelManager
    {
        public static readonly BindableProperty AutoWireViewModelProperty = BindableProperty.CreateAttached(
            "AutoWireViewModel", typeof(bool), typeof(ViewModelManager), false, propertyChanged: OnAutoWireViewModelChanged);

        public static bool GetAutoWireViewModel(BindableObject bindable) => (bool)bindable.GetValue(AutoWireViewModelProperty);

        public static void SetAutoWireViewModel(BindableObject bindable, bool value) => bindable.SetValue(AutoWireViewModelProperty, value);

        private static void OnAutoWireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Setting the property back to false keeps the view model already set.
            if (!(bool)newValue || !(bindable is Element view))
            {
                return;
            }

            var viewType = view.GetType();
            // For example, App.Views.OrderPage becomes App.ViewModels.Order and then
            // App.ViewModels.OrderViewModel; App.Views.Cart, without the suffix, becomes
            // App.ViewModels.CartViewModel.
            var name = viewType.FullName.Replace(".Views.", ".ViewModels.");
            if (name.EndsWith("Page", StringComparison.Ordinal))
            {
                name = name.Substring(0, name.Length - "Page".Length);
            }

            var viewModelType = viewType.Assembly.GetType(name + "ViewModel");
            if (viewModelType == null)
            {
                return;
            }

            // Every call makes a new instance, and a type without a parameterless constructor
            // throws here.
            view.BindingContext = Activator.CreateInstance(viewModelType);
        }
    }
}
