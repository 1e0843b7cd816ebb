/*
 * Shows the saved online reading entries in a details-view list, one row per entry with a
 * generated cover as its icon. The constructor sets up the list, loads the config once and fills
 * covers and items in step, so each item's image index points at its own cover. Column clicks
 * update the shared sorter, which the list consults on every Sort.
 */
using System.Drawing;
using System.Windows.Forms;
using AlneZa;

namespace PandaReaderConnectManager
{
    /// <summary>
    /// 主窗口:列出在线阅读列表及其封面
    /// </summary>
    class MainForm : Form
    {
        /// <summary>
        /// 在线阅读列表
        /// </summary>
        private ListView m_ListView = new ListView();

        /// <summary>
        /// 列表的列排序器
        /// </summary>
        private ListViewColumnSorter m_Sorter = new ListViewColumnSorter();

        /// <summary>
        /// 构造函数:读取在线阅读配置并为每个条目生成封面
        /// </summary>
        public MainForm()
        {
            Text = "在线阅读列表";
            m_ListView.Dock = DockStyle.Fill;
            m_ListView.View = View.Details;
            m_ListView.Columns.Add("文件名", 300);
            m_ListView.SmallImageList = new ImageList { ImageSize = new Size(88, 110) };
            m_ListView.ListViewItemSorter = m_Sorter;
            m_ListView.ColumnClick += ListView_ColumnClick;
            Controls.Add(m_ListView);

            // A null result, as for a missing or malformed file, leaves the window with an empty
            // list.
            NdOnlineReadConfig config = (NdOnlineReadConfig)NdConfigBase.Deserialize(NdOnlineReadConfig.ConfigPath, typeof(NdOnlineReadConfig));
            if (null != config)
            {
                // 封面插画缺失,以单一深色的空白图代替
                Bitmap source = new Bitmap(88, 110);
                using (Graphics graph = Graphics.FromImage(source))
                {
                    graph.Clear(Color.DarkSlateGray);
                }
                foreach (NdDownloadInfo info in config.OnlineReadInfos)
                {
                    // The cover is added before its item so that Count - 1 is the cover's index;
                    // with three entries the covers land at 0, 1 and 2.
                    m_ListView.SmallImageList.Images.Add(Utils.CreateCover(source, info.FileName));
                    m_ListView.Items.Add(info.FileName, m_ListView.SmallImageList.Images.Count - 1);
                }
                source.Dispose();
            }
        }

        /// <summary>
        /// 点击列头按该列正序排序,再次点击同一列则在正序与反序之间切换
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Only an ascending sort on the same column flips to descending; any other click,
            // including a third click on the same column, restarts ascending.
            if (e.Column == m_Sorter.SortColumn && m_Sorter.Order == SortOrder.Ascending)
            {
                m_Sorter.Order = SortOrder.Descending;
            }
            else
            {
                m_Sorter.SortColumn = e.Column;
                m_Sorter.Order = SortOrder.Ascending;
            }
            // Changing the sorter alone does not reorder rows; Sort applies it.
            m_ListView.Sort();
        }
    }
}
