// Stand-in for Firebase (Firebase.Firestore.FirebaseFirestoreException): an error a listener is told of.
namespace Firebase.Firestore
{
    public class FirebaseFirestoreException : Java.Lang.Exception
    {
    }
}
