// Stand-in for Firebase (Firebase.Firestore.DocumentReference): a document by its path. A snapshot listener is told
// the document as it stands, and again each time it is written, on the main queue, while it lives.
using System;
using System.Collections.Generic;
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
            if (!FirebaseFirestore.Listeners.TryGetValue(path, out var listeners))
            {
                FirebaseFirestore.Listeners[path] = listeners = new List<IEventListener>();
            }
            listeners.Add(listener);
            MainQueue.Post(() => listener.OnEvent(Read(), null));
        }

        /// <summary>Writes the document and tells its listeners; false when nobody listens to it.</summary>
        internal bool Set(string json)
        {
            FirebaseFirestore.Written[path] = json;
            if (!FirebaseFirestore.Listeners.TryGetValue(path, out var listeners))
            {
                return false;
            }
            // An activity that has finished listens no more: the stand-in keeps no leaked screens.
            listeners.RemoveAll(l => l is Android.App.Activity activity && activity.IsFinishing);
            foreach (var listener in listeners.ToArray())
            {
                MainQueue.Post(() => listener.OnEvent(Read(), null));
            }
            return listeners.Count > 0;
        }

        /// <summary>The document written last, else firestore/&lt;path&gt;.json beside the app; a snapshot with no data when there is neither.</summary>
        DocumentSnapshot Read()
        {
            if (FirebaseFirestore.Written.TryGetValue(path, out string json))
            {
                return new DocumentSnapshot(json);
            }
            string file = Path.Combine(AppContext.BaseDirectory, "firestore", path.Replace('/', Path.DirectorySeparatorChar) + ".json");
            return new DocumentSnapshot(File.Exists(file) ? File.ReadAllText(file) : null);
        }
    }
}
