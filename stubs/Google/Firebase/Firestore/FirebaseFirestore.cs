// Stand-in for Firebase (Firebase.Firestore.FirebaseFirestore): the database of an app; its documents are read from
// JSON files, firestore/<collection>/<document>.json beside the app, until the console (the device) writes one.
using System.Collections.Generic;

namespace Firebase.Firestore
{
    public sealed class FirebaseFirestore : Java.Lang.Object
    {
        static FirebaseFirestore instance;

        FirebaseFirestore()
        {
        }

        /// <summary>Documents written since the start, by path: their JSON.</summary>
        internal static Dictionary<string, string> Written { get; } = new Dictionary<string, string>();

        /// <summary>The snapshot listeners of each document, by path.</summary>
        internal static Dictionary<string, List<IEventListener>> Listeners { get; } = new Dictionary<string, List<IEventListener>>();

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
