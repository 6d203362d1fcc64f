using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MyReName.ctrl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyReName.Tests
{
    /// <summary>
    /// A temporary folder for the files a test drops, and the calls that raise what a user does.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "MyReNameTests_" + Guid.NewGuid().ToString("N"));
        protected readonly frmMain Form = new frmMain();

        protected FormTestBase()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(Dir, true);
        }

        protected string MakeFile(string name, int length = 1)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, new byte[length]);
            return path;
        }

        /// <summary>Raises the grid's DragDrop as a drop of files from another program does.</summary>
        protected static void Drop(Control target, params string[] paths)
        {
            var data = new DataObject(DataFormats.FileDrop, paths);
            Raise(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
        }

        /// <summary>Clicks 追加 and chooses the new block's pattern in its drop-down.</summary>
        protected PatternPanel AddBlock(PatternPanel.ePattern pattern = PatternPanel.ePattern.String)
        {
            Raise(Form.btnAdd, "OnClick", EventArgs.Empty);
            PatternPanel pp = (PatternPanel)Form.flpPattern.Controls[Form.flpPattern.Controls.Count - 1];
            ((ComboBox)Find(Input(pp), "cmbPattern")).SelectedValue = ((int)pattern).ToString();
            return pp;
        }

        protected static ToolStripDropDown DropDown(PatternPanel pp)
        {
            return (ToolStripDropDown)typeof(PatternPanel).GetField("mptsdd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pp);
        }

        protected static InputBase Input(PatternPanel pp)
        {
            return (InputBase)((ToolStripControlHost)DropDown(pp).Items[0]).Control;
        }

        protected static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A row drag inside the list: the press on a selected row, then the drop on the target.
        /// Moving with the button held runs the blocking DoDragDrop, which sets the drag mode, and
        /// DragOver makes the hovered row the target: both are set here as they set them.
        /// </summary>
        protected static void DragRows(Control grid, int from, int to)
        {
            var start = ((DataGridView)grid).GetCellDisplayRectangle(0, from, false).Location;
            Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, start.X + 2, start.Y + 2, 0));
            var mode = grid.GetType().GetField("_DragMode", BindingFlags.NonPublic | BindingFlags.Instance);
            mode.SetValue(grid, Enum.Parse(mode.FieldType, "In2In"));
            grid.GetType().GetField("mintCurrentRowIndex", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(grid, to);
            Raise(grid, "OnDragDrop", new DragEventArgs(new DataObject(from), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        protected static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }
    }
}
