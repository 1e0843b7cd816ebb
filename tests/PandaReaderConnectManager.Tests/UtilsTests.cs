/*
 * Draws a cover on a plain navy bitmap and checks its size and where the title lands.
 */
using System.Drawing;
using Xunit;

namespace PandaReaderConnectManager.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void CreateCoverDrawsWhiteTitleInsideTheBoxOnly()
        {
            var source = new Bitmap(88, 110);
            using (Graphics graph = Graphics.FromImage(source))
            {
                graph.Clear(Color.Navy);
            }

            using (Bitmap cover = Utils.CreateCover(source, "在线阅读 Book"))
            {
                Assert.Equal(new Size(88, 110), cover.Size);
                // At least one pixel with every channel above 200 must appear in the band x 15 to
                // 74, y 70 to 104.
                bool white = false;
                for (int x = 15; x < 75; x++)
                {
                    for (int y = 70; y < 105; y++)
                    {
                        Color c = cover.GetPixel(x, y);
                        white |= c.R > 200 && c.G > 200 && c.B > 200;
                    }
                }
                Assert.True(white);
                // Higher up, at (40, 30), the source color must survive exactly.
                Assert.Equal(Color.Navy.ToArgb(), cover.GetPixel(40, 30).ToArgb());
            }
        }
    }
}
