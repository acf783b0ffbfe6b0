// Stand-in (Mono.Android): Android.Views.Animations.AnimationUtils.
using Android.Content;

namespace Android.Views.Animations
{
    public class AnimationUtils : Java.Lang.Object
    {
        /// <summary>
        /// Ignores the id; Android loads the anim file and throws for an unknown id.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            return new Loaded();
        }

        sealed class Loaded : Animation
        {
        }
    }
}
