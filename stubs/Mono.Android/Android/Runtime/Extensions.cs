// Stand-in for Xamarin's Android.Runtime.Extensions: JavaCast, the checked cast of a Java object to another of its types.
using System;

namespace Android.Runtime
{
    public static class Extensions
    {
        /// <summary>The object as TResult: itself when it already is one, null for null; else an InvalidCastException.</summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class
        {
            if (instance == null || instance is TResult)
            {
                return instance as TResult;
            }
            throw new InvalidCastException("Unable to convert instance of type '" + instance.GetType().FullName + "' to type '" + typeof(TResult).FullName + "'.");
        }
    }
}
