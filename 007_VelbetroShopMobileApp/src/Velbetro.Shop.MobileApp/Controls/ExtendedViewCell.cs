using System.Windows.Input;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A cell that gives its row's view model, through <see cref="UpdateSizeCommand"/> (bound one way to the
    /// source), a command to measure the row again when its content grows or shrinks. Rows have no size here,
    /// so the command has nothing to do.
    /// </summary>
    public class ExtendedViewCell : ViewCell
    {
        public static readonly BindableProperty UpdateSizeCommandProperty = BindableProperty.Create(nameof(UpdateSizeCommand), typeof(ICommand), typeof(ExtendedViewCell), null,
            defaultValueCreator: b => new Command(() => { }));

        public ICommand UpdateSizeCommand
        {
            get => (ICommand)GetValue(UpdateSizeCommandProperty);
            set => SetValue(UpdateSizeCommandProperty, value);
        }
    }
}
