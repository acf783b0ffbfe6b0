// Stand-in (Mono.Android): the stages the stand-in device tells an activity's hosted parts about.
namespace Android.App
{
    public enum LifecycleStage
    {
        Create,
        Start,
        Resume,
        Pause,
        Stop,
        Destroy,
        CreateMenu,
    }
}
