/*
 * Checks that config loading and saving report failure through their return values instead of
 * throwing.
 */
using System.IO;
using AlneZa;
using Xunit;

namespace PandaReaderConnectManager.Tests
{
    public class NdConfigBaseTests
    {
        [Fact]
        public void FailuresComeBackAsNullOrFalse()
        {
            // A random name under the temp folder gives a directory that does not exist, so
            // reading returns null and writing returns false.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.Null(NdConfigBase.Deserialize(Path.Combine(dir, "ndconfig.xml"), typeof(NdOnlineReadConfig)));
            Assert.False(new NdOnlineReadConfig().Serialize(Path.Combine(dir, "ndconfig.xml")));

            string bad = Path.GetTempFileName();
            // Unclosed XML must also load as null.
            File.WriteAllText(bad, "<NdOnlineReadConfig><OnlineReadInfos>");
            Assert.Null(NdConfigBase.Deserialize(bad, typeof(NdOnlineReadConfig)));
            File.Delete(bad);
        }
    }
}
