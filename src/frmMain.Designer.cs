namespace MyReName
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            // The columns come first: FileDataGridView adds them to itself in its constructor.
            frmMain.colInFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            frmMain.colExtension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            frmMain.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            frmMain.colInDirPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            frmMain.colLastWriteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            frmMain.colCreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fdgvFile = new MyReName.ctrl.FileDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.fdgvFile)).BeginInit();
            this.SuspendLayout();
            // 
            // fdgvFile
            // 
            this.fdgvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdgvFile.Location = new System.Drawing.Point(0, 0);
            this.fdgvFile.Name = "fdgvFile";
            this.fdgvFile.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.fdgvFile);
            this.Name = "frmMain";
            this.Text = "MyReName";
            ((System.ComponentModel.ISupportInitialize)(this.fdgvFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public static System.Windows.Forms.DataGridViewTextBoxColumn colInFileName;
        public static System.Windows.Forms.DataGridViewTextBoxColumn colExtension;
        public static System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        public static System.Windows.Forms.DataGridViewTextBoxColumn colInDirPath;
        public static System.Windows.Forms.DataGridViewTextBoxColumn colLastWriteTime;
        public static System.Windows.Forms.DataGridViewTextBoxColumn colCreationTime;
        internal MyReName.ctrl.FileDataGridView fdgvFile;
    }
}
