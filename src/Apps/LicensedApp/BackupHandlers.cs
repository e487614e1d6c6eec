/*
 * Supplies one registry backup handler for "geo"; every read of Handlers builds a new array.
 */
namespace Apps.LicensedApp
{
    using System.Collections.Generic;

    public static class BackupHandlers
    {
        public static IEnumerable<IBackupHandler> Handlers => new IBackupHandler[]
        {
            new RegistryBackupHandler("geo")
        };
    }
}
