using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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

        protected static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }
    }
}
