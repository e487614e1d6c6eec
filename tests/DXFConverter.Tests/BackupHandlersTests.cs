/*
 * Checks that BackupHandlers.Handlers holds exactly one entry, a RegistryBackupHandler with
 * KeyName "geo".
 */
using Apps.LicensedApp;
using Xunit;

namespace DXFConverter.Tests
{
    public class BackupHandlersTests
    {
        [Fact]
        public void Handlers_HoldOneRegistryHandlerForGeo()
        {
            var handler = Assert.IsType<RegistryBackupHandler>(Assert.Single(BackupHandlers.Handlers));
            Assert.Equal("geo", handler.KeyName);
        }
    }
}
