// Stand-in device: `dotnet run --project stubs/Device [-- script-file]` runs the app and takes commands, one a line.
using System;
using System.IO;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Session session;
            try
            {
                session = Session.Start();
            }
            catch (InvalidOperationException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("LMS stand-in on " + session.Server.BaseUrl);
            Console.Write(session.Screen());
            using (var input = args.Length > 0 ? File.OpenText(args[0]) : Console.In)
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    Console.WriteLine("> " + line);
                    string output = session.Run(line);
                    if (output == null)
                    {
                        break;
                    }
                    Console.Write(output.EndsWith(Environment.NewLine) ? output : output + Environment.NewLine);
                }
            }
            session.Dispose();
            // The app's own threads (timers, downloads) end with the device.
            Environment.Exit(0);
            return 0;
        }
    }
}
