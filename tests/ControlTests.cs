/*
 * Checks that the RxNET.GUI controls respond to user actions: typing in the text box, the group's
 * title check box, pointer events on both image buttons, menu clicks and property-table rows. Each
 * test shows its control on a form through Put, finds inner controls by name with Child, and calls
 * protected handlers through Raise, so the events run through the controls' own code paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RxNET.GUI.Tests
{
    /// <summary>
    /// FormTest owns the host form, and xUnit disposes it after each test.
    /// </summary>
    public class ControlTests : FormTest
    {
        [Fact]
        public void TextBoxTypingRaisesTextChangedAndEnabledSwitchesOnlyTheTextBox()
        {
            RxTextBox xTextBox = this.Put(new RxTextBox { Caption = "Name", Text = "a" });
            // Text appended to this inner box must surface as the outer control's TextChanged,
            // carrying the combined text "ab".
            TextBox xInner = Child<TextBox>(xTextBox, "guiTextBox");
            string sSeen = null;
            xTextBox.TextChanged += (oSender, xArgs) => sSeen = xTextBox.Text;

            xInner.AppendText("b");
            Assert.Equal("ab", sSeen);

            // Disabling the outer control disables only the inner text box, while the caption
            // label stays enabled.
            xTextBox.Enabled = false;
            Assert.False(xInner.Enabled);
            Assert.True(Child<Label>(xTextBox, "labTitle").Enabled);
        }

        [Fact]
        public void GroupCheckBoxEnablesChildrenAndRaisesEvent()
        {
            RxGroup xGroup = this.Put(new RxGroup { Text = "Options" });
            Button xChild = new Button();
            xGroup.FlowControls.Add(xChild);
            int iRaised = 0;
            xGroup.ControlsEnabledChanged += (oSender, xArgs) => iRaised++;

            // Unchecking the title box disables the flow children and raises the event exactly
            // once.
            Child<CheckBox>(xGroup, "chkBoxTitle").Checked = false;
            Assert.False(xChild.Enabled);
            Assert.False(xGroup.ControlsEnabled);
            Assert.Equal(1, iRaised);

            // Setting the property from code also re-checks the box and raises the event a second
            // time.
            xGroup.ControlsEnabled = true;
            Assert.True(xChild.Enabled);
            Assert.True(Child<CheckBox>(xGroup, "chkBoxTitle").Checked);
            Assert.Equal(2, iRaised);
        }

        [Fact]
        public void GroupFixedEnableStateLocksCheckBoxAndControlCountSizes()
        {
            RxGroup xGroup = this.Put(new RxGroup());
            CheckBox xCheckBox = Child<CheckBox>(xGroup, "chkBoxTitle");
            int iRaised = 0;
            xGroup.ControlsEnabledChanged += (oSender, xArgs) => iRaised++;

            // Fixing the state disables the check box and shows it as Indeterminate, and a later
            // ControlsEnabled change raises no event.
            xGroup.FixedEnableState = true;
            xGroup.ControlsEnabled = false;
            Assert.False(xCheckBox.Enabled);
            Assert.Equal(CheckState.Indeterminate, xCheckBox.CheckState);
            Assert.Equal(0, iRaised);

            xGroup.ControlCount = new Size(2, 3);
            // For 2 columns by 3 rows the expected size is 245 × 2 + 26 + 8 = 524 wide and 40 × 3
            // + 20 = 140 high.
            Assert.Equal(new Size(245 * 2 + 26 + 8, 40 * 3 + 20), xGroup.Size);
        }

        [Fact]
        public void IconButtonSwapsImageIndexWithThePointer()
        {
            ImageList xImages = new ImageList();
            // The three blank bitmaps provide indexes 0, 1 and 2 for the normal, hover and pressed
            // states.
            xImages.Images.AddRange(new Image[] { new Bitmap(8, 8), new Bitmap(8, 8), new Bitmap(8, 8) });
            RxIconButton xButton = this.Put(new RxIconButton { ImageList = xImages, ImageIndexNormal = 0, ImageIndexHover = 1, ImageIndexPressed = 2 });

            // Enter, down, up and leave must step the index through 1, 2, 1 and 0, so a release
            // inside the button returns it to hover, not to normal.
            Raise(xButton, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(1, xButton.ImageIndex);
            Raise(xButton, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.Equal(2, xButton.ImageIndex);
            Raise(xButton, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.Equal(1, xButton.ImageIndex);
            Raise(xButton, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(0, xButton.ImageIndex);
        }

        [Fact]
        public void ImageButtonSwapsImageWithThePointer()
        {
            // Assert.Same checks identity, so the button must show the exact Image instances it
            // was given.
            Image xNormal = new Bitmap(8, 8), xOver = new Bitmap(8, 8), xPressed = new Bitmap(8, 8);
            RxImageButton xButton = this.Put(new RxImageButton { ImageNormal = xNormal, ImageOver = xOver, ImagePressed = xPressed });

            Raise(xButton, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(xOver, xButton.Image);
            Raise(xButton, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.Same(xPressed, xButton.Image);
            Raise(xButton, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.Same(xOver, xButton.Image);
            Raise(xButton, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(xNormal, xButton.Image);
        }

        [Fact]
        public void ButtonReleasedOutsideShowsNormalImage()
        {
            Image xNormal = new Bitmap(8, 8);
            RxImageButton xButton = this.Put(new RxImageButton { ImageNormal = xNormal, ImagePressed = new Bitmap(8, 8) });

            Raise(xButton, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            // The release at (-5, -5) falls outside the button, so the normal image must show and
            // not the hover image.
            Raise(xButton, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -5, -5, 0));
            Assert.Same(xNormal, xButton.Image);
        }

        [Fact]
        public void MenuItemClickRunsItsHandler()
        {
            RxMenu xMenu = this.Put(new RxMenu());
            string sClicked = null;
            ToolStripMenuItem xFile = new ToolStripMenuItem("File");
            ToolStripMenuItem xOpen = new ToolStripMenuItem("Open", null, (oSender, xArgs) => sClicked = ((ToolStripItem)oSender).Text);
            xFile.DropDownItems.Add(xOpen);
            xMenu.Items.Add(xFile);

            // PerformClick runs the handler passed to the item's constructor, with the item as the
            // sender.
            xOpen.PerformClick();
            Assert.Equal("Open", sClicked);
        }

        [Fact]
        public void PropertyTableAddsFindsAndClearsRows()
        {
            RxPropertyTable xTable = this.Put(new RxPropertyTable { Title = "Shape" });
            TextBox xWidth = new TextBox();

            Assert.True(xTable.AddProp("width", "Width", xWidth));
            // A duplicate key is refused with false, and the first control stays registered under
            // that key.
            Assert.False(xTable.AddProp("width", "Again", new TextBox()));
            Assert.Same(xWidth, xTable.GetPropCtrl("width"));
            Assert.Null(xTable.GetPropCtrl("height"));

            // Clear removes all rows but keeps the title.
            xTable.Clear();
            Assert.Null(xTable.GetPropCtrl("width"));
            Assert.Equal("Shape", xTable.Title);
        }
    }
}
