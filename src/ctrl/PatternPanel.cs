/*
 * Shows one fixed-size, coloured block for a rename pattern: a preview label on top and a bordered
 * caption label below it. SetMode takes the colour, the caption text and the panel width from the
 * selected ePattern. Left presses on the panel or on the preview label dim the colours while the
 * button is held, and they are passed on as the panel's own mouse events so that listeners on the
 * panel see them. A left click on the caption opens a PatternToolStripDropDown made for this
 * panel; that dropdown also receives the current pattern and answers GetString. The context menu
 * asks the owner to remove the block by raising PatternReqRemove, and SetPreview raises
 * PatternChanged.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
namespace MyReName.ctrl
{
    public class PatternPanel : Panel
    {
        private const int PATTERN_HEIGHT = 25;
        private const int INTERVAL = 2;
        private const int CAPTION_HEIGHT = 20;
        /// <summary>
        /// Alpha applied to the back colours while the left button is held; 255 restores full
        /// opacity.
        /// </summary>
        private const int ALPHA_VALUE = 100;

        public enum ePattern
        {
            String,
            SerialNo,
            Extension,
            DirName,
            UpdateTime,
            CreationTime,
            FileSize,
            RegEx
        }

        private Label mlblPattern;
        private Label mlblCaption;
        private PatternToolStripDropDown mptsdd = null;

        /// <summary>
        /// Both events start with an empty handler, so they are never null and can be raised
        /// without a check.
        /// </summary>
        public event System.EventHandler PatternChanged = (sender, e) => { };
        public event System.EventHandler PatternReqRemove = (sender, e) => { };

        private ePattern _Pattern;
        /// <summary>
        /// DefaultValue only affects designer serialization, so it names String, the value the
        /// field itself starts with.
        /// </summary>
        [DefaultValue(ePattern.String)]
        public ePattern Pattern
        {
            get
            {
                return this._Pattern;
            }
            set
            {
                this._Pattern = value;
                SetMode();
            }
        }

        private int _Index;
        public int Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                this._Index = value;
            }
        }

        private int _NextIndex;
        public int NextIndex
        {
            get
            {
                return this._NextIndex;
            }
            set
            {
                this._NextIndex = value;
            }
        }

        //--- 移動時の元位置
        private Point _PreLocation;
        public Point PreLocation
        {
            get { return _PreLocation; }
            set { _PreLocation = value; }
        }

        /// <summary>
        /// These three arrays are indexed by (int)ePattern, and each has one entry per member in
        /// enum order. A new member needs an entry in all three, or SetMode throws
        /// IndexOutOfRangeException.
        /// </summary>
        static int[] LABEL_WIDTH = { 110, 80, 70, 60, 100, 100, 80, 120 };
        static Color[] LABEL_COLORS = { Color.FromArgb(0xff, 0xff, 0xff, 0xff), Color.FromArgb(0xff, 0xff, 0xc0, 0xc0), Color.FromArgb(0xff, 0xff, 0xff, 0xc0), Color.FromArgb(0xff, 0xc0, 0xff, 0xc0), Color.FromArgb(0xff, 0xc0, 0xff, 0xff), Color.FromArgb(0xff, 0xc0, 0xc0, 0xff), Color.FromArgb(0xff, 0xff, 0xc0, 0xff), Color.FromArgb(0xff, 0xff, 0xe0, 0xc0) };
        public static string[] LABEL_CAPTION = { "固定文言", "連番", "拡張子", "フォルダ名", "更新日時", "作成日時", "サイズ", "正規表現" };

        public PatternPanel()
        {
            mlblPattern = new Label();
            mlblCaption = new Label();

            this.Controls.Add(this.mlblPattern);
            this.Controls.Add(this.mlblCaption);
            mlblPattern.AutoSize = false;
            mlblCaption.AutoSize = false;

            // This gives a panel height of 20 + 25 + 2 = 47, and the caption starts at y = 27,
            // below the preview and the gap.
            this.Height = CAPTION_HEIGHT + PATTERN_HEIGHT + INTERVAL;
            mlblPattern.Height = PATTERN_HEIGHT;
            mlblCaption.Height = CAPTION_HEIGHT;

            mlblPattern.Location = new Point(0, 0);
            mlblCaption.Location = new Point(0, PATTERN_HEIGHT + INTERVAL);
            mlblPattern.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            mlblCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            mlblPattern.Text = "";
            mlblCaption.Text = "";
            mlblPattern.Font = new Font("MS UI Gothic", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            mlblCaption.Font = new Font("MS UI Gothic", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            mlblPattern.TextAlign = ContentAlignment.MiddleLeft;
            mlblCaption.BorderStyle = BorderStyle.Fixed3D;
            mlblCaption.TextAlign = ContentAlignment.MiddleCenter;

            // Subscribed before the SetMode call at the end, so the width change SetMode makes
            // already resizes both labels to the panel width.
            this.Resize += new EventHandler(PatternPanel_Resize);
            this.MouseDown += new MouseEventHandler(PatternPanel_MouseDown);
            this.MouseUp += new MouseEventHandler(PatternPanel_MouseUp);
            this.MouseMove += new MouseEventHandler(PatternPanel_MouseMove);
            // The preview label sits at (0, 0), so its mouse coordinates equal the panel's when
            // passed on unchanged through OnMouseDown, OnMouseUp and OnMouseMove.
            mlblPattern.MouseDown += new MouseEventHandler(label_MouseDown);
            mlblPattern.MouseUp += new MouseEventHandler(label_MouseUp);
            mlblPattern.MouseMove += new MouseEventHandler(label_MouseMove);
            mlblPattern.KeyDown += new KeyEventHandler(PatternPanel_KeyDown);
            // The caption only takes focus on a press and opens the dropdown on a click. Its
            // presses are not forwarded, so they neither dim the block nor reach MouseDown
            // listeners.
            mlblCaption.MouseDown += new MouseEventHandler(mlblCaption_MouseDown);
            mlblCaption.MouseClick += new MouseEventHandler(mlblCaption_MouseClick);
            mlblCaption.KeyDown += new KeyEventHandler(PatternPanel_KeyDown);

            // Must exist before the SetMode call below, which assigns its Pattern.
            mptsdd = new PatternToolStripDropDown(this);

            //--- メニュー(削除)
            this.menuPatRemove.Items.Add(this.strMenuRemove[0]);
            this.menuPatRemove.ItemClicked += new ToolStripItemClickedEventHandler(this.menuPatRemove_ItemClicked);
            this.ContextMenuStrip = this.menuPatRemove;
            this.mlblPattern.ContextMenuStrip = this.menuPatRemove;
            this.mlblCaption.ContextMenuStrip = this.menuPatRemove;

            this.mlblPattern.AutoEllipsis = true;

            // Applies the colour, caption and width of the current pattern; _Pattern is still its
            // default 0 (String) here.
            SetMode();
        }

        /// <summary>
        /// パターン削除メニュー
        /// </summary>
        private ContextMenuStrip menuPatRemove = new ContextMenuStrip();
        private string[] strMenuRemove = { "パターンを削除" };
        private void menuPatRemove_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu holds only this one item. The panel does not remove itself; it leaves that
            // to whoever handles PatternReqRemove.
            if (e.ClickedItem.Text.Equals(this.strMenuRemove[0]))
            {
                this.PatternReqRemove(this, new System.EventArgs());
            }
        }

        private void PatternPanel_KeyDown(object sender, KeyEventArgs e)
        {
            // Raises the panel's KeyDown for keys pressed while either label has focus.
            OnKeyDown(e);
        }

        private void PatternPanel_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        private void PatternPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            // Presses on the preview label also land here, because label_MouseDown calls
            // OnMouseDown, which raises this same MouseDown event.
            SetColorAlpha(ALPHA_VALUE);
        }

        private void PatternPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            SetColorAlpha(255);
        }

        private void PatternPanel_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Focus is taken before the button check, so a right click focuses the block too. No focus
        /// border is drawn: under Mono a change of BorderStyle recreates the window in the middle of
        /// the press, and the click, the drag or the context menu that it starts is lost.
        /// </summary>
        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            OnMouseDown(e);
        }

        private void label_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            OnMouseUp(e);
        }

        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void mlblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        private void mlblCaption_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            // Opens the dropdown just under the panel, at client point (0, Height), for example
            // (0, 47).
            mptsdd.Show(this, 0, this.Height);

        }

        /// <summary>
        /// 透明度を変更する
        /// </summary>
        private void SetColorAlpha(int intAlphaValue)
        {
            // FromArgb(alpha, color) keeps the red, green and blue of the current colour and
            // replaces only its alpha. Dimming to 100 and going back to 255 therefore restores the
            // colour SetMode chose.
            this.BackColor = Color.FromArgb(intAlphaValue, this.BackColor);
            mlblPattern.BackColor = Color.FromArgb(intAlphaValue, mlblPattern.BackColor);
            mlblCaption.BackColor = Color.FromArgb(intAlphaValue, mlblCaption.BackColor);
        }

        private void mptsdd_SetButtonClick(object sender, System.EventArgs e)
        {
            mlblPattern.Text = mptsdd.PreviewString;
        }

        private void SetMode()
        {
            // All three lookups use the enum's integer value. SerialNo (1), for example, gives the
            // second colour, the second caption and a width of 80.
            mlblPattern.BackColor = LABEL_COLORS[(int)this.Pattern];
            mlblCaption.Text = LABEL_CAPTION[(int)this.Pattern];
            this.Width = LABEL_WIDTH[(int)this.Pattern];

            // Keeps the dropdown's pattern in step with the panel, so its later answers follow the
            // pattern now shown.
            mptsdd.Pattern = this.Pattern;
        }

        private void ResizeControls()
        {
            // Both labels take the full panel width; their heights stay as the constructor set
            // them.
            mlblPattern.Width = this.Width;
            mlblCaption.Width = this.Width;
        }

        public void SetPreview(string str)
        {
            mlblPattern.Text = str;
            // The EventArgs argument is passed as null, so PatternChanged handlers must not use
            // their second argument.
            this.PatternChanged(this, null);
        }

        public string GetString(ref MyReName.mdl.common.StInFileInfo sifi, ref MyReName.mdl.common.StOutFileInfo sofi)
        {
            // Builds nothing itself: the result comes entirely from the dropdown. Both structures
            // are passed by reference, so the dropdown can change the caller's copies.
            return mptsdd.GetString(ref sifi, ref sofi);
        }

    }
}
