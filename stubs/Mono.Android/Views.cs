// Headless stand-in for Android (Mono.Android), written from the Android head's uses: native views as the
// renderers set them up (nothing is kept or drawn), colours, bitmaps and drawables.
using Android.Content;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>
        /// The background is dropped here, where Android's View.SetBackground keeps and draws it;
        /// the size and padding setters below store nothing either.
        /// </summary>
        public void SetBackground(Android.Graphics.Drawables.Drawable background)
        {
        }

        public void SetMinimumWidth(int minWidth)
        {
        }

        public void SetMinimumHeight(int minHeight)
        {
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
        }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        public void SetMinWidth(int minPixels)
        {
        }

        public void SetMinHeight(int minPixels)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }
}

namespace Android.Graphics
{
    // A colour as ARGB; passed on as its int value.
    public readonly struct Color
    {
        readonly int _argb;

        public Color(int r, int g, int b, int a)
        {
            _argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | b & 0xff;
        }

        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue, 255);

        public static implicit operator int(Color color) => color._argb;
    }

    public sealed class Bitmap : Java.Lang.Object
    {
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Ignores res and id and returns an empty bitmap, where Android decodes the resource's
        /// image.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => new Bitmap();
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public enum ShapeType
    {
        Rectangle = 0
    }

    public class GradientDrawable : Drawable
    {
        public void SetShape(ShapeType shape)
        {
        }

        public void SetColor(Color argb)
        {
        }

        public void SetStroke(int width, Color color)
        {
        }

        public void SetCornerRadius(float radius)
        {
        }
    }
}
