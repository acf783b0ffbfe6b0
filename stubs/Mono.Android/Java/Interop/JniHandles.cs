// Part of the JNI stand-in: the handle table. A handle names one object of the Java side (or a .NET object
// that Java holds), counts its references and knows its .NET peer; one object has one handle at a time.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    internal static class JniHandles
    {
        sealed class Entry
        {
            public object Target;
            public Java.Lang.Object Peer;
            public int Refs;
            public bool Permanent;
        }

        static readonly object sync = new object();
        static readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry>();
        static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static long last = 0x10000;

        /// <summary>
        /// A new reference to an object of the Java side; null gives IntPtr.Zero.
        /// </summary>
        public static IntPtr NewLocalRef(object target)
        {
            if (target is JavaPeerProxy proxy)
            {
                return NewRef(proxy.Peer.Handle);
            }
            if (target == null)
            {
                return IntPtr.Zero;
            }
            lock (sync)
            {
                // Unlike JNI, which gives each new reference its own value, this stub returns the
                // handle the object already has and only raises its count.
                if (!handles.TryGetValue(target, out IntPtr handle))
                {
                    handle = Add(target);
                }
                entries[handle].Refs++;
                return handle;
            }
        }

        /// <summary>
        /// A handle for an object whose .NET peer is still being constructed; SetPeer makes the peer its object.
        /// </summary>
        public static IntPtr NewPendingRef()
        {
            lock (sync)
            {
                IntPtr handle = Add(null);
                entries[handle].Refs = 1;
                return handle;
            }
        }

        public static IntPtr NewClassRef(JniClass javaClass)
        {
            lock (sync)
            {
                IntPtr handle = Add(javaClass);
                entries[handle].Permanent = true;
                return handle;
            }
        }

        public static object GetTarget(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (sync)
            {
                return Get(handle).Target;
            }
        }

        public static IntPtr NewRef(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
            {
                lock (sync)
                {
                    Get(handle).Refs++;
                }
            }
            return handle;
        }

        /// <summary>
        /// Local and global references share one count here, where JNI keeps them as separate
        /// kinds.
        /// </summary>
        public static void DeleteRef(IntPtr handle)
        {
            lock (sync)
            {
                if (entries.TryGetValue(handle, out Entry entry))
                {
                    entry.Refs--;
                    Release(handle, entry);
                }
            }
        }

        public static Java.Lang.Object GetPeer(IntPtr handle)
        {
            lock (sync)
            {
                return entries.TryGetValue(handle, out Entry entry) ? entry.Peer : null;
            }
        }

        public static void SetPeer(IntPtr handle, Java.Lang.Object peer)
        {
            if (handle == IntPtr.Zero)
            {
                return;
            }
            lock (sync)
            {
                Entry entry = Get(handle);
                entry.Peer = peer;
                if (entry.Target == null)
                {
                    entry.Target = peer;
                    handles[peer] = handle;
                }
            }
        }

        /// <summary>
        /// The peer lets go of its reference (Dispose).
        /// </summary>
        public static void ClearPeer(IntPtr handle, Java.Lang.Object peer)
        {
            lock (sync)
            {
                if (entries.TryGetValue(handle, out Entry entry) && entry.Peer == peer)
                {
                    entry.Peer = null;
                    entry.Refs--;
                    Release(handle, entry);
                }
            }
        }

        static IntPtr Add(object target)
        {
            // Handles are counter values stepping by 8 from 0x10000, not JVM references, and are
            // never reused.
            IntPtr handle = new IntPtr(last += 8);
            entries[handle] = new Entry { Target = target };
            if (target != null)
            {
                handles[target] = handle;
            }
            return handle;
        }

        static void Release(IntPtr handle, Entry entry)
        {
            if (entry.Refs <= 0 && entry.Peer == null && !entry.Permanent)
            {
                entries.Remove(handle);
                if (entry.Target != null)
                {
                    handles.Remove(entry.Target);
                }
            }
        }

        static Entry Get(IntPtr handle)
        {
            if (!entries.TryGetValue(handle, out Entry entry))
            {
                throw new ArgumentException($"0x{handle.ToInt64():x} is not a live JNI handle.");
            }
            return entry;
        }
    }
}
