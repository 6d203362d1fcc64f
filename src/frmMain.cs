using System;
using System.Windows.Forms;
using MyReName.ctrl;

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
            pp.PatternReqRemove += new EventHandler(pp_PatternReqRemove);
            pp.MouseDown += new MouseEventHandler(pp_MouseDown);
            pp.MouseMove += new MouseEventHandler(pp_MouseMove);
            pp.MouseUp += new MouseEventHandler(pp_MouseUp);
            flpPattern.Controls.Add(pp);
        }

        private void pp_PatternReqRemove(object sender, EventArgs e)
        {
            PatternPanel pp = (PatternPanel)sender;
            flpPattern.Controls.Remove(pp);
            pp.Dispose();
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
            }
        }
    }
}
