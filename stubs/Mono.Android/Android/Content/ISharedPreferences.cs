// Stand-in (Mono.Android): Android.Content.ISharedPreferences.
namespace Android.Content
{
    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();

        string GetString(string key, string defValue);

        int GetInt(string key, int defValue);
    }
}
