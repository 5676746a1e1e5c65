/*
 * Checks CComboBox.ChangeCommboBoxWidth against text measured with each combo's own Graphics and
 * Font: the list fits the longest item with outer spaces trimmed, a ToolStripComboBox is handled
 * through its inner ComboBox, and the list is never narrower than the box.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CControl.Tests
{
    public class CComboBoxTests
    {
        const string Long = "an item much longer than the box is wide";

        /// <summary>
        /// The measured width is truncated to int, the same figure the tests expect DropDownWidth
        /// to equal.
        /// </summary>
        static int Measure(ComboBox cb, string text)
        {
            using (Graphics g = cb.CreateGraphics())
                return (int)g.MeasureString(text, cb.Font).Width;
        }

        [Fact]
        public void ComboBoxDropDownFitsLongestTrimmedItem()
        {
            var cb = new ComboBox { Width = 60 };
            cb.Items.AddRange(new object[] { "a", "  " + Long + "  " });
            CComboBox.ChangeCommboBoxWidth(cb);
            Assert.Equal(Measure(cb, Long), cb.DropDownWidth);
            Assert.True(cb.DropDownWidth > 60);
            Assert.Equal(60, cb.Width);
        }

        [Fact]
        public void ToolStripComboBoxDropDownFitsLongestItem()
        {
            var tsc = new ToolStripComboBox();
            tsc.Items.AddRange(new object[] { "a", Long });
            CComboBox.ChangeCommboBoxWidth(tsc);
            Assert.Equal(Measure(tsc.ComboBox, Long), tsc.DropDownWidth);
            Assert.True(tsc.DropDownWidth > tsc.ComboBox.Width);
        }

        [Fact]
        public void ItemsPastMaxDropDownItemsAddScrollBarWidth()
        {
            var cb = new ComboBox { Width = 60, MaxDropDownItems = 2 };
            cb.Items.AddRange(new object[] { Long, "b" });
            CComboBox.ChangeCommboBoxWidth(cb);
            int without = cb.DropDownWidth;
            // A third item passes MaxDropDownItems of 2 while the longest item stays the same, so
            // only the scroll bar width should be added.
            cb.Items.Add("c");
            CComboBox.ChangeCommboBoxWidth(cb);
            Assert.Equal(without + SystemInformation.VerticalScrollBarWidth, cb.DropDownWidth);
        }

        [Theory]
        [InlineData]
        [InlineData("a", "b")]
        public void DropDownNeverNarrowerThanBox(params string[] items)
        {
            // DropDownWidth starts at 1, so the assertion shows it is raised to the box width for
            // both an empty list and short items.
            var cb = new ComboBox { Width = 150, DropDownWidth = 1 };
            cb.Items.AddRange(items);
            CComboBox.ChangeCommboBoxWidth(cb);
            Assert.Equal(150, cb.DropDownWidth);
        }
    }
}
