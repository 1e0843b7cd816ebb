/*
 * Shows that each add and remove is written to the saved file at once and read back with
 * Deserialize, and that Delete removes the file.
 */
using System.IO;
using AlneZa;
using Xunit;

namespace PandaReaderConnectManager.Tests
{
    [Collection("ndconfig")]
    public class NdOnlineReadConfigTests
    {
        [Fact]
        public void SavesFindsRemovesAndDeletes()
        {
            var config = new NdOnlineReadConfig();
            var first = new NdDownloadInfo { FileName = "a.txt" };
            config.add(first);
            config.add(new NdDownloadInfo { FileName = "b.txt" });
            // Adding null leaves the saved list unchanged, as the next check shows.
            config.add(null);

            var loaded = (NdOnlineReadConfig)NdConfigBase.Deserialize(NdOnlineReadConfig.ConfigPath, typeof(NdOnlineReadConfig));
            Assert.Equal(new[] { "a.txt", "b.txt" }, loaded.OnlineReadInfos.ConvertAll(i => i.FileName));

            Assert.Same(first, config.find("a.txt"));
            // Lookup by file name is case-sensitive.
            Assert.Null(config.find("A.txt"));

            config.add(new NdDownloadInfo { FileName = "a.txt" });
            // With "a.txt" listed twice, remove takes out only the first copy, leaving the later
            // one after "b.txt".
            config.remove("a.txt");
            loaded = (NdOnlineReadConfig)NdConfigBase.Deserialize(NdOnlineReadConfig.ConfigPath, typeof(NdOnlineReadConfig));
            Assert.Equal(new[] { "b.txt", "a.txt" }, loaded.OnlineReadInfos.ConvertAll(i => i.FileName));

            config.Delete();
            Assert.False(File.Exists(NdOnlineReadConfig.ConfigPath));
        }
    }
}
