// Stand-in (Mono.Android): Java.IO.File over a path of the machine.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public string Name => System.IO.Path.GetFileName(Path);

        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);

        public bool Delete()
        {
            if (System.IO.File.Exists(Path))
            {
                // Throws on a failed delete, where Java's File.delete returns false instead.
                System.IO.File.Delete(Path);
                return true;
            }
            if (System.IO.Directory.Exists(Path) && System.IO.Directory.GetFileSystemEntries(Path).Length == 0)
            {
                System.IO.Directory.Delete(Path);
                return true;
            }
            return false;
        }

        public override string ToString() => Path;
    }
}
