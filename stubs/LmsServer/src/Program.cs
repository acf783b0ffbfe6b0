// A stand-in for the LMS backend: runs the server standalone until it is stopped.
using System;

namespace LmsServer
{
    /// <summary>
    /// Standalone start: <c>dotnet run --project stubs/LmsServer -- --urls http://127.0.0.1:5080</c>.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:5080";
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--urls")
                {
                    url = args[i + 1];
                }
            }
            ServerHandle handle = Server.Start(url);
            Console.WriteLine("LMS stand-in listening on " + handle.BaseUrl + " (Ctrl+C stops it)");
            handle.WaitForShutdown();
        }
    }
}
