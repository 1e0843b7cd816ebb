/*
 * Builds an 88 by 110 cover thumbnail by scaling a source bitmap to fill it, then drawing the file
 * name in white inside a fixed rectangle near the bottom. The text is centred and trimmed with an
 * ellipsis, and the font, layout and rectangle are shared static objects.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PandaReaderConnectManager
{
    class Utils
    {
        static StringFormat m_StringFormat = new StringFormat
        {
            LineAlignment = StringAlignment.Center,
            Alignment = StringAlignment.Center,
            Trimming = StringTrimming.EllipsisCharacter
        };

        static Font m_Font = new System.Drawing.Font("楷体", 8f);

        static RectangleF m_Rect = new RectangleF(15, 70, 60, 35);

        private const int SRCCOPY = 0xCC0020;

        public static Bitmap CreateCover(Bitmap srcBitmap,string filename)
        {
            // The caller owns the returned bitmap and must dispose it; srcBitmap is not disposed
            // here.
            Bitmap bitmap = new Bitmap(88, 110);
            Graphics graph = Graphics.FromImage(bitmap);

            ///画插画
            graph.DrawImage(srcBitmap,0,0,88,110);

            graph.DrawString(filename, m_Font, Brushes.White, m_Rect, m_StringFormat);
            graph.Dispose();
            return bitmap;
        }
    }
}
