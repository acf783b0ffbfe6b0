// Stand-in (Mono.Android): Android.Content.FileCreationMode.
namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
    }
}
