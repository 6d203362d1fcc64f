/*
 * Shows one InputBase in a drop-down that it owns, sized to the control. It also forwards the
 * pattern and name-building calls to it. Each time the drop-down opens, the control's text boxes
 * are reloaded from its saved values, so edits that were not saved are dropped.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace MyReName.ctrl
{
    public class PatternToolStripDropDown : ToolStripDropDown
    {
        PatternPanel.ePattern _Pattern;
        public PatternPanel.ePattern Pattern
        {
            get { return _Pattern; } 
            set 
            {
                _Pattern = value;
                SetMode(); 
            }
        }

        InputBase minputValue;

        public PatternToolStripDropDown(PatternPanel pp)
        {

            // Passes itself in so the control can close this drop-down after a successful Set.
            minputValue = new InputBase(pp, this);
            if (minputValue != null)
            {
                ToolStripControlHost host = new ToolStripControlHost(minputValue);
                host.AutoSize = false;
                // AutoSize is turned off so the host keeps the user control's designed size.
                host.Size = minputValue.Size;
                Items.Add(host);
            }
        }

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            if (minputValue != null)
            {
                base.OnOpening(e);
            }
        }
        protected override void OnOpened(EventArgs e)
        {
            // Runs before the base handler, so the saved values are in place when the drop-down's
            // Opened event fires.
            minputValue.SetHash2Ctrl();
            base.OnOpened(e);
        }

        private void SetMode()
        {
            minputValue.Pattern = Pattern;
        }

        public string GetString(ref MyReName.mdl.common.StInFileInfo sifi, ref MyReName.mdl.common.StOutFileInfo sofi)
        {
            return minputValue.GetString(ref sifi, ref sofi);
        }

        public string PreviewString
        {
            get { return _PreviewString; }
            set { _PreviewString = value; }
        }
        private string _PreviewString = "";
    }
}
