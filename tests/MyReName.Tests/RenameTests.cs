/*
 * Checks the new-name list and the run that moves files. PhotoBlocks builds a fixed "photo_"
 * block, then a serial-number block, then an extension block.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyReName.ctrl;
using Xunit;

namespace MyReName.Tests
{
    public class RenameTests : FormTestBase
    {
        /// <summary>
        /// This reads the single column of the new-name grid, one entry per listed file.
        /// </summary>
        string[] NewNames => Form.dgvNewName.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();

        void PhotoBlocks()
        {
            PatternPanel text = AddBlock();
            Find(Input(text), "txtString").Text = "photo_";
            Raise(Find(Input(text), "btnSet"), "OnClick", System.EventArgs.Empty);
            AddBlock(PatternPanel.ePattern.SerialNo);
            AddBlock(PatternPanel.ePattern.Extension);
        }

        [Fact]
        public void NewNamesAreTheBlocksPartsInListOrder()
        {
            Drop(Form.fdgvFile, MakeFile("a.txt"), MakeFile("b.jpg"));
            PhotoBlocks();
            // The serial number follows the list row: 01 for the first row and 02 for the second.
            Assert.Equal(new[] { "photo_01.txt", "photo_02.jpg" }, NewNames);

            Form.fdgvFile.ClearSelection();
            Form.fdgvFile.Rows[1].Selected = true;
            // After b is dragged above a, the numbers follow the new order while each extension
            // stays with its file.
            DragRows(Form.fdgvFile, 1, 0);
            Assert.Equal(new[] { "photo_01.jpg", "photo_02.txt" }, NewNames);
        }

        [Fact]
        public void RunMovesTheFilesToTheDestinationUnderTheFolderName()
        {
            string dest = Directory.CreateDirectory(Path.Combine(Dir, "trip")).FullName;
            Drop(Form.fdgvFile, MakeFile("a.txt", 3), MakeFile("b.jpg", 5));
            // The folder-name block goes in first, so each name is "trip", then "photo_", then the
            // number, then the extension.
            AddBlock(PatternPanel.ePattern.DirName);
            PhotoBlocks();
            // Filling the box rebuilds the names, and the folder name now comes from the
            // destination instead of the file's own folder.
            Form.txtDestDir.Text = dest;
            Assert.Equal("tripphoto_01.txt", NewNames[0]);

            Raise(Form.btnRun, "OnClick", System.EventArgs.Empty);

            Assert.Equal(3, new FileInfo(Path.Combine(dest, "tripphoto_01.txt")).Length);
            Assert.Equal(5, new FileInfo(Path.Combine(dest, "tripphoto_02.jpg")).Length);
            Assert.False(File.Exists(Path.Combine(Dir, "a.txt")));
            // After the moves, both the file list and the new-name list are empty.
            Assert.Empty(Form.fdgvFile.Rows);
            Assert.Empty(NewNames);
        }

        [Fact]
        public void RunStopsAtAMoveThatFails()
        {
            string a = MakeFile("a.txt");
            Drop(Form.fdgvFile, a);
            AddBlock();
            Form.txtDestDir.Text = Path.Combine(Dir, "missing");

            // RenameFiles is called directly because the button's handler catches the exception
            // and shows it in a message box.
            Assert.Throws<DirectoryNotFoundException>(() => Form.RenameFiles());
            Assert.True(File.Exists(a));
            // The failing move comes before the list is cleared, so the file and its row both
            // remain.
            Assert.Single(Form.fdgvFile.Rows);
        }
    }
}
