using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MyReName.ctrl;
using MyReName.mdl;

namespace MyReName
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a new name block at the end of the row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            PatternPanel pp = new PatternPanel();
            pp.PatternChanged += new EventHandler(pp_PatternChanged);
            pp.PatternReqRemove += new EventHandler(pp_PatternReqRemove);
            pp.MouseDown += new MouseEventHandler(pp_MouseDown);
            pp.MouseMove += new MouseEventHandler(pp_MouseMove);
            pp.MouseUp += new MouseEventHandler(pp_MouseUp);
            flpPattern.Controls.Add(pp);
            SetNewFileNames();
        }

        private void pp_PatternChanged(object sender, EventArgs e)
        {
            SetNewFileNames();
        }

        private void pp_PatternReqRemove(object sender, EventArgs e)
        {
            PatternPanel pp = (PatternPanel)sender;
            flpPattern.Controls.Remove(pp);
            pp.Dispose();
            SetNewFileNames();
        }

        /// <summary>
        /// A block dragged by its preview label: Index is its place in the row when pressed,
        /// NextIndex the place of the block under the pointer, taken when released.
        /// </summary>
        private void pp_MouseDown(object sender, MouseEventArgs e)
        {
            PatternPanel pp = (PatternPanel)sender;
            pp.Index = flpPattern.Controls.GetChildIndex(pp);
            pp.NextIndex = pp.Index;
        }

        private void pp_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            PatternPanel pp = (PatternPanel)sender;
            Control target = flpPattern.GetChildAtPoint(flpPattern.PointToClient(pp.PointToScreen(e.Location)));
            if (target is PatternPanel)
            {
                pp.NextIndex = flpPattern.Controls.GetChildIndex(target);
            }
        }

        private void pp_MouseUp(object sender, MouseEventArgs e)
        {
            PatternPanel pp = (PatternPanel)sender;
            if (pp.NextIndex != pp.Index)
            {
                flpPattern.Controls.SetChildIndex(pp, pp.NextIndex);
                SetNewFileNames();
            }
        }

        private void fdgvFile_RowsChanged(int RowIndexFrom, int RowIndexTo)
        {
            SetNewFileNames();
        }

        private void fdgvFile_RowsRemoved(int[] RowsIndex)
        {
            SetNewFileNames();
        }

        private void txtDestDir_TextChanged(object sender, EventArgs e)
        {
            SetNewFileNames();
        }

        /// <summary>
        /// Reads row pintRowIndex of the file list into sifi, and its destination into sofi: the
        /// folder in the box, or the file's own folder when the box is empty. The new name is every
        /// block's part joined in the order the blocks stand in their row.
        /// </summary>
        private void GetOutFileInfo(int pintRowIndex, ref common.StInFileInfo sifi, ref common.StOutFileInfo sofi)
        {
            fdgvFile.GetInFileInfo(pintRowIndex, ref sifi);
            sofi.ParentDirPath = (txtDestDir.Text.Length == 0) ? sifi.ParentDirPath : txtDestDir.Text;
            sofi.ParentDirName = new DirectoryInfo(sofi.ParentDirPath).Name;
            sofi.Index = pintRowIndex;

            StringBuilder sb = new StringBuilder();
            foreach (PatternPanel pp in flpPattern.Controls)
            {
                sb.Append(pp.GetString(ref sifi, ref sofi));
            }
            sofi.FileName = sb.ToString();
        }

        /// <summary>
        /// Rebuilds the new-name list beside the file list, one row per file.
        /// </summary>
        private void SetNewFileNames()
        {
            common.StInFileInfo sifi = default(common.StInFileInfo);
            common.StOutFileInfo sofi = default(common.StOutFileInfo);
            dgvNewName.Rows.Clear();
            for (int i = 0; i < fdgvFile.Rows.Count; i++)
            {
                GetOutFileInfo(i, ref sifi, ref sofi);
                dgvNewName.Rows.Add(sofi.FileName);
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                RenameFiles();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves each listed file, in list order, to its destination under its new name, then
        /// empties the list. The first move that throws stops the run.
        /// </summary>
        internal void RenameFiles()
        {
            common.StInFileInfo sifi = default(common.StInFileInfo);
            common.StOutFileInfo sofi = default(common.StOutFileInfo);
            for (int i = 0; i < fdgvFile.Rows.Count; i++)
            {
                GetOutFileInfo(i, ref sifi, ref sofi);
                File.Move(fdgvFile.GetFullPath(i), Path.Combine(sofi.ParentDirPath, sofi.FileName));
            }
            fdgvFile.ClearList();
            SetNewFileNames();
        }
    }
}
