/*
 * Checks the column sorter directly on hand-built items, with no list involved.
 */
using System.Windows.Forms;
using Xunit;

namespace PandaReaderConnectManager.Tests
{
    public class ListViewColumnSorterTests
    {
        [Fact]
        public void ComparesTagBeforeTextIgnoringCaseAndFollowsOrder()
        {
            var sorter = new ListViewColumnSorter { SortColumn = 1, Order = SortOrder.Ascending };
            var tagged = new ListViewItem(new[] { "x", "a" });
            tagged.SubItems[1].Tag = "z";
            var plain = new ListViewItem(new[] { "x", "b" });
            var upper = new ListViewItem(new[] { "x", "B" });

            // The subitem's tag "z" outranks the text "b", though its own text "a" would sort
            // first.
            Assert.True(sorter.Compare(tagged, plain) > 0);
            // Case is ignored: "b" and "B" compare equal.
            Assert.Equal(0, sorter.Compare(plain, upper));

            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(tagged, plain) < 0);

            sorter.Order = SortOrder.None;
            // With no order set, every pair compares equal.
            Assert.Equal(0, sorter.Compare(tagged, plain));
        }
    }
}
