// Stand-in (Mono.Android): Android.Content.Res.AssetManager, opening files of the Assets folder beside the app.
using System;
using System.IO;

namespace Android.Content.Res
{
    public sealed class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(Path.GetDirectoryName(Android.StandIn.ResourceTable.Folder.TrimEnd('/', '\\')), "Assets", fileName));
        }
    }
}
