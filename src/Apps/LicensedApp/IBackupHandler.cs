/*
 * Marker interface with no members, implemented by RegistryBackupHandler.
 */
namespace Apps.LicensedApp
{
    public interface IBackupHandler
    {
    }
}
