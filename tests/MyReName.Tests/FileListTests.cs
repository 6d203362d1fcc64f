/*
 * Checks the file list's columns and the rows that a drop of paths adds.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace MyReName.Tests
{
    public class FileListTests : FormTestBase
    {
        [Fact]
        public void StartShowsFileListWithSixColumns()
        {
            Assert.Contains(Form.fdgvFile, Form.Controls.Find("fdgvFile", true));
            // The six columns come in this order.
            Assert.Equal(new[] { "colInFileName", "colExtension", "colSize", "colInDirPath", "colLastWriteTime", "colCreationTime" },
                Form.fdgvFile.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Select(c => c.Name));
        }

        [Fact]
        public void DroppedFilesBecomeRowsSkippingFoldersAndRepeats()
        {
            string a = MakeFile("a.txt", 3), b = MakeFile("b.jpg", 5);
            // The folder is skipped, and the second drop of a is ignored as a repeat, which leaves
            // two rows.
            Drop(Form.fdgvFile, a, Directory.CreateDirectory(Path.Combine(Dir, "sub")).FullName, b);
            Drop(Form.fdgvFile, a);

            var rows = Form.fdgvFile.Rows;
            Assert.Equal(2, rows.Count);
            // A row holds the name without its extension, the extension with its dot, the size as
            // a long, and the parent folder.
            Assert.Equal("b", rows[1].Cells["colInFileName"].Value);
            Assert.Equal(".jpg", rows[1].Cells["colExtension"].Value);
            Assert.Equal(5L, rows[1].Cells["colSize"].Value);
            Assert.Equal(Dir, rows[1].Cells["colInDirPath"].Value);
            Assert.Equal("a", rows[0].Cells["colInFileName"].Value);
        }
    }
}
