/*
 * Exercises the ToolsLibrary helpers against real files, a shown list view and real processes,
 * asserting their results on normal input and on edge cases such as missing files, edge rows,
 * failed starts and mismatched arrays.
 */
using System.IO;
using System.Windows.Forms;
using ToolsLibrary;
using Xunit;

namespace Tests
{
    public class ToolsTests
    {
        [Fact]
        public void GetMD5HashFromFile_GivesUpperCaseDigest_OrEmptyForMissingFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Tools.GetMD5HashFromFile(path));
            File.Delete(path);
            Assert.Equal("", Tools.GetMD5HashFromFile(path));
        }

        static string Row(ListViewItem item)
        {
            // Joins text, image index and three subitems so one string shows which parts of a row
            // moved.
            return item.Text + item.ImageIndex + item.SubItems[1].Text + item.SubItems[2].Text + item.SubItems[3].Text;
        }

        [Fact]
        public void ListUpDown_MovesSelectedRows_AndKeepsEdgeRows()
        {
            using (Form form = new Form())
            {
                ListView list = new ListView { View = View.Details };
                for (int r = 0; r < 4; r++)
                    list.Items.Add(new ListViewItem(new[] { "t" + r, "a" + r, "b" + r, "c" + r }) { ImageIndex = r });
                form.Controls.Add(list);
                form.Show();
                list.Items[1].Selected = true;
                list.Items[2].Selected = true;
                // With rows 1 and 2 selected, their image index and subitems move up one row while
                // every row keeps its text, and row 0's content drops to row 2; the selection is
                // then cleared.
                Tools.ListUpDown(list);
                Assert.Equal(new[] { "t01a1b1c1", "t12a2b2c2", "t20a0b0c0", "t33a3b3c3" }, new[] { Row(list.Items[0]), Row(list.Items[1]), Row(list.Items[2]), Row(list.Items[3]) });
                Assert.Empty(list.SelectedItems);

                list.Items[1].Selected = true;
                // Passing false moves down: row 1's content swaps with row 2.
                Tools.ListUpDown(list, false);
                Assert.Equal("t10a0b0c0", Row(list.Items[1]));
                Assert.Equal("t22a2b2c2", Row(list.Items[2]));

                list.Items[3].Selected = true;
                // The last row cannot move down, so it stays as it was.
                Tools.ListUpDown(list, false);
                Assert.Equal("t33a3b3c3", Row(list.Items[3]));
            }
        }

        [Fact]
        public void Execute_GivesExitCodeOrZero_AndMinusOneWhenStartFails()
        {
            Assert.Equal(3, Tools.Execute("/bin/sh", "-c \"exit 3\"", true));
            // Without the wait flag the call returns 0 even though the process exits with 3.
            Assert.Equal(0, Tools.Execute("/bin/sh", "-c \"exit 3\""));
            Assert.Equal(0, Tools.Execute("/bin/true", false));
            Assert.Equal(-1, Tools.Execute("/no/such/program", "", true));
            Assert.Equal(-1, Tools.Execute("/no/such/program", false));
        }

        [Fact]
        public void ReplaceStrings_AppliesPairsInTurn_UnlessLengthsDifferOrTruingFalse()
        {
            // Pairs apply in turn: a to b gives bbc, then b to c gives ccc.
            Assert.Equal("ccc", Tools.ReplaceStrings("abc", new[] { 'a', 'b' }, new[] { 'b', 'c' }));
            Assert.Equal("x y", Tools.ReplaceStrings("one two", new[] { "one", "two", "w" }, new[] { "x", "w", "y" }));
            Assert.Equal("abc", Tools.ReplaceStrings("abc", new[] { 'a', 'b' }, new[] { 'b' }));
            Assert.Equal("abc", Tools.ReplaceStrings("abc", new[] { "a" }, new[] { "b" }, false));
            Assert.Null(Tools.ReplaceStrings(null, new[] { 'a' }, new[] { 'b' }));
        }
    }
}
