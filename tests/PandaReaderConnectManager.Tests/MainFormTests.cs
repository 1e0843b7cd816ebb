/*
 * Saves three entries through the config, opens the real window on them and checks rows, covers
 * and click sorting, then deletes the file. The shared collection keeps this test from running
 * alongside other tests that use the same config file.
 */
using System.Reflection;
using System.Windows.Forms;
using AlneZa;
using Xunit;

namespace PandaReaderConnectManager.Tests
{
    [Collection("ndconfig")]
    public class MainFormTests
    {
        [Fact]
        public void ListsSavedEntriesWithCoversAndSortsOnColumnClick()
        {
            var config = new NdOnlineReadConfig();
            config.add(new NdDownloadInfo { FileName = "Beta" });
            config.add(new NdDownloadInfo { FileName = "alpha" });
            config.add(new NdDownloadInfo { FileName = "Gamma" });
            try
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    // The list is the only control the form adds, so it sits at index 0.
                    var list = (ListView)form.Controls[0];
                    Assert.Equal(3, list.Items.Count);
                    Assert.Equal(3, list.SmallImageList.Images.Count);
                    Assert.Equal(88, list.SmallImageList.ImageSize.Width);
                    Assert.Equal(110, list.SmallImageList.ImageSize.Height);
                    foreach (ListViewItem item in list.Items)
                    {
                        Assert.InRange(item.ImageIndex, 0, 2);
                    }

                    // OnColumnClick is protected, so reflection is used to raise the ColumnClick
                    // event the form listens to.
                    MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    click.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
                    // The first click sorts ascending without regard to case, putting "alpha"
                    // ahead of "Beta".
                    Assert.Equal(new[] { "alpha", "Beta", "Gamma" }, Texts(list));
                    click.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
                    Assert.Equal(new[] { "Gamma", "Beta", "alpha" }, Texts(list));
                }
            }
            finally
            {
                // Deleting in finally keeps the saved entries from leaking into other tests when
                // an assertion fails.
                config.Delete();
            }
        }

        static string[] Texts(ListView list)
        {
            var texts = new string[list.Items.Count];
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = list.Items[i].Text;
            }
            return texts;
        }
    }
}
