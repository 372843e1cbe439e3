/*
 * Tests ConfigurationWrapper against the real machine-wide file, not a temporary copy. xUnit makes
 * a new instance for each test, so the constructor and Dispose run around every test. The
 * constructor moves any installed file aside and Dispose puts it back. Each test therefore starts
 * with no file installed.
 */
using System;
using System.IO;
using System.Linq;
using Keysight.LORROVIK.mmWave.Configuration;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Installs the shipped sample at the machine-wide path (so runs as root); a configuration
    /// already installed there is set aside and put back after each test.
    /// </summary>
    public class ConfigurationWrapperTests : IDisposable
    {
        static readonly string Installed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Keysight", "S9100A", "Ciu-Configuration.xml");
        static readonly string SetAside = Installed + ".before-tests";

        public ConfigurationWrapperTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Installed));
            // The overwrite flag replaces a set-aside copy left behind by an interrupted earlier
            // run.
            if (File.Exists(Installed))
                File.Move(Installed, SetAside, true);
        }

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, as it is after
            // MissingFile_Throws.
            File.Delete(Installed);
            if (File.Exists(SetAside))
                File.Move(SetAside, Installed);
        }

        [Fact]
        public void Sample_ListsDevicesAndHeads_FindsHeadsAndConnectors()
        {
            // Copying without overwrite works only because the constructor already cleared this
            // path.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Ciu-Configuration.xml"), Installed);
            var configuration = new ConfigurationWrapper();

            Assert.Equal(new[] { "M9347A PXI0::2-0.0::INSTR", "M9355A PXI0::3-0.0::INSTR" },
                configuration.Devices.Select(device => device.Model + " " + device.VisaResource));
            // The array is kept so that the Assert.Same checks below can prove the search returns
            // the wrapper's own head objects.
            var heads = configuration.Heads.ToArray();
            Assert.Equal(new[] { "H1-LO H1-IF REF", "H2-LO H2-IF REF" },
                heads.Select(head => string.Join(" ", head.Connectors.Select(connector => connector.ConnectorId))));

            Assert.True(configuration.TryFindHeadConfiguration("H2-IF", out var head));
            Assert.Same(heads[1], head);
            // REF appears in both heads, and the first head in file order is the one returned.
            Assert.True(configuration.TryFindHeadConfiguration("REF", out head));
            Assert.Same(heads[0], head);
            Assert.False(configuration.TryFindHeadConfiguration("H3-LO", out head));
            // A failed search also sets the out value to null.
            Assert.Null(head);

            Assert.Equal("IF", configuration.GetConnector("IF").Type);
            Assert.Throws<ApplicationException>(() => configuration.GetConnector("RF"));
            // Lower-case "lo" throws as well.
            Assert.Throws<ApplicationException>(() => configuration.GetConnector("lo"));
        }

        [Fact]
        public void MissingFile_Throws()
        {
            // The constructor moved any file away, so nothing is installed when the wrapper is
            // built.
            var error = Assert.Throws<FileNotFoundException>(() => new ConfigurationWrapper());

            Assert.Equal($"The CIU Configuration {Installed} needs to be installed.", error.Message);
        }
    }
}
