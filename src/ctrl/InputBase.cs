/*
 * Edits the settings of one rename pattern and turns the saved settings into a piece of a file
 * name. Building the control or setting Pattern runs SetMode, which clears the dynamic rows, adds
 * caption and input pairs through AddTextBox and AddComboBox, lays them out, loads defaults and
 * sends a preview to the PatternPanel. Each input's default and saved value are kept in one
 * Hashtable under the control name plus a suffix. The Set button checks the inputs and copies them
 * into that table, and GetString later reads the same keys for each file.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;

namespace MyReName.ctrl
{
    public partial class InputBase : UserControl
    {
        /// <summary>
        /// Suffixes added to a control name to form its two Hashtable keys. For example,
        /// "txtString" gives "txtStringdef" for the default and "txtStringval" for the saved value,
        /// and SetPreview and GetString read the "val" form directly.
        /// </summary>
        private const string KEY_DEFAULT = "def";
        private const string KEY_VALUE = "val";
        /// <summary>
        /// Vertical pitch in pixels between dynamic rows, used by ReLocationCtrls.
        /// </summary>
        private const int CTRL_HEIGHT = 25;
        /// <summary>
        /// Column names of every lookup DataTable built by CreateDt. AddComboBox reads the first
        /// row's default from the VALUE_MEMBER column whatever member name it is given.
        /// </summary>
        private const string DISP_MEMBER = "Disp";
        private const string VALUE_MEMBER = "Val";

        /// <summary>
        /// Selects the check that CheckInput applies to a text box before its value is saved.
        /// </summary>
        public enum eCheckType
        {
            NoCheck,		// No Check
            FileName,		// File name check
            NumberCheck     // Number check
        }
        /// <summary>
        /// One dynamic row: the caption label, the input control, and the check used when saving.
        /// </summary>
        private struct stCtrlBox
        {
            public Label Lbl;
            public Control Ctrl;
            public eCheckType ChkType;
        }

        /// <summary>
        /// The pattern being edited. Its setter disables both buttons and then rebuilds the rows,
        /// and AddCtrl turns the buttons back on only if at least one input is added.
        /// </summary>
        PatternPanel.ePattern _Pattern;
        public PatternPanel.ePattern Pattern
        {
            get { return _Pattern; }
            set 
            { 
                _Pattern = value;
                btnClear.Enabled = false;
                btnSet.Enabled = false;
                SetMode();
            }
        }
        /// <summary>
        /// Lookup tables held in static fields and built once, by the first instance, so every
        /// InputBase binds to the same DataTable objects.
        /// </summary>
        protected static DataTable mdtPattern = null;
        public static DataTable mdtDateFormat;
        public static DataTable mdtFileSizeFormat1;
        public static DataTable mdtFileSizeFormat2;
        /// <summary>
        /// Holds each input's default and saved text under the keys described at KEY_DEFAULT.
        /// Because Hashtable.Add throws on a duplicate key, ClearCtrls must empty this table before
        /// a control name is registered again.
        /// </summary>
        private Hashtable mhashDataList = new Hashtable();
        /// <summary>
        /// stCtrlBox entries in the order they were added. That order sets each row's position and
        /// the order of checking.
        /// </summary>
        private ArrayList maryCtrlList = new ArrayList();
        PatternPanel mpp;
        PatternToolStripDropDown mptsdd;

        /// <summary>
        /// Characters that CheckFileName rejects. The array is read once and shared by all
        /// instances.
        /// </summary>
        static char[] invalidch = Path.GetInvalidFileNameChars();

        /// <summary>
        /// Caption and pattern value, stored as the enum's integer in string form, for each entry
        /// of the pattern combo box.
        /// </summary>
        static string[,] mstrPattrn = 
        {
            {"固定文言",        ((int)PatternPanel.ePattern.String).ToString()},
            {"連番",        ((int)PatternPanel.ePattern.SerialNo).ToString()},
            {"拡張子",      ((int)PatternPanel.ePattern.Extension).ToString()},
            {"フォルダ名",  ((int)PatternPanel.ePattern.DirName).ToString()},
            {"サイズ",      ((int)PatternPanel.ePattern.FileSize).ToString()},
            {"更新日時",        ((int)PatternPanel.ePattern.UpdateTime).ToString()},
            {"作成日時",        ((int)PatternPanel.ePattern.CreationTime).ToString()},
            {"正規表現",    ((int)PatternPanel.ePattern.RegEx).ToString()},
        };

        /// <summary>
        /// The pp argument receives previews and pattern changes, and ptsdd is closed after a
        /// successful Set.
        /// </summary>
        public InputBase(PatternPanel pp, PatternToolStripDropDown ptsdd)
        {

            InitializeComponent();
            mpp = pp;
            mptsdd = ptsdd;

            // Builds each shared table only when it is still null. CreateDt assigns the static
            // field through ref.
            if (mdtPattern == null)
            {
                CreateDt(ref mdtPattern, mstrPattrn, DISP_MEMBER, VALUE_MEMBER);
            }
            cmbPattern.DataSource = mdtPattern;
            cmbPattern.DisplayMember = DISP_MEMBER;
            cmbPattern.ValueMember = VALUE_MEMBER;
            // The handler is attached after the data binding, so binding the list does not call
            // it.
            cmbPattern.SelectedIndexChanged += cmbPattern_SelectedIndexChanged;

            btnClear.Enabled = false;
            btnSet.Enabled = false;
            if (mdtDateFormat == null)
            {
                CreateDt(ref mdtDateFormat, mstrDateFormat, DISP_MEMBER, VALUE_MEMBER);
            }
            if (mdtFileSizeFormat1 == null)
            {
                CreateDt(ref mdtFileSizeFormat1, mstrSizeFormat1, DISP_MEMBER, VALUE_MEMBER);
            }
            if (mdtFileSizeFormat2 == null)
            {
                CreateDt(ref mdtFileSizeFormat2, mstrSizeFormat2, DISP_MEMBER, VALUE_MEMBER);
            }
            // Builds the rows for the initial Pattern value, which is the enum's default until a
            // caller assigns one.
            SetMode();
        }

        /// <summary>
        /// Display text and value are the same string. The value is used as a custom DateTime
        /// format string.
        /// </summary>
        static string[,] mstrDateFormat =
        {
            {"yyyy年MM月dd日 HH時mm分ss秒","yyyy年MM月dd日 HH時mm分ss秒"},
            {"yyyy.MM.dd HH：mm：ss", "yyyy.MM.dd HH：mm：ss"},
            {"yyyy年MM月dd日", "yyyy年MM月dd日"},
            {"yyyy.MM.dd", "yyyy.MM.dd"},
            {"yyyy年MM月dd日（ddd）", "yyyy年MM月dd日（ddd）"},
        };
        /// <summary>
        /// The value is the number of times GetString divides the byte count by 1024. For example,
        /// "2" turns 5,242,880 into 5.
        /// </summary>
        static string[,] mstrSizeFormat1 = {
            {"B", "0"},
            {"KB", "1"},
            {"MB", "2"},
            {"GB", "3"}
        };
        /// <summary>
        /// The value is compared with the first row's "false" to choose plain digits over "{0:N0}"
        /// grouping.
        /// </summary>
        static string[,] mstrSizeFormat2 = {
            {"なし", "false"},
            {"あり", "true"},
        };

        /// <summary>
        /// Creates a new table with two string columns and adds one row for each first-dimension
        /// entry of strData, copying column 0 to the display member and column 1 to the value
        /// member.
        /// </summary>
        private void CreateDt(ref DataTable dt, string[,] strData, string strDispMember, string strValueMember)
        {
            dt = new DataTable();
            dt.Columns.Add(strDispMember);
            dt.Columns.Add(strValueMember);

            DataRow dr;
            for (int i = 0; i < strData.GetLength(0); i++)
            {
                dr = dt.NewRow();
                dr[strDispMember] = strData[i, 0];
                dr[strValueMember] = strData[i, 1];
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Puts text boxes back to their defaults. Saved values stay as they are until Set is
        /// pressed.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            SetDefault2Ctrl();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The preview is refreshed and the drop-down closed only when every input passes its
            // check.
            if (SetCtrl2Hash())
            {
                SetPreview();
                mptsdd.Close();
            }
        }

        /// <summary>
        /// intMaxLength caps what the user can type, and the text box's check type decides which
        /// message SetCtrl2Hash shows on failure.
        /// </summary>
        public void AddTextBox(string strCaption,string strName,int intMaxLength,string strDefaultValue,eCheckType chk,int intWidth)
        {
            TextBox tb = new TextBox();
            tb.MaxLength = intMaxLength;
            tb.Name = strName;
            tb.Width = intWidth;
            AddCtrl(strCaption, tb, strDefaultValue, chk);
        }

        public void AddComboBox(string strCaption, string strName, DataTable dtDataSource, string strDispMember, string strValueMember, int intWidth)
        {
            ComboBox cb = new ComboBox();
            cb.DataSource = dtDataSource;
            cb.DisplayMember = strDispMember;
            cb.ValueMember = strValueMember;
            cb.Name = strName;
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            // Preselects the first row and also uses that row's value as both the default and the
            // first saved value. The table must have at least one row, or the Rows[0] lookup
            // throws.
            cb.SelectedValue = dtDataSource.Rows[0][VALUE_MEMBER].ToString();
            cb.Width = intWidth;
            AddCtrl(strCaption, cb, dtDataSource.Rows[0][VALUE_MEMBER].ToString(), eCheckType.NoCheck);
        }

        /// <summary>
        /// Styles the caption, records the row, and stores strDefaultValue under both keys so
        /// SetPreview and GetString work before Set is pressed. Registering a control name twice
        /// without ClearCtrls makes Hashtable.Add throw.
        /// </summary>
        protected void AddCtrl(string strCaption,Control ctrl,string strDefaultValue,eCheckType chk)
        {
            Label lbl = new Label();
            stCtrlBox cb;
            cb = new stCtrlBox();
            lbl.Font = new Font("MS UI Gothic", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            lbl.ForeColor = Color.SeaGreen;
            lbl.Text = strCaption;
            cb.Lbl = lbl;
            cb.Ctrl = ctrl;
            cb.ChkType = chk;
            mhashDataList.Add(ctrl.Name + KEY_DEFAULT, strDefaultValue);
            mhashDataList.Add(ctrl.Name + KEY_VALUE, strDefaultValue);
            maryCtrlList.Add(cb);
            btnClear.Enabled = true;
            btnSet.Enabled = true;
        }

        /// <summary>
        /// Walks the rows in order and writes each valid input into its "val" key. At the first
        /// input that fails, it shows that input's message, focuses it and returns false. Inputs
        /// before it have already been written by then, and inputs after it are not looked at.
        /// </summary>
        private bool SetCtrl2Hash()
        {
            TextBox tb;
            ComboBox cb;
            stCtrlBox ctrlbox;
            string strKEY;
            for (int i = 0; i < maryCtrlList.Count; i++)
            {
                ctrlbox = (stCtrlBox)maryCtrlList[i];
                if (CheckInput(ctrlbox))
                {
                    #region TextBox / ComboBox
                    if (ctrlbox.Ctrl is TextBox)
                    {
                        tb = (TextBox)ctrlbox.Ctrl;
                        strKEY = tb.Name + KEY_VALUE;
                        if (mhashDataList.ContainsKey(strKEY))
                        {
                            mhashDataList[strKEY] = tb.Text;
                        }
                        else
                        {
                            mhashDataList.Add(strKEY, tb.Text);
                        }
                    }
                    else if (ctrlbox.Ctrl is ComboBox)
                    {
                        cb = (ComboBox)ctrlbox.Ctrl;
                        strKEY = cb.Name + KEY_VALUE;
                        if (mhashDataList.ContainsKey(strKEY))
                        {
                            // SelectedValue is the bound Val column, such as "3" for the GB row of
                            // the first size table.
                            mhashDataList[strKEY] = cb.SelectedValue.ToString();
                        }
                        else
                        {
                            mhashDataList.Add(strKEY, cb.SelectedValue.ToString());
                        }
                    }
                    #endregion
                }
                else
                {
                    #region err msg
                    Label lbl = ctrlbox.Lbl;
                    switch (ctrlbox.ChkType)
                    {
                        case eCheckType.NumberCheck:
                            SetErrMsg(string.Format("[{0}]には数値を入力してください。", lbl.Text));
                            break;
                        case eCheckType.FileName:
                            SetErrMsg(string.Format("[{0}]には\",<,>,|,:,*,?,\\,/は入力できません。", lbl.Text));
                            break;
                        // A NoCheck row cannot reach this branch, because CheckInput always passes
                        // it.
                        case eCheckType.NoCheck:
                            break;
                    }
                    #endregion
                    ctrlbox.Ctrl.Focus();
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Checks only text boxes, so a combo box passes whatever its check type is.
        /// </summary>
        private bool CheckInput(stCtrlBox cb)
        {
            switch (cb.ChkType)
            {
                case eCheckType.NumberCheck:
                    if(cb.Ctrl is TextBox)
                    {
                        if(!CheckNo(((TextBox)cb.Ctrl).Text))
                        {
                            return false;
                        }
                    }
                    break;
                case eCheckType.FileName:
                    if (cb.Ctrl is TextBox)
                    {
                        if (!CheckFileName(((TextBox)cb.Ctrl).Text))
                        {
                            return false;
                        }
                    }
                    break;
                case eCheckType.NoCheck:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Fails if str contains any of the characters in invalidch. An empty string passes.
        /// </summary>
        private bool CheckFileName(string str)
        {
            foreach (var ch in invalidch)
            {
                if (str.Contains(ch))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the saved values back into text boxes, dropping unsaved edits. The drop-down calls
        /// this each time it opens. Combo boxes are left as they are.
        /// </summary>
        public void SetHash2Ctrl()
        {
            TextBox tb;
            stCtrlBox ctrlbox;
            string strKEY;
            for (int i = 0; i < maryCtrlList.Count; i++)
            {
                ctrlbox = (stCtrlBox)maryCtrlList[i];
                if (ctrlbox.Ctrl is TextBox)
                {
                    tb = (TextBox)ctrlbox.Ctrl;
                    strKEY = tb.Name + KEY_VALUE;
                    if (mhashDataList.ContainsKey(strKEY))
                    {
                        tb.Text =(string)mhashDataList[strKEY];
                    }
                    else
                    {
                        tb.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Same as SetHash2Ctrl but reads the "def" keys. Combo boxes keep their current selection.
        /// </summary>
        private void SetDefault2Ctrl()
        {
            TextBox tb;
            stCtrlBox ctrlbox;
            string strKEY;
            for (int i = 0; i < maryCtrlList.Count; i++)
            {
                ctrlbox = (stCtrlBox)maryCtrlList[i];
                if (ctrlbox.Ctrl is TextBox)
                {
                    #region TextBox
                    tb = (TextBox)ctrlbox.Ctrl;
                    strKEY = tb.Name + KEY_DEFAULT;
                    if (mhashDataList.ContainsKey(strKEY))
                    {
                        tb.Text = (string)mhashDataList[strKEY];
                    }
                    else
                    {
                        tb.Text = string.Empty;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Sends the PatternPanel a sample built from the saved values. For serial numbers, length
        /// "2" and start "1" give "{0:D2}" and so "01". Date patterns format the current time, size
        /// patterns format a fixed 1000, and folder and extension patterns show fixed sample text.
        /// </summary>
        public void SetPreview()
        {
            string strRtn = "";
            switch (Pattern)
            {
                case PatternPanel.ePattern.String:
                    #region 固定文言
                    mpp.SetPreview(GetLeftB(mhashDataList["txtStringval"].ToString(),13));
                    break;
                #endregion
                case PatternPanel.ePattern.SerialNo:
                    #region 連番
                    mpp.SetPreview(string.Format("{0:D" + mhashDataList["txtLengthval"].ToString() + "}", long.Parse(mhashDataList["txtStartNoval"].ToString())));
                    break;
                #endregion
                case PatternPanel.ePattern.CreationTime:
                    #region 作成日時
                    mpp.SetPreview(GetLeftB(DateTime.Now.ToString(mhashDataList["cmbDateFormatval"].ToString()),13));
                    break;
                #endregion
                case PatternPanel.ePattern.DirName:
                    #region フォルダ名
                    mpp.SetPreview("DirName");
                    break;
                #endregion
                case PatternPanel.ePattern.Extension:
                    #region 拡張子
                    mpp.SetPreview(".Extension");
                    break;
                #endregion
                case PatternPanel.ePattern.FileSize:
                    #region サイズ
                    try
                    {
                        long i = 1000;
                        // With "false" the sample is "1000"; otherwise it is "1,000", using the
                        // current culture's group separator.
                        if (mhashDataList["cmbSizeFormat2val"].ToString().Equals(mstrSizeFormat2[0, 1]))
                        {
                            strRtn = i.ToString();
                        }
                        else
                        {
                            strRtn = string.Format("{0:N0}", i);
                        }
                    }
                    catch
                    {
                        strRtn = "0";
                    }
                    // Adds the unit caption, found by using the saved first-size-table value as a
                    // row index into mstrSizeFormat1.
                    strRtn = strRtn + "\n※[" + mstrSizeFormat1[int.Parse(mhashDataList["cmbSizeFormat1val"].ToString()), 0] + "]単位";
                    mpp.SetPreview(strRtn);
                    break;
                #endregion
                case PatternPanel.ePattern.RegEx:
                    #region 正規表現
                    // Each line is cut to 15 Shift_JIS bytes. The "To" prefix has extra spaces so
                    // both lines line up.
                    strRtn = GetLeftB("From :" + mhashDataList["txtFromval"].ToString(), 15);
                    strRtn = strRtn + "\n" + GetLeftB("To    :" + mhashDataList["txtToval"].ToString(),15);
                    mpp.SetPreview(strRtn);
                    break;
                #endregion
                case PatternPanel.ePattern.UpdateTime:
                    #region 更新日時
                    mpp.SetPreview(GetLeftB(DateTime.Now.ToString(mhashDataList["cmbDateFormatval"].ToString()),13));
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Measures str in Shift_JIS bytes and returns it unchanged if it fits in length. Otherwise
        /// it decodes the first length-1 bytes and the first length bytes, adds "..." to each, and
        /// keeps the longer cut only when both give the same number of characters. For 20 ASCII
        /// characters and length 13, the results have 15 and 16 characters, so the 12-character
        /// version plus "..." is returned.
        /// </summary>
        private string GetLeftB(string str, int length)
        {
            string strRtn, strRtn2;
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            byte[] ba = enc.GetBytes(str);
            if (ba.GetLength(0) > length)
            {
                strRtn = enc.GetString(ba, 0, length - 1) + "...";
                strRtn2 = enc.GetString(ba, 0, length) + "...";
                if (strRtn.Length == strRtn2.Length)
                {
                    strRtn = strRtn2;
                }
            }
            else
            {
                strRtn = str;
            }
            return strRtn;
        }

        /// <summary>
        /// Accepts anything long.Parse accepts, such as "-5" or " 7 ". Empty text and values
        /// outside the long range fail.
        /// </summary>
        private bool CheckNo(string strValue)
        {
            try
            {
                long.Parse(strValue);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the dynamic labels and inputs before removing them, then empties the hash and
        /// the list so AddCtrl can register the same names again. Dispose takes a control out of
        /// its panel, so each loop runs over a copy of the panel's controls.
        /// </summary>
        private void ClearCtrls()
        {
            // Iterates over an ArrayList copy of each panel's controls, because Dispose changes
            // the collection being walked.
            foreach (Control c in new ArrayList(scCtrl.Panel1.Controls))
            {
                c.Dispose();
            }
            scCtrl.Panel1.Controls.Clear();
            foreach (Control c in new ArrayList(scCtrl.Panel2.Controls))
            {
                c.Dispose();
            }
            scCtrl.Panel2.Controls.Clear();
            mhashDataList.Clear();
            maryCtrlList.Clear();
        }

        /// <summary>
        /// Adds each row to the panels and places label i at y = 3 + 25i in the fixed left panel
        /// and its input at y = 1 + 25i on the right. Row 1 therefore puts the label at 28 and the
        /// input at 26.
        /// </summary>
        public void ReLocationCtrls()
        {
            stCtrlBox cb;
            for (int i = 0; i < maryCtrlList.Count; i++)
            {
                cb = (stCtrlBox)maryCtrlList[i];
                scCtrl.Panel1.Controls.Add(cb.Lbl);
                scCtrl.Panel2.Controls.Add(cb.Ctrl);
                cb.Lbl.Location = new System.Drawing.Point(1, 3 + CTRL_HEIGHT * i);
                cb.Ctrl.Location = new System.Drawing.Point(1, 1 + CTRL_HEIGHT * i);
            }
        }


        /// <summary>
        /// Sends the choice to the panel only when it differs from the panel's current pattern.
        /// This keeps the SelectedValue assignment in SetMode from pushing back the value it just
        /// displayed.
        /// </summary>
        private void cmbPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPattern.SelectedValue.ToString() != ((int)mpp.Pattern).ToString())
            {
                mpp.Pattern = (PatternPanel.ePattern)int.Parse(cmbPattern.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// The order matters. Clearing comes first so names can be registered again, the layout
        /// runs after all rows exist, and the preview runs last because it reads the "val" keys
        /// that AddCtrl fills. The control names passed here must match the keys that SetPreview
        /// and GetString read.
        /// </summary>
        public void SetMode()
        {
            ClearCtrls();
            cmbPattern.SelectedValue = ((int)Pattern).ToString();
            switch (Pattern)
            {
                case PatternPanel.ePattern.String:
                    SetInfoMsg("固定文言を設定");
                    AddTextBox("固定文言", "txtString", 30, "_", eCheckType.FileName, 185);
                    break;
                case PatternPanel.ePattern.SerialNo:
                    SetInfoMsg("開始番号からの連番を設定");
                    AddTextBox("開始番号", "txtStartNo", 10, "1", eCheckType.NumberCheck, 70);
                    AddTextBox("0埋め桁数", "txtLength", 1, "2", eCheckType.NumberCheck, 15);
                    break;
                case PatternPanel.ePattern.CreationTime:
                    SetInfoMsg("作成日時を設定");
                    AddComboBox("日付形式", "cmbDateFormat", mdtDateFormat, DISP_MEMBER, VALUE_MEMBER, 185);
                    break;
                // Folder and extension patterns have no inputs, so the buttons stay disabled.
                case PatternPanel.ePattern.DirName:
                    SetInfoMsg("移動先フォルダ名を設定");
                    break;
                case PatternPanel.ePattern.Extension:
                    SetInfoMsg("移動元ファイルの拡張子を設定");
                    break;
                case PatternPanel.ePattern.FileSize:
                    SetInfoMsg("移動元ファイルのサイズを設定");
                    AddComboBox("表示形式", "cmbSizeFormat1", mdtFileSizeFormat1, DISP_MEMBER, VALUE_MEMBER, 60);
                    AddComboBox("カンマ区切り", "cmbSizeFormat2", mdtFileSizeFormat2, DISP_MEMBER, VALUE_MEMBER, 70);
                    break;
                case PatternPanel.ePattern.RegEx:
                    SetInfoMsg("移動元ファイル名の置換パターンを設定");
                    AddTextBox("置換前", "txtFrom", 30, "^(.*)$", eCheckType.NoCheck, 185);
                    AddTextBox("置換後", "txtTo", 30, "$1", eCheckType.FileName, 185);
                    break;
                case PatternPanel.ePattern.UpdateTime:
                    SetInfoMsg("更新日時を設定");
                    AddComboBox("日付形式", "cmbDateFormat", mdtDateFormat, DISP_MEMBER, VALUE_MEMBER, 185);
                    break;
            }
            ReLocationCtrls();
            SetDefault2Ctrl();
            SetPreview();
        }

        /// <summary>
        /// Builds the piece for one file from the saved values. The serial number adds sifi.Index
        /// to the start: start "1", length "2" and Index 4 give "05". The folder name becomes empty
        /// if it has a character that CheckFileName rejects. A file size or regular expression that
        /// throws is turned into "0" or "" by its catch block.
        /// </summary>
        public string GetString(ref MyReName.mdl.common.StInFileInfo sifi,ref MyReName.mdl.common.StOutFileInfo sofi)
        {
            string strRtn = "";
            switch (Pattern)
            {
                case PatternPanel.ePattern.String:
                    #region 固定文言
                    strRtn = mhashDataList["txtStringval"].ToString();
                    break;
                #endregion
                case PatternPanel.ePattern.SerialNo:
                    #region 連番
                    strRtn = string.Format("{0:D" + mhashDataList["txtLengthval"].ToString() + "}", long.Parse(mhashDataList["txtStartNoval"].ToString()) +sifi.Index);
                    break;
                #endregion
                case PatternPanel.ePattern.CreationTime:
                    #region 作成日時
                    strRtn = sifi.CreationTime.ToString(mhashDataList["cmbDateFormatval"].ToString());
                    break;
                #endregion
                case PatternPanel.ePattern.DirName:
                    #region フォルダ名
                    if (CheckFileName(sofi.ParentDirName))
                    {
                        strRtn = sofi.ParentDirName;
                    }
                    else
                    {
                        strRtn = string.Empty;
                    }
                    break;
                #endregion
                case PatternPanel.ePattern.Extension:
                    #region 拡張子
                    strRtn = sifi.Extension;
                    break;
                #endregion
                case PatternPanel.ePattern.FileSize:
                    #region サイズ
                    try
                    {
                        long i = sifi.FileSize;
                        // Divides by 1024 once for each step of the selected unit. Integer
                        // division drops the remainder each time.
                        for (int j = 0; j < int.Parse(mhashDataList["cmbSizeFormat1val"].ToString()); j++)
                        {
                            i = i / 1024;
                        }
                        if (mhashDataList["cmbSizeFormat2val"].ToString().Equals(mstrSizeFormat2[0, 1]))
                        {
                            strRtn = i.ToString();
                        }
                        else
                        {
                            strRtn = string.Format("{0:N0}", i);
                        }
                    }
                    catch
                    {
                        strRtn = "0";
                    }
                    break;
                #endregion
                case PatternPanel.ePattern.RegEx:
                    #region 正規表現
                    try
                    {
                        Regex reg = new Regex(mhashDataList["txtFromval"].ToString());
                        // Replaces matches in the file name without its extension. With the
                        // defaults "^(.*)$" and "$1", the name comes out unchanged.
                        strRtn = reg.Replace(sifi.FileName, mhashDataList["txtToval"].ToString());

                    }
                    catch
                    {
                        strRtn = "";
                    }
                    break;
                #endregion
                case PatternPanel.ePattern.UpdateTime:
                    #region 更新日時
                    strRtn = sifi.LastWriteTime.ToString(mhashDataList["cmbDateFormatval"].ToString());
                    break;
                #endregion
            }
            return strRtn;
        }

        /// <summary>
        /// Blue text is for information and red is for errors. Both share the one label.
        /// </summary>
        private void SetInfoMsg(string strMsg)
        {
            lblInfo.ForeColor = Color.Blue;
            lblInfo.Text = strMsg;
        }

        private void SetErrMsg(string strMsg)
        {
            lblInfo.ForeColor = Color.Red;
            lblInfo.Text = strMsg;
        }

    }
}
