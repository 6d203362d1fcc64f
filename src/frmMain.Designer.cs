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
            this.scFile = new System.Windows.Forms.SplitContainer();
            this.dgvNewName = new System.Windows.Forms.DataGridView();
            this.colNewFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlRun = new System.Windows.Forms.Panel();
            this.lblDestDir = new System.Windows.Forms.Label();
            this.txtDestDir = new System.Windows.Forms.TextBox();
            this.btnRun = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fdgvFile)).BeginInit();
            this.pnlPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scFile)).BeginInit();
            this.scFile.Panel1.SuspendLayout();
            this.scFile.Panel2.SuspendLayout();
            this.scFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewName)).BeginInit();
            this.pnlRun.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdgvFile
            // 
            this.fdgvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdgvFile.Location = new System.Drawing.Point(0, 0);
            this.fdgvFile.Name = "fdgvFile";
            this.fdgvFile.TabIndex = 0;
            this.fdgvFile.RowsAddedv2 += new MyReName.ctrl.FileDataGridView.RowChangedEventHandler(this.fdgvFile_RowsChanged);
            this.fdgvFile.RowsDraggedv2 += new MyReName.ctrl.FileDataGridView.RowChangedEventHandler(this.fdgvFile_RowsChanged);
            this.fdgvFile.RowsRemovedv2 += new MyReName.ctrl.FileDataGridView.RowRemovedEventHandler(this.fdgvFile_RowsRemoved);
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
            // scFile
            // 
            this.scFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFile.Location = new System.Drawing.Point(0, 72);
            this.scFile.Name = "scFile";
            this.scFile.Panel1.Controls.Add(this.fdgvFile);
            this.scFile.Panel2.Controls.Add(this.dgvNewName);
            this.scFile.Size = new System.Drawing.Size(760, 318);
            this.scFile.SplitterDistance = 520;
            this.scFile.TabIndex = 1;
            // 
            // dgvNewName
            // 
            this.dgvNewName.AllowUserToAddRows = false;
            this.dgvNewName.AllowUserToDeleteRows = false;
            this.dgvNewName.AllowUserToResizeRows = false;
            this.dgvNewName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNewName.BackgroundColor = System.Drawing.Color.White;
            this.dgvNewName.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvNewName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNewName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNewFileName});
            this.dgvNewName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNewName.Location = new System.Drawing.Point(0, 0);
            this.dgvNewName.Name = "dgvNewName";
            this.dgvNewName.ReadOnly = true;
            this.dgvNewName.RowHeadersVisible = false;
            this.dgvNewName.TabIndex = 0;
            // 
            // colNewFileName
            // 
            this.colNewFileName.HeaderText = "新しいファイル名";
            this.colNewFileName.Name = "colNewFileName";
            this.colNewFileName.ReadOnly = true;
            // 
            // pnlRun
            // 
            this.pnlRun.Controls.Add(this.lblDestDir);
            this.pnlRun.Controls.Add(this.txtDestDir);
            this.pnlRun.Controls.Add(this.btnRun);
            this.pnlRun.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRun.Location = new System.Drawing.Point(0, 390);
            this.pnlRun.Name = "pnlRun";
            this.pnlRun.Size = new System.Drawing.Size(760, 30);
            this.pnlRun.TabIndex = 2;
            // 
            // lblDestDir
            // 
            this.lblDestDir.AutoSize = true;
            this.lblDestDir.Location = new System.Drawing.Point(3, 9);
            this.lblDestDir.Name = "lblDestDir";
            this.lblDestDir.TabIndex = 0;
            this.lblDestDir.Text = "移動先フォルダ";
            // 
            // txtDestDir
            // 
            this.txtDestDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestDir.Location = new System.Drawing.Point(100, 5);
            this.txtDestDir.Name = "txtDestDir";
            this.txtDestDir.Size = new System.Drawing.Size(570, 19);
            this.txtDestDir.TabIndex = 1;
            this.txtDestDir.TextChanged += new System.EventHandler(this.txtDestDir_TextChanged);
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.Location = new System.Drawing.Point(680, 3);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 2;
            this.btnRun.Text = "実行";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.scFile);
            this.Controls.Add(this.pnlPattern);
            this.Controls.Add(this.pnlRun);
            this.Name = "frmMain";
            this.Text = "MyReName";
            ((System.ComponentModel.ISupportInitialize)(this.fdgvFile)).EndInit();
            this.pnlPattern.ResumeLayout(false);
            this.scFile.Panel1.ResumeLayout(false);
            this.scFile.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scFile)).EndInit();
            this.scFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewName)).EndInit();
            this.pnlRun.ResumeLayout(false);
            this.pnlRun.PerformLayout();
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
        private System.Windows.Forms.SplitContainer scFile;
        internal System.Windows.Forms.DataGridView dgvNewName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNewFileName;
        private System.Windows.Forms.Panel pnlRun;
        private System.Windows.Forms.Label lblDestDir;
        internal System.Windows.Forms.TextBox txtDestDir;
        internal System.Windows.Forms.Button btnRun;
    }
}
