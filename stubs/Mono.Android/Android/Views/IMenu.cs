// Stand-in (Mono.Android): Android.Views.IMenu.
namespace Android.Views
{
    /// <summary>
    /// Only a few members; Android's also has Add, SetGroupVisible and more.
    /// </summary>
    public interface IMenu
    {
        int Size();

        IMenuItem FindItem(int id);

        IMenuItem GetItem(int index);

        void RemoveItem(int id);

        void Clear();
    }
}
