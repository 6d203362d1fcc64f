/*
 * Shows a list of files in a grid: paths dropped from outside become rows, each path at most once
 * and with directories skipped, and the user can drag selected rows to a new position in the grid.
 * A mouse-down on a selected row takes a snapshot of the selected indexes. MouseMove then starts
 * the drag, DragOver moves the shared target index and a red marker bar, and DragDrop moves each
 * row with MoveTo before ExitDrag resets the drag fields. Added, removed and reordered rows are
 * reported through the three v2 events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Drawing;

namespace MyReName.ctrl
{
    /// <summary>
    /// Cells are read and written by the Name of six column objects held on frmMain, so renaming a
    /// column breaks every lookup in this class.
    /// </summary>
    class FileDataGridView : DataGridView
    {
        /// <summary>
        /// Used both for newly added rows (first new index, last index) and for a drag (lowest and
        /// highest index touched by the move).
        /// </summary>
        public delegate void RowChangedEventHandler(int RowIndexFrom, int RowIndexTo);
        /// <summary>
        /// Receives the removed rows' indexes as they were before removal, sorted ascending.
        /// </summary>
        public delegate void RowRemovedEventHandler(int[] RowsIndex);

        /// <summary>
        /// In2In is set only by MouseMove when a drag of this grid's own rows starts; DragDrop
        /// treats any other value as a drop from outside.
        /// </summary>
        private enum eDraggingMode
        {
            None,
            Out2In,
            In2In
        }

        public enum eMode
        {   
            Dir,
            File
        }

        public eMode Mode
        {
            get
            {
                return _Mode;
            }
            // Setting the mode clears all rows and the path table, even when the value does not
            // change.
            set
            {
                ClearList();
                _Mode = value;
            }
        }

        private eDraggingMode _DragMode;
        private eMode _Mode;

        /// <summary>
        /// Keys are the dropped paths, with true as the value; a drop skips any path already
        /// present, and DeleteRows removes a key by rebuilding it with GetFullPath.
        /// </summary>
        private Hashtable itemHash;
        /// <summary>
        /// Recomputed on every DragOver; when true, MoveTo appends the row after the last row
        /// instead of inserting it above the target.
        /// </summary>
        private bool mboolMoveToEndRowFlg;
        private static string[] strMenu = { "選択行を削除", "一覧をクリア" };
        /// <summary>
        /// Indexes of the rows being dragged, taken when the drag starts; null when the click did
        /// not land on an already selected row, in which case DragOver fills it.
        /// </summary>
        private int[] dragRowIndex;
        /// <summary>
        /// Set when a plain left click lands on a row that is already selected; RowValidating
        /// consumes it once by cancelling, which stops the grid from leaving its current row on
        /// that click.
        /// </summary>
        private bool mboolDragFlg;

        public FileDataGridView()
        {
            // Must run before ClearList, because ClearList clears itemHash and InitCtrl is where
            // that table is created.
            InitCtrl();
            ClearList();
        }

        private ContextMenuStrip menu = new ContextMenuStrip();
        /// <summary>
        /// A red bar two pixels high, a child of the grid, so its Location is in the same client
        /// coordinates that GetRowDisplayRectangle returns.
        /// </summary>
        private Label lblBar = new Label();
        /// <summary>
        /// -1 means no drag candidate. MouseDown sets it to the clicked row, and DragOver then
        /// overwrites it with the hovered row, so at drop time it holds the destination, not the
        /// source.
        /// </summary>
        private int mintCurrentRowIndex = -1;
        /// <summary>
        /// The last row index found under the pointer; it keeps its previous value while the
        /// pointer is outside every row.
        /// </summary>
        private int mintNextRowIndex = -1;


        /// <summary>
        /// Each event starts with an empty handler, so Invoke works even when no one has
        /// subscribed.
        /// </summary>
        public event RowChangedEventHandler RowsAddedv2 = delegate { };
        public event RowRemovedEventHandler RowsRemovedv2 = delegate { };
        public event RowChangedEventHandler RowsDraggedv2 = delegate { };

        public void Method(int RowIndexFrom, int RowIndexTo)
        {
        }

        
        

        private void InitCtrl()
        {
            Columns.AddRange(new DataGridViewColumn[] { 
                frmMain.colInFileName
                , frmMain.colExtension
                , frmMain.colSize
                , frmMain.colInDirPath
                , frmMain.colLastWriteTime
                , frmMain.colCreationTime
            });

            frmMain.colInFileName.HeaderText = "ファイル名";
            // Name and DataPropertyName are given the same string, and every cell lookup below
            // goes through Name.
            frmMain.colInFileName.Name = "colInFileName";
            frmMain.colInFileName.DataPropertyName = frmMain.colInFileName.Name;
            frmMain.colInFileName.ReadOnly = true;

            frmMain.colInDirPath.HeaderText = "フォルダパス";
            frmMain.colInDirPath.Name = "colInDirPath";
            frmMain.colInDirPath.DataPropertyName = frmMain.colInDirPath.Name;
            frmMain.colInDirPath.ReadOnly = true;

            frmMain.colSize.HeaderText = "サイズ";
            frmMain.colSize.Name = "colSize";
            frmMain.colSize.DataPropertyName = frmMain.colSize.Name;
            frmMain.colSize.ReadOnly = true;

            // Right-aligns the size column.
            DataGridViewCellStyle sizeCellStyle = new DataGridViewCellStyle();
            sizeCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            frmMain.colSize.DefaultCellStyle = sizeCellStyle;

            frmMain.colLastWriteTime.HeaderText = "更新日時";
            frmMain.colLastWriteTime.Name = "colLastWriteTime";
            frmMain.colLastWriteTime.DataPropertyName = frmMain.colLastWriteTime.Name;
            frmMain.colLastWriteTime.ReadOnly = true;

            frmMain.colCreationTime.HeaderText = "作成日時";
            frmMain.colCreationTime.Name = "colCreationTime";
            frmMain.colCreationTime.DataPropertyName = frmMain.colCreationTime.Name;
            frmMain.colCreationTime.ReadOnly = true;

            frmMain.colExtension.HeaderText = "拡張子";
            frmMain.colExtension.Name = "colExtension";
            frmMain.colExtension.DataPropertyName = frmMain.colExtension.Name;
            frmMain.colExtension.ReadOnly = true;

            AutoGenerateColumns = false;

            BackgroundColor = Color.White;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            RowHeadersVisible = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With no new-row placeholder, Rows.Count - 1 is always the last file row, which
            // DragOver and DragDrop rely on.
            AllowUserToAddRows = false;
            // Users can delete rows only through DeleteRows, which keeps itemHash and
            // RowsRemovedv2 in step with the rows.
            AllowUserToDeleteRows = false;

            // Required for the DragEnter, DragOver and DragDrop handlers to receive anything.
            AllowDrop = true;
            ScrollBars = ScrollBars.Both;

            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            itemHash = new Hashtable();
            
            this.DragDrop += new DragEventHandler(dgv_DragDrop);
            this.DragEnter += new DragEventHandler(dgv_DragEnter);
            this.MouseDown += new MouseEventHandler(FileDataGridView_MouseDown);
            this.MouseMove += new MouseEventHandler(FileDataGridView_MouseMove);
            this.DragOver += new DragEventHandler(FileDataGridView_DragOver);
            this.DragLeave += new EventHandler(FileDataGridView_DragLeave);
            this.KeyDown += new KeyEventHandler(FileDataGridView_KeyDown);
            this.QueryContinueDrag += new QueryContinueDragEventHandler(FileDataGridView_QueryContinueDrag);
            this.RowValidating += new DataGridViewCellCancelEventHandler(FileDataGridView_RowValidating);

            this.Controls.Add(lblBar);
            lblBar.Visible = false;
            lblBar.BackColor = System.Drawing.Color.Red;


            menu.Items.Add(strMenu[0]);
            menu.Items.Add(strMenu[1]);
            this.ContextMenuStrip = menu;
            menu.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);

        }

        /// <summary>
        /// Items are matched by their text. The second item selects every row and goes through
        /// DeleteRows, so clearing the list this way raises RowsRemovedv2 with all indexes;
        /// ClearList raises no event.
        /// </summary>
        void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text.Equals(strMenu[0]))
            {
                DeleteRows();
            }
            else if (e.ClickedItem.Text.Equals(strMenu[1]))
            {
                SelectAll();
                DeleteRows();
            }
        }

        private void FileDataGridView_SelectionChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Resets the drag state on every press. Right clicks and clicks outside a cell, such as on
        /// a header, leave mintCurrentRowIndex at -1, so MouseMove starts no drag.
        /// </summary>
        private void FileDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            _DragMode = eDraggingMode.None;
            mintCurrentRowIndex = -1;
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left) return;

            HitTestInfo hitp = this.HitTest(e.X, e.Y);
            if (hitp.Type != DataGridViewHitTestType.Cell) return;

            mintCurrentRowIndex = hitp.RowIndex;

            // ドラッグフラグOFF
            mboolDragFlg = false;

            // ドラッグ開始行が選択行であり、何も修飾キーが押されていない場合
            if (Rows[mintCurrentRowIndex].Selected && (ModifierKeys == Keys.None))
            {
                // ドラッグフラグON
                ReSetDragRowsIndexies();
                mboolDragFlg = true;
                return;
            }

            // 行ドラッグではない
            dragRowIndex = null;
            // mintCurrentRowIndex stays set here, so moving the mouse still starts a drag; because
            // dragRowIndex is null, DragOver then takes a snapshot of whatever selection this
            // click produced.
            return;
        }

        void FileDataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {

            if (mboolDragFlg == true)
            {
                e.Cancel = true;
                mboolDragFlg = false;
            }
        }

        // ドラッグ対象行時に、ドラッグ開始処理
        private void FileDataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // 左ボタンからのドラッグでない場合は処理しない
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left) return;

            // ドラッグ対象でない場合は処理しない
            if (mintCurrentRowIndex == -1) return;

            // The mode is set before DoDragDrop, because DoDragDrop does not return until the drag
            // ends and DragEnter, which runs inside it, must see an internal drag. The int payload
            // is never read; the drop uses the fields.
            _DragMode = eDraggingMode.In2In;
            // The bar spans the grid's width as it is when the drag starts.
            lblBar.Size = new System.Drawing.Size(this.Width, 2);
            this.DoDragDrop(mintCurrentRowIndex, DragDropEffects.Move);
        }

        // ドラッグデータ配列更新
        private void ReSetDragRowsIndexies()
        {
            // SelectedRows is not necessarily in row order, which is why DragDrop sorts this array
            // before moving rows.
            dragRowIndex = new Int32[SelectedRows.Count];

            for (int i = 0; i < SelectedRows.Count; i++)
            {
                dragRowIndex[i] = SelectedRows[i].Index;
            }
        }

        private void FileDataGridView_DragOver(object sender, DragEventArgs e)
        {

            if (_DragMode != eDraggingMode.In2In) return;
            if (mintCurrentRowIndex == -1) return;

            // ドラッグエフェクトを設定
            e.Effect = DragDropEffects.Move;

            // ドラッグしたデータが未格納の場合は、格納（ドラッグ中に他処理を行った場合メモリが飛んでしまわないように）
            if (dragRowIndex == null) ReSetDragRowsIndexies();

            // Drag coordinates are in screen space; HitTest needs client coordinates.
            Point cp = this.PointToClient(new Point(e.X, e.Y));
            HitTestInfo hitp = this.HitTest(cp.X, cp.Y);

            //#### ２．利用している最下行が移動の場合 ####//
            mboolMoveToEndRowFlg = false;

            // 表示領域外の場合（DataGridViewのコントロール部以外）
            if (hitp.RowIndex == -1)
            {
                // 移動元の行が最下行の場合は
                if (mintCurrentRowIndex == Rows.Count - 1)
                {
                    // Example with 5 rows: after hovering row 4, mintCurrentRowIndex is 4. Moving
                    // below the rows gives RowIndex -1, and 4 == 5 - 1, so the flag is set and the
                    // bar is drawn at the bottom of row 4 (mintNextRowIndex is still 4), meaning
                    // the row goes after the end.
                    mboolMoveToEndRowFlg = true;
                }
            }
            else
            {
                // 表示領域内であったら移動先の行番号を格納
                mintNextRowIndex = hitp.RowIndex;
            }

            // 末尾行への移動フラグがONであったら
            if (mboolMoveToEndRowFlg)
            {
                Rectangle rec = this.GetRowDisplayRectangle(mintNextRowIndex, true);
                lblBar.Location = new Point(0, rec.Bottom);
                lblBar.Visible = true;
                return;
            }

            //#### ３．利用している最下行への通常移動 ####//
            if ((mintCurrentRowIndex == mintNextRowIndex) && (mintCurrentRowIndex == (Rows.Count - 1)))
            {
                // Hovering the last row while it is already the current target puts the bar at its
                // top, meaning the rows go in above it.
                Rectangle rec = this.GetRowDisplayRectangle(mintNextRowIndex, true);

                // 移動先を示す線の位置を変更するために、先頭の行位置を取得する
                lblBar.Location = new Point(0, rec.Top);
                lblBar.Visible = true;
                return;
            }

            //#### ４．利用している領域内で、移動先の行が移動元の行と異なっていたら、移動先を示す線を移動先へ ####/
            if (mintCurrentRowIndex != mintNextRowIndex)
            {
                Rectangle rec = this.GetRowDisplayRectangle(mintNextRowIndex, true);

                // 移動先を示す線の位置を変更するために、先頭の行位置を取得する
                lblBar.Location = new Point(0, rec.Top);
                // From here on the field holds the drop target. While the pointer stays over the
                // row where the drag started, no bar appears, unless that row is the last one.
                mintCurrentRowIndex = mintNextRowIndex;

                lblBar.Visible = true;
            }
        }

        /// <summary>
        /// Leaving the grid ends an internal drag without moving anything. Coming back does not
        /// resume it, because _DragMode is then None.
        /// </summary>
        private void FileDataGridView_DragLeave(object sender, EventArgs e)
        {

            if (_DragMode != eDraggingMode.In2In) return;

            ExitDrag();
        }


        // 外部から内部へのドラッグ
        private void dgv_DragEnter(object sender, DragEventArgs e)
        {
            // 内部からの場合は処理しない
            if (_DragMode == eDraggingMode.In2In) return;

            // Only outside drags get an effect here; internal drags get Move in DragOver.
            e.Effect = DragDropEffects.All;
        }

        private void FileDataGridView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // In KeyState, bit value 2 is the right mouse button, so pressing it during the drag
            // cancels the drag.
            if ((e.KeyState & 2) == 2)
            {
                e.Action = DragAction.Cancel;
                ExitDrag();
            }
        }

        private void ExitDrag()
        {
            // The fields are reset before the nested DoDragDrop below, so the drag handlers that
            // run inside that call return early.
            mintCurrentRowIndex = -1;
            _DragMode = eDraggingMode.None;
            lblBar.Visible = false;
            // Called again with None so that a drag left running, with a button still held, ends
            // with no effect. Once the buttons are up there is none: under Mono the call would start
            // a new drag that swallows the keys until the next click.
            if (MouseButtons != MouseButtons.None)
            {
                this.DoDragDrop(mintCurrentRowIndex, DragDropEffects.None);
            }
        }

        /// <summary>
        /// バインド先Listの初期化を行います
        /// </summary>
        public void ClearList()
        {
            // Clears rows and paths without raising RowsRemovedv2.
            Rows.Clear();
            itemHash.Clear();
        }

        /// <summary>
        /// Moves one row by cloning it, copying the six values by column Name, removing the source
        /// and inserting the copy. With rows A B C D, MoveTo(3,1) gives A D B C. MoveTo(0,2)
        /// removes A, inserts at 1 and gives B A C D (A just above C). With the end flag set,
        /// MoveTo(1,3) gives A C D B. Equal indexes do nothing.
        /// </summary>
        private void MoveTo(int FromIndex, int ToIndex)
        {
            // 範囲チェック
            if (FromIndex != ToIndex)
            {
                DataGridViewRow dgr = (DataGridViewRow)Rows[FromIndex].Clone();

                dgr.Cells[Columns[frmMain.colInFileName.Name].Index].Value = Rows[FromIndex].Cells[frmMain.colInFileName.Name].Value;
                dgr.Cells[Columns[frmMain.colSize.Name].Index].Value = Rows[FromIndex].Cells[frmMain.colSize.Name].Value;
                dgr.Cells[Columns[frmMain.colInDirPath.Name].Index].Value = Rows[FromIndex].Cells[frmMain.colInDirPath.Name].Value;
                dgr.Cells[Columns[frmMain.colExtension.Name].Index].Value = Rows[FromIndex].Cells[frmMain.colExtension.Name].Value;
                dgr.Cells[Columns[frmMain.colLastWriteTime.Name].Index].Value = Rows[FromIndex].Cells[frmMain.colLastWriteTime.Name].Value;
                dgr.Cells[Columns[frmMain.colCreationTime.Name].Index].Value = Rows[FromIndex].Cells[frmMain.colCreationTime.Name].Value;

                // 移動元から移動先が小さい場合
                if (FromIndex > ToIndex)
                {
                    // 移動元は消しちゃう。
                    Rows.RemoveAt(FromIndex);
                    // 移動先は前に挿入
                    Rows.Insert(ToIndex, dgr);
                }
                else if (FromIndex < ToIndex)
                {
                    if (mboolMoveToEndRowFlg)
                    {
                        Rows.RemoveAt(FromIndex);

                        // 移動先は末尾フラグがONなら末尾行へ挿入
                        Rows.Insert(ToIndex, dgr);
                    }
                    else
                    {
                        Rows.RemoveAt(FromIndex);
                        // Removing a row above the target shifts the target up by one, hence
                        // ToIndex - 1.
                        Rows.Insert(ToIndex - 1, dgr);
                    }
                }
            }
        }

        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            if (_DragMode == eDraggingMode.In2In)
            {
                mboolDragFlg = false;

                // Sorting lets rows above the target be processed first, then rows below it, in
                // order.
                Array.Sort(dragRowIndex);

                int adjust = 0;
                int toOffset = 0;
                int fromIndex = 0;
                int toIndex = 0;
                // min and max start at the target, so the range reported at the end spans the
                // target and every source row.
                int minRowIndex = mintCurrentRowIndex;
                int maxRowIndex = mintCurrentRowIndex;
                for (int currentindex = 0; currentindex < dragRowIndex.GetLength(0); currentindex++)
                {
                    fromIndex = dragRowIndex[currentindex];
                    toIndex = mintCurrentRowIndex;

                    if (minRowIndex > fromIndex)
                    {
                        minRowIndex = fromIndex;
                    }
                    else if (minRowIndex > toIndex)
                    {
                        minRowIndex = toIndex;
                    }

                    if (maxRowIndex < fromIndex)
                    {
                        maxRowIndex = fromIndex;
                    }
                    else if (maxRowIndex < toIndex)
                    {
                        maxRowIndex = toIndex;
                    }

                    // Example: rows A–F, dragging B and E (1, 4) onto D (3). MoveTo(1,3) gives A C
                    // B D E F. E is still at 4, and the previous row (1) is above the target, so
                    // no offset applies: MoveTo(4,3) gives A C B E D F. Each later row taken from
                    // above is shifted up by adjust for the earlier removals, and each later row
                    // from below is placed toOffset rows further down.
                    if (currentindex > 0)
                    {
                        if (fromIndex < toIndex)
                        {
                            adjust--;
                            fromIndex = fromIndex + adjust;
                        }
                        else if ((fromIndex > toIndex) && (dragRowIndex[currentindex - 1] >= toIndex))
                        {
                            toOffset++;
                            toIndex = toIndex + toOffset;
                        }
                    }
                    MoveTo(fromIndex, toIndex);
                }

                ClearSelection();

                // A last row taken from above the target was inserted at toIndex - 1 by MoveTo.
                if ((fromIndex < toIndex) && !mboolMoveToEndRowFlg)
                {
                    toIndex--;
                }
                for (int i = 0; i < dragRowIndex.GetLength(0); i++)
                {
                    // toIndex now holds where the last moved row landed, so the moved block ends
                    // there and runs upward.
                    Rows[toIndex - i].Selected = true;
                }
                // Called after reselecting the rows, because it sets mintCurrentRowIndex to -1.
                ExitDrag();

                if (minRowIndex < maxRowIndex)
                {
                    // For the example above, the event is (1, 4), exactly the span whose contents
                    // changed. A drop onto the dragged row itself gives min == max and raises no
                    // event.
                    this.RowsDraggedv2.Invoke(minRowIndex, maxRowIndex);
                }
            }
            else
            {
                mdl.common.StInFileInfo sifi = default(mdl.common.StInFileInfo);
                DataGridViewRow dgvRow;
                int intCurrentRowIndex;
                // Only file-list data is accepted; any other dropped format adds nothing.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // The index of the first row this drop will add, used for the event range.
                    intCurrentRowIndex = Rows.Count;
                    foreach (string x in (string[])e.Data.GetData(DataFormats.FileDrop))
                    {
                        // Directories and paths already listed are skipped; adding each path to
                        // the table also drops duplicates within the same drop.
                        if (!itemHash.ContainsKey(x) && !Directory.Exists(x))
                        {
                            itemHash.Add(x, true);

                            // sifi is passed by ref and reused for every path; its fields are
                            // copied into the new row's cells by column Name.
                            mdl.common.GetFileInfo(x, ref sifi);
                            Rows.Add();
                            dgvRow = Rows[Rows.Count - 1];
                            dgvRow.Cells[frmMain.colInFileName.Name].Value = sifi.FileName;
                            dgvRow.Cells[frmMain.colSize.Name].Value = sifi.FileSize;
                            dgvRow.Cells[frmMain.colInDirPath.Name].Value = sifi.ParentDirPath;
                            dgvRow.Cells[frmMain.colLastWriteTime.Name].Value = sifi.LastWriteTime;
                            dgvRow.Cells[frmMain.colCreationTime.Name].Value = sifi.CreationTime;
                            
                            dgvRow.Cells[frmMain.colExtension.Name].Value = sifi.Extension;
                        }
                    }

                    // Raised only if at least one row was added, with the first and last new
                    // indexes.
                    if (intCurrentRowIndex < Rows.Count)
                    {
                        this.RowsAddedv2.Invoke(intCurrentRowIndex, Rows.Count - 1);
                    }
                }
            }
        }

        private void FileDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only an unmodified Delete removes rows.
            if (e.KeyData == Keys.Delete)
            {
                this.DeleteRows();
            }
        }

        public void DeleteRows()
        {
            // The indexes are collected before ClearSelection, which empties SelectedRows.
            int[] selectedindex = new int[SelectedRows.Count];

            for (int i = 0; i < SelectedRows.Count; i++)
            {
                selectedindex[i] = SelectedRows[i].Index;
            }

            ClearSelection();

            Array.Sort(selectedindex);

            // Removal runs from the highest index down, so the indexes still to be removed stay
            // valid. For {1, 3}, row 3 goes first; removing 1 first would shift the old row 4 into
            // index 3.
            for (int i = selectedindex.GetLength(0) - 1; i >= 0; i--)
            {
                // The path is read before the row is removed, because GetFullPath reads that row's
                // cells.
                itemHash.Remove(this.GetFullPath(selectedindex[i]));
                Rows.RemoveAt(selectedindex[i]);
            }

            if (selectedindex.GetLength(0) > 0)
            {
                this.RowsRemovedv2.Invoke(selectedindex);
            }

        }

        /// <summary>
        /// Joins folder, separator, file name and extension with nothing added between name and
        /// extension; for example, "dir", "b" and ".txt" give "dir\b.txt" on Windows. A null cell
        /// appends nothing.
        /// </summary>
        internal string GetFullPath(int pintRowIndex)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(Rows[pintRowIndex].Cells[frmMain.colInDirPath.Name].Value);
            sb.Append(Path.DirectorySeparatorChar);
            sb.Append(Rows[pintRowIndex].Cells[frmMain.colInFileName.Name].Value);
            sb.Append(Rows[pintRowIndex].Cells[frmMain.colExtension.Name].Value);

            return sb.ToString();

        }

        /// <summary>
        /// Reads a row back into sifi by turning each cell value into a string and parsing it; a
        /// null cell throws.
        /// </summary>
        public void GetInFileInfo(int pintRowIndex, ref mdl.common.StInFileInfo sifi)
        {
            sifi.ParentDirPath = Rows[pintRowIndex].Cells[frmMain.colInDirPath.Name].Value.ToString();
            sifi.FileName = Rows[pintRowIndex].Cells[frmMain.colInFileName.Name].Value.ToString();
            // The size cell holds the long that GetFileInfo read; an empty cell throws here.
            sifi.FileSize = long.Parse(Rows[pintRowIndex].Cells[frmMain.colSize.Name].Value.ToString());
            // The date cells are rebuilt from their default ToString in the current culture, so
            // any fraction of a second is lost.
            sifi.LastWriteTime = DateTime.Parse(Rows[pintRowIndex].Cells[frmMain.colLastWriteTime.Name].Value.ToString());
            sifi.CreationTime = DateTime.Parse(Rows[pintRowIndex].Cells[frmMain.colCreationTime.Name].Value.ToString());
            sifi.Extension = Rows[pintRowIndex].Cells[frmMain.colExtension.Name].Value.ToString();
            // Index records the row index the values were read from.
            sifi.Index = pintRowIndex;

        }

    }
}
