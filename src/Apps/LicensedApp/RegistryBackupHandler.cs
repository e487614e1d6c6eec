namespace Apps.LicensedApp
{
    public class RegistryBackupHandler : IBackupHandler
    {
        public RegistryBackupHandler(string keyName)
        {
            KeyName = keyName;
        }

        /// <summary>
        /// Name of the registry key that this handler backs up.
        /// </summary>
        public string KeyName { get; }
    }
}
