// Stand-in for Firebase (Firebase.Firestore.IEventListener): told each snapshot, or the error that ended listening.
namespace Firebase.Firestore
{
    public interface IEventListener
    {
        void OnEvent(Java.Lang.Object value, FirebaseFirestoreException error);
    }
}
