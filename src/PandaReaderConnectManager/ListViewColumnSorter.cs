/*
 * Compares ListView rows on one column so that they can be sorted; the caller sets SortColumn and
 * Order before sorting runs. Each cell is compared by its Tag when one is set and otherwise by its
 * Text, using CaseInsensitiveComparer. A Tag can therefore hold a value whose order differs from
 * the displayed text. Descending order negates the result, and SortOrder.None makes every pair
 * compare equal.
 */
using System.Collections;
using System.Windows.Forms;

namespace PandaReaderConnectManager
{
    class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// 指定按照哪个列排序
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// 指定排序的方式
        /// </summary>
        private SortOrder OrderOfSort;

        /// <summary>
        /// 声明CaseInsensitiveComparer类对象
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ListViewColumnSorter()
        {
            // 默认按第一列排序
            ColumnToSort = 0;

            // 排序方式为不排序
            OrderOfSort = SortOrder.None;

            // 初始化CaseInsensitiveComparer类对象
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// 重写IComparer接口
        /// </summary>
        /// <param name="x">要比较的第一个对象</param>
        /// <param name="y">要比较的第二个对象</param>
        /// <returns>比较的结果。如果相等返回0，如果x大于y返回1，如果x小于y返回-1</returns>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // 将比较对象转换为ListViewItem对象
            listviewX = (ListViewItem)x;
            // Both casts require ListViewItem arguments, and the comparison below indexes SubItems
            // by ColumnToSort. With Tags 10 and 9 the integers compare and give a positive result,
            // while the texts "10" and "9" compare as strings and give a negative one. A Tag on
            // only one of the two cells makes an object be compared with a string, which can
            // throw.
            listviewY = (ListViewItem)y;

            // 比较
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Tag??listviewX.SubItems[ColumnToSort].Text,
                                                   listviewY.SubItems[ColumnToSort].Tag??listviewY.SubItems[ColumnToSort].Text);

            // 根据上面的比较结果返回正确的比较结果
            if (OrderOfSort == SortOrder.Ascending)
            {
                // 因为是正序排序，所以直接返回结果
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // 如果是反序排序，所以要取负值再返回
                return (-compareResult);
            }
            else
            {
                // 不排序时返回0
                return 0;
            }
        }

        /// <summary>
        /// 获取或设置按照哪一列排序
        /// </summary>
        public int SortColumn
        {
            set
            {
                // The value is not range-checked here; an index beyond a row's subitems fails only
                // when Compare runs.
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// 获取或设置排序方式
        /// </summary>
        public SortOrder Order
        {
            set
            {
                // Setting None makes Compare return 0 for every pair.
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

    }
}
