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
            this.pnlPattern = new System.Windows.Forms.Panel();
            this.flpPattern = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fdgvFile)).BeginInit();
            this.pnlPattern.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdgvFile
            // 
            this.fdgvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdgvFile.Location = new System.Drawing.Point(0, 0);
            this.fdgvFile.Name = "fdgvFile";
            this.fdgvFile.TabIndex = 1;
            // 
            // pnlPattern
            // 
            this.pnlPattern.Controls.Add(this.flpPattern);
            this.pnlPattern.Controls.Add(this.btnAdd);
            this.pnlPattern.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern.Location = new System.Drawing.Point(0, 0);
            this.pnlPattern.Name = "pnlPattern";
            this.pnlPattern.Size = new System.Drawing.Size(760, 72);
            this.pnlPattern.TabIndex = 0;
            // 
            // flpPattern
            // 
            this.flpPattern.AutoScroll = true;
            this.flpPattern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPattern.Location = new System.Drawing.Point(50, 0);
            this.flpPattern.Name = "flpPattern";
            this.flpPattern.Size = new System.Drawing.Size(710, 72);
            this.flpPattern.TabIndex = 1;
            this.flpPattern.WrapContents = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAdd.Location = new System.Drawing.Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 72);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.fdgvFile);
            this.Controls.Add(this.pnlPattern);
            this.Name = "frmMain";
            this.Text = "MyReName";
            ((System.ComponentModel.ISupportInitialize)(this.fdgvFile)).EndInit();
            this.pnlPattern.ResumeLayout(false);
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
        private System.Windows.Forms.Panel pnlPattern;
        internal System.Windows.Forms.FlowLayoutPanel flpPattern;
        internal System.Windows.Forms.Button btnAdd;
    }
}
