// Stand-in for Firebase (Firebase.Firestore.DocumentReference): a document by its path. A snapshot listener is told
// the document as it stands, on the main queue; the stand-in's documents do not change afterwards.
using System;
using System.IO;
using Android.StandIn;

namespace Firebase.Firestore
{
    public sealed class DocumentReference : Java.Lang.Object
    {
        readonly string path;

        internal DocumentReference(string path)
        {
            this.path = path;
        }

        public void AddSnapshotListener(IEventListener listener)
        {
            MainQueue.Post(() => listener.OnEvent(Read(), null));
        }

        /// <summary>The document from firestore/&lt;path&gt;.json beside the app; a snapshot with no data when there is no such file.</summary>
        DocumentSnapshot Read()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "firestore", path.Replace('/', Path.DirectorySeparatorChar) + ".json");
            return new DocumentSnapshot(File.Exists(file) ? File.ReadAllText(file) : null);
        }
    }
}
