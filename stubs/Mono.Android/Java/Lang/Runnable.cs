// Stand-in (Mono.Android): Java.Lang.Runnable, a runnable over a .NET action.
using System;

namespace Java.Lang
{
    public sealed class Runnable : Object, IRunnable
    {
        readonly Action handler;

        public Runnable(Action handler)
        {
            this.handler = handler;
        }

        public void Run()
        {
            handler();
        }
    }
}
