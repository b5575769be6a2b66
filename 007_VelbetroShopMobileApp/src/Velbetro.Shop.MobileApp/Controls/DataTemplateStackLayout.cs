using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A stack layout that shows its <see cref="Data"/> through its <see cref="Template"/>: once the data is set, the
    /// template's content is made, with the data as its binding context (a page shown once its data has loaded).
    /// </summary>
    public class DataTemplateStackLayout : StackLayout
    {
        public static readonly BindableProperty TemplateProperty = BindableProperty.Create(nameof(Template), typeof(DataTemplate), typeof(DataTemplateStackLayout), null,
            propertyChanged: (b, o, n) => ((DataTemplateStackLayout)b).Build());
        public static readonly BindableProperty DataProperty = BindableProperty.Create(nameof(Data), typeof(object), typeof(DataTemplateStackLayout), null,
            propertyChanged: (b, o, n) => ((DataTemplateStackLayout)b).Build());

        public DataTemplate Template
        {
            get => (DataTemplate)GetValue(TemplateProperty);
            set => SetValue(TemplateProperty, value);
        }

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        private void Build()
        {
            Children.Clear();
            if (Template != null && Data != null && Template.CreateContent() is View content)
            {
                content.BindingContext = Data;
                Children.Add(content);
            }
        }
    }
}
