// Stand-in for the Realm .NET package (Realms.RealmConfiguration): each process starts with an
// empty store, so the schema version, migration and compaction callbacks are kept and not run.
namespace Realms
{
    public class RealmConfiguration
    {
        public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);

        public delegate bool ShouldCompactDelegate(ulong totalBytes, ulong bytesUsed);

        public static RealmConfiguration DefaultConfiguration { get; set; } = new RealmConfiguration();

        public ulong SchemaVersion { get; set; }

        public MigrationCallbackDelegate MigrationCallback { get; set; }

        public ShouldCompactDelegate ShouldCompactOnLaunch { get; set; }
    }
}
