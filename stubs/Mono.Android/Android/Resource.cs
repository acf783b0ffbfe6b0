// Stand-in (Mono.Android): Android.Resource, the framework resource ids the app names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int content = 16908290;
            public const int Home = 16908332;
            public const int Text1 = 16908308;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleListItemSingleChoice = 17367055;
        }

        public sealed class Animation
        {
            public const int FadeIn = 17432576;
            public const int FadeOut = 17432577;
        }
    }
}
