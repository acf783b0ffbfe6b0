// Stand-in (Mono.Android): Android.Util.IAttributeSet; the stand-in inflater hands a view its layout element's attributes.
namespace Android.Util
{
    public interface IAttributeSet
    {
        /// <summary>The value of an attribute by its local name (android:text is "text"), or null.</summary>
        string GetAttributeValue(string namespaceUri, string name);
    }
}
