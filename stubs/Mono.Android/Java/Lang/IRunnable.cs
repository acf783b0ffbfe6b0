// Stand-in (Mono.Android): Java.Lang.IRunnable.
namespace Java.Lang
{
    public interface IRunnable
    {
        void Run();
    }
}
