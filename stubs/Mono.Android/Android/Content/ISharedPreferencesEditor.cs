// Stand-in (Mono.Android): Android.Content.ISharedPreferencesEditor.
namespace Android.Content
{
    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        ISharedPreferencesEditor PutInt(string key, int value);

        ISharedPreferencesEditor Clear();

        bool Commit();

        void Apply();
    }
}
