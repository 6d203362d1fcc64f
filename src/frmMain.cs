using System;
using System.Windows.Forms;

namespace MyReName
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }
    }
}
