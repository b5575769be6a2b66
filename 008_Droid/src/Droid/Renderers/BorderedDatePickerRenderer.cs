/*
 * Gives a bordered date picker a rounded, outlined background on Android when its element enables
 * curved corners. It replaces the native background with a drawable and clears the minimum sizes
 * so the control can shrink to its content.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Velbetro.Shop.MobileApp.Controls.BorderedDatePicker), typeof(Velbetro.Shop.MobileApp.Droid.Renderers.BorderedDatePickerRenderer))]
namespace Velbetro.Shop.MobileApp.Droid.Renderers
{
  public class BorderedDatePickerRenderer : DatePickerRenderer
  {
    public BorderedDatePickerRenderer(Context context)
      : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
    {
      base.OnElementChanged(e);

      // Skips styling when an earlier element is being replaced, so the background is built only
      // on first attachment.
      if (e.OldElement != null)
        return;

      var view = (Controls.BorderedDatePicker)Element;

      // With curved corners off, the native background and sizes stay untouched.
      if (!view.IsCurvedCornersEnabled)
        return;

      var border = new GradientDrawable();
      border.SetShape(ShapeType.Rectangle);
      border.SetColor(view.BackgroundColor.ToAndroid());
      // Stroke width goes straight through as pixels, while the corner radius is converted from
      // dp.
      border.SetStroke(view.BorderWidth, view.BorderColor.ToAndroid());
      border.SetCornerRadius(DpToPixels(Context, Convert.ToSingle(view.CornerRadius)));

      Control.SetBackground(border);
      // Both the TextView limits and the View minimums are cleared, because either one alone would
      // still hold the control at its default size.
      Control.SetMinWidth(0);
      Control.SetMinHeight(0);
      Control.SetMinimumWidth(0);
      Control.SetMinimumHeight(0);

      // At density 1.5, 5 dp gives 7.5 px, which the int cast truncates to 7.
      int padding = (int)DpToPixels(Context, Convert.ToSingle(5));
      Control.SetPadding(padding, padding, padding, padding);
    }

    private static float DpToPixels(Context context, float valueInDp)
    {
      var metrics = context.Resources.DisplayMetrics;
      return Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, valueInDp, metrics);
    }
  }
}
