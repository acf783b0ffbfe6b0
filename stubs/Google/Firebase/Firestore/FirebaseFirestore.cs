// Stand-in for Firebase (Firebase.Firestore.FirebaseFirestore): the database of an app; its documents are read from
// JSON files, firestore/<collection>/<document>.json beside the app.
namespace Firebase.Firestore
{
    public sealed class FirebaseFirestore : Java.Lang.Object
    {
        static FirebaseFirestore instance;

        FirebaseFirestore()
        {
        }

        public static FirebaseFirestore GetInstance(FirebaseApp app)
        {
            return instance ?? (instance = new FirebaseFirestore());
        }

        public CollectionReference Collection(string collectionPath)
        {
            return new CollectionReference(collectionPath);
        }
    }
}
