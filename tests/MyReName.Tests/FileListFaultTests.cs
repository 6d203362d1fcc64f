/*
 * Covers file-list cases: adding files again after they were removed by the Delete key or by the
 * context menu, keeping the selection on rows that were dragged, and reading back a size beyond
 * the int range.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyReName.mdl;
using Xunit;

namespace MyReName.Tests
{
    public class FileListFaultTests : FormTestBase
    {
        [Fact]
        public void RemovedFileCanBeDroppedAgain()
        {
            string a = MakeFile("a.txt"), b = MakeFile("b.jpg"), c = MakeFile("c.txt");
            Drop(Form.fdgvFile, a, b, c);
            Form.fdgvFile.ClearSelection();
            Form.fdgvFile.Rows[2].Selected = true;
            // Delete removes only the selected row, here c.
            Raise(Form.fdgvFile, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(2, Form.fdgvFile.Rows.Count);

            // Dropping c again must add it, so the repeat check no longer counts the removed file.
            Drop(Form.fdgvFile, c);
            Assert.Equal(3, Form.fdgvFile.Rows.Count);

            var menu = Form.fdgvFile.ContextMenuStrip;
            // The second context-menu item empties the whole list.
            Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[1]));
            Assert.Equal(0, Form.fdgvFile.Rows.Count);
            Drop(Form.fdgvFile, a, b, c);
            Assert.Equal(3, Form.fdgvFile.Rows.Count);
        }

        /// <summary>
        /// Selected rows move as a block in front of the target row. Rows 1 to 3 dropped on 7 give
        /// "f0 f4 f5 f6 f1 f2 f3 f7", and rows 5 and 6 dropped on 1 give "f0 f5 f6 f1 f2 f3 f4 f7".
        /// </summary>
        [Theory]
        [InlineData(new[] { 1, 2, 3 }, 7, "f0 f4 f5 f6 f1 f2 f3 f7")]
        [InlineData(new[] { 5, 6 }, 1, "f0 f5 f6 f1 f2 f3 f4 f7")]
        public void DraggedRowsStaySelectedAtTheirNewPlace(int[] selected, int target, string order)
        {
            for (int i = 0; i < 8; i++)
            {
                Drop(Form.fdgvFile, MakeFile("f" + i + ".txt"));
            }
            var grid = Form.fdgvFile;
            grid.ClearSelection();
            foreach (int i in selected)
            {
                grid.Rows[i].Selected = true;
            }

            // The press is made on the first selected row.
            DragRows(grid, selected[0], target);

            Assert.Equal(order, string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colInFileName"].Value)));
            // The selection must follow the moved files by name, not stay on the old indexes.
            Assert.Equal(selected.Select(i => "f" + i), grid.SelectedRows.Cast<DataGridViewRow>()
                .OrderBy(r => r.Index).Select(r => (string)r.Cells["colInFileName"].Value));
        }

        [Fact]
        public void FileOf2GBOrMoreIsReadBackWithItsSize()
        {
            string big = Path.Combine(Dir, "big.bin");
            using (var fs = new FileStream(big, FileMode.Create))
            {
                // 3L << 30 is 3,221,225,472 bytes, above int.MaxValue, which is 2,147,483,647.
                fs.SetLength(3L << 30);
            }
            Drop(Form.fdgvFile, big);

            var sifi = default(common.StInFileInfo);
            Form.fdgvFile.GetInFileInfo(0, ref sifi);
            Assert.Equal(3L << 30, sifi.FileSize);
        }
    }
}
