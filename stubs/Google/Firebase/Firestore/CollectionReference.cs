// Stand-in for Firebase (Firebase.Firestore.CollectionReference): a collection of the database, by its path.
namespace Firebase.Firestore
{
    public sealed class CollectionReference : Java.Lang.Object
    {
        readonly string path;

        internal CollectionReference(string path)
        {
            this.path = path;
        }

        public DocumentReference Document(string documentPath)
        {
            return new DocumentReference(path + "/" + documentPath);
        }
    }
}
