// Stand-in for the PDFTron SDK's native object heap: handles that PDFNetPINVOKE hands out map to plain objects.
using System;
using System.Collections.Generic;
using pdftron.Common;

namespace pdftron.Native
{
    /// <summary>
    /// Maps the handles that the wrappers keep to the objects behind them. A handle is never zero
    /// and never reused.
    /// </summary>
    public static class HandleTable
    {
        private static readonly Dictionary<long, object> objects = new Dictionary<long, object>();
        private static long next = 0x1000;

        /// <summary>
        /// Stores an object and returns its new handle.
        /// </summary>
        public static IntPtr Add(object value)
        {
            lock (objects)
            {
                next += 8;
                objects[next] = value;
                return new IntPtr(next);
            }
        }

        /// <summary>
        /// Returns the object behind a handle; a zero, freed or foreign handle raises PDFNetException.
        /// </summary>
        public static T Get<T>(IntPtr handle)
        {
            lock (objects)
            {
                if (objects.TryGetValue(handle.ToInt64(), out object value) && value is T typed)
                {
                    return typed;
                }
            }
            throw new PDFNetException("Invalid handle: no " + typeof(T).Name + " at 0x" + handle.ToInt64().ToString("x"));
        }

        /// <summary>
        /// Replaces the object behind a live handle.
        /// </summary>
        public static void Set(IntPtr handle, object value)
        {
            lock (objects)
            {
                objects[handle.ToInt64()] = value;
            }
        }

        /// <summary>
        /// Frees a handle and returns the object it held.
        /// </summary>
        public static T Take<T>(IntPtr handle)
        {
            T value = Get<T>(handle);
            lock (objects)
            {
                objects.Remove(handle.ToInt64());
            }
            return value;
        }
    }
}
