/*
 * Exercises the name blocks of the pattern row through the form itself. Each test adds blocks with
 * the 追加 button, reaches a block's input panel through its drop-down, and raises the protected
 * event methods that a user's click, typing or drag would raise. It then checks the block's two
 * labels, the order of blocks in the row, or the input's controls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyReName.ctrl;
using Xunit;

namespace MyReName.Tests
{
    public class BlockTests : FormTestBase
    {
        [Fact]
        public void AddButtonPutsANewBlockAtTheEnd()
        {
            // AddBlock picks the String pattern unless told otherwise, so a fresh block reads 固定文言
            // with "_" as its preview.
            PatternPanel first = AddBlock(), second = AddBlock();
            Assert.Equal(new[] { first, second }, Form.flpPattern.Controls.Cast<Control>());
            Assert.Equal("固定文言", Caption(second).Text);
            Assert.Equal("_", Preview(second).Text);
        }

        [Fact]
        public void TypeAndValuesAreSetInTheDropDown()
        {
            // A serial-number block is 80 pixels wide and previews the first number as two digits.
            PatternPanel pp = AddBlock(PatternPanel.ePattern.SerialNo); // chosen in the block's combo
            InputBase input = Input(pp);
            Assert.Equal("連番", Caption(pp).Text);
            Assert.Equal(80, pp.Width);
            Assert.Equal("01", Preview(pp).Text);

            // A start number that is not a number turns the info label red and leaves the preview
            // as it was.
            Find(input, "txtStartNo").Text = "abc";
            Raise(Find(input, "btnSet"), "OnClick", EventArgs.Empty);
            Assert.Equal(Color.Red, Find(input, "lblInfo").ForeColor);
            Assert.Equal("01", Preview(pp).Text);

            // Setting 5 gives "05", padded to the same two digits as "01".
            Find(input, "txtStartNo").Text = "5";
            Raise(Find(input, "btnSet"), "OnClick", EventArgs.Empty);
            Assert.Equal("05", Preview(pp).Text);

            // Reopening shows the last value that was set, 5, so the unset 7 is dropped when the
            // drop-down opens.
            Find(input, "txtStartNo").Text = "7";
            Raise(DropDown(pp), "OnOpened", EventArgs.Empty); // reopened without 設定
            Assert.Equal("5", Find(input, "txtStartNo").Text);

            // Clear puts the start number back to 1, not to the last value that was set.
            Raise(Find(input, "btnClear"), "OnClick", EventArgs.Empty);
            Assert.Equal("1", Find(input, "txtStartNo").Text);
        }

        [Fact]
        public void FixedTextRefusesCharactersAFileNameForbids()
        {
            PatternPanel pp = AddBlock();
            // The '/' is not allowed in a file name, so this text is refused and the preview stays
            // "_".
            Find(Input(pp), "txtString").Text = "a/b";
            Raise(Find(Input(pp), "btnSet"), "OnClick", EventArgs.Empty);
            Assert.Equal(Color.Red, Find(Input(pp), "lblInfo").ForeColor);
            Assert.Equal("_", Preview(pp).Text);
        }

        [Fact]
        public void RemoveMenuItemRemovesTheBlock()
        {
            PatternPanel pp = AddBlock();
            // The first item of the block's context menu asks the form to remove the block, and
            // the form then disposes it.
            Raise(pp.ContextMenuStrip, "OnItemClicked", new ToolStripItemClickedEventArgs(pp.ContextMenuStrip.Items[0]));
            Assert.Empty(Form.flpPattern.Controls);
            Assert.True(pp.IsDisposed);
        }

        [Fact]
        public void BlockDraggedByItsPreviewTakesTheOtherBlocksPlace()
        {
            // Showing the form creates handles and lays out the row, so block positions and the
            // hit test under the pointer are real.
            Form.Show();
            PatternPanel a = AddBlock(), b = AddBlock(), c = AddBlock();
            Label label = Preview(a);
            // This is the x offset, in the label's coordinates, that lands 5 pixels inside c. For
            // example, with a at 0 and c at 160, the offset is 165.
            int overC = c.Left - a.Left + 5;
            IntPtr window = label.Handle;
            Raise(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(window, label.Handle); // a new window would lose the rest of the press
            Raise(label, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, overC, 5, 0));
            Raise(label, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, overC, 5, 0));
            // Putting a at c's index, 2, shifts b and c one place down.
            Assert.Equal(new[] { b, c, a }, Form.flpPattern.Controls.Cast<Control>());
        }

        [Fact]
        public void DropDownShowsTheWholeInput()
        {
            Form.Show();
            PatternPanel pp = AddBlock();
            // Clicking the caption label opens the block's drop-down.
            Raise(Caption(pp), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            InputBase input = Input(pp);
            ToolStripDropDown dropDown = DropDown(pp);
            Assert.True(dropDown.Visible);
            Assert.Equal(new Size(290, 125), input.Size);
            // The whole 290 by 125 input must fit inside the drop-down's client area.
            Assert.True(dropDown.ClientRectangle.Contains(input.Bounds));
            dropDown.Close();
        }

        /// <summary>
        /// The preview is the block's first child and the caption is its second.
        /// </summary>
        static Label Preview(PatternPanel pp) => (Label)pp.Controls[0];
        static Label Caption(PatternPanel pp) => (Label)pp.Controls[1];
    }
}
