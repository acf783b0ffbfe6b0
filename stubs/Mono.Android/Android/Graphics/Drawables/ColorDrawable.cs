// Stand-in (Mono.Android): Android.Graphics.Drawables.ColorDrawable.
namespace Android.Graphics.Drawables
{
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
            : base(color.ToString())
        {
            Color = color;
        }

        /// <summary>
        /// Read-only here; Android's ColorDrawable can change its colour.
        /// </summary>
        public Color Color { get; }
    }
}
