// Stand-in for the Realm .NET package (Realms.Realm): every instance shares one in-memory store
// for the process; objects stay plain (unmanaged) .NET objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Realms
{
    public class Realm
    {
        private static readonly object StoreLock = new object();
        private static readonly Dictionary<Type, List<RealmObjectBase>> Store = new Dictionary<Type, List<RealmObjectBase>>();
        private static readonly object NullKey = new object();
        private static readonly Dictionary<Type, Dictionary<object, RealmObjectBase>> Keys = new Dictionary<Type, Dictionary<object, RealmObjectBase>>();
        private static readonly Dictionary<(Type, object), List<WeakReference<RealmObjectBase>>> Replaced = new Dictionary<(Type, object), List<WeakReference<RealmObjectBase>>>();

        private Realm()
        {
        }

        public static Realm GetInstance()
        {
            return new Realm();
        }

        /// <summary>The objects of type T, read when the query is enumerated.</summary>
        public IQueryable<T> All<T>() where T : RealmObjectBase
        {
            return new Snapshot<T>().AsQueryable();
        }

        public T Find<T>(long? primaryKey) where T : RealmObjectBase
        {
            return FindByKey<T>(primaryKey);
        }

        public T Find<T>(string primaryKey) where T : RealmObjectBase
        {
            return FindByKey<T>(primaryKey);
        }

        /// <summary>
        /// Stores the object and the objects it links to. An object whose primary key is
        /// already stored replaces it when update is true, else the call throws.
        /// </summary>
        public T Add<T>(T obj, bool update = false) where T : RealmObjectBase
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            // Realm throws when Add runs outside a write transaction; this stub accepts Add at any
            // time, with or without Write.
            lock (StoreLock)
            {
                AddObject(obj, update, true, new HashSet<object>(ReferenceEqualityComparer.Instance));
            }
            return obj;
        }

        public void Remove(RealmObjectBase obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            lock (StoreLock)
            {
                if (Store.TryGetValue(obj.GetType(), out var list))
                {
                    list.RemoveAll(o => ReferenceEquals(o, obj));
                }
                if (Keys.TryGetValue(obj.GetType(), out var keys))
                {
                    var key = NormalizeKey(RealmObjectBase.GetPrimaryKey(obj.GetType()).GetValue(obj));
                    if (keys.TryGetValue(key, out var stored) && ReferenceEquals(stored, obj))
                    {
                        keys.Remove(key);
                    }
                }
            }
        }

        public void RemoveAll<T>() where T : RealmObjectBase
        {
            lock (StoreLock)
            {
                Store.Remove(typeof(T));
                Keys.Remove(typeof(T));
            }
        }

        public void RemoveAll()
        {
            lock (StoreLock)
            {
                Store.Clear();
                Keys.Clear();
            }
        }

        /// <summary>Runs the action while no other write or read of the store runs.</summary>
        public void Write(Action action)
        {
            // Realm rolls the write back if the action throws; here, changes made before the
            // exception stay in the store.
            lock (StoreLock)
            {
                action();
            }
        }

        public Transaction BeginWrite()
        {
            return new Transaction();
        }

        private static T FindByKey<T>(object key) where T : RealmObjectBase
        {
            var pk = RealmObjectBase.GetPrimaryKey(typeof(T));
            if (pk == null)
            {
                throw new ArgumentException(typeof(T).Name + " has no primary key.");
            }
            var wanted = NormalizeKey(key);
            lock (StoreLock)
            {
                if (!Keys.TryGetValue(typeof(T), out var keys))
                {
                    return null;
                }
                return keys.TryGetValue(wanted, out var obj) ? (T)obj : null;
            }
        }

        private static object NormalizeKey(object key)
        {
            switch (key)
            {
                case null:
                    return NullKey;
                case int i:
                    return (long)i;
                case short s:
                    return (long)s;
                case byte b:
                    return (long)b;
                default:
                    return key;
            }
        }

        private static void AddObject(RealmObjectBase obj, bool update, bool strict, HashSet<object> seen)
        {
            if (!seen.Add(obj))
            {
                return;
            }
            var type = obj.GetType();
            if (!Store.TryGetValue(type, out var list))
            {
                list = new List<RealmObjectBase>();
                Store[type] = list;
            }
            var pk = RealmObjectBase.GetPrimaryKey(type);
            if (pk == null)
            {
                if (!list.Any(o => ReferenceEquals(o, obj)))
                {
                    list.Add(obj);
                }
            }
            else
            {
                if (!Keys.TryGetValue(type, out var keys))
                {
                    keys = new Dictionary<object, RealmObjectBase>();
                    Keys[type] = keys;
                }
                var key = NormalizeKey(pk.GetValue(obj));
                if (!keys.TryGetValue(key, out var stored))
                {
                    list.Add(obj);
                }
                else if (!ReferenceEquals(stored, obj))
                {
                    if (!update)
                    {
                        if (strict)
                        {
                            // Realm throws its own duplicate primary key exception here, not
                            // InvalidOperationException as this stub does.
                            throw new InvalidOperationException("An object of type " + type.Name + " with primary key " + key + " already exists.");
                        }
                        return;
                    }
                    // Every earlier instance under the key takes the new values too, so holders of any of them
                    // see them, as a live Realm object would.
                    if (!Replaced.TryGetValue((type, key), out var earlier))
                    {
                        earlier = new List<WeakReference<RealmObjectBase>>();
                        Replaced[(type, key)] = earlier;
                    }
                    earlier.RemoveAll(r => !r.TryGetTarget(out var _));
                    earlier.Add(new WeakReference<RealmObjectBase>(stored));
                    foreach (var reference in earlier)
                    {
                        if (reference.TryGetTarget(out var instance))
                        {
                            RealmObjectBase.CopyFields(obj, instance);
                        }
                    }
                    list[list.FindIndex(o => ReferenceEquals(o, stored))] = obj;
                }
                keys[key] = obj;
            }
            foreach (var linked in RealmObjectBase.GetLinkedObjects(obj))
            {
                AddObject(linked, update, false, seen);
            }
        }

        private class Snapshot<T> : IEnumerable<T> where T : RealmObjectBase
        {
            public IEnumerator<T> GetEnumerator()
            {
                List<T> items;
                lock (StoreLock)
                {
                    items = Store.TryGetValue(typeof(T), out var list) ? list.Cast<T>().ToList() : new List<T>();
                }
                return items.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
