// Stand-in (Mono.Android): Android.Graphics.Drawables.Drawable, a placeholder that names its resource.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Drawable()
        {
        }

        internal Drawable(string name)
        {
            Name = name;
        }

        /// <summary>The resource (or colour) the drawable stands for.</summary>
        public string Name { get; protected set; }

        public Drawable Mutate()
        {
            return this;
        }

        public void ClearColorFilter()
        {
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }

        public override string ToString() => Name;
    }
}
