/*
 * Builds one window that holds a menu, two sliders, a captioned text box, a group with two check
 * boxes and a button, two pointer-driven image buttons and a property table, and writes each
 * control's events to the console. Square supplies plain colored bitmaps wherever an image is
 * needed. Main enables visual styles and then runs the form on an STA thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RxNET.GUI.Example
{
    /// <summary>
    /// One form that shows the seven RxNET.GUI controls and writes their events to the console.
    /// </summary>
    public class ExampleForm : Form
    {
        private RxMenu rxMenu;
        private RxSliderHoriz rxSliderSpeed;
        private RxSliderHoriz rxSliderLevel;
        private RxTextBox rxTextBox;
        private RxGroup rxGroup;
        private CheckBox chkFirst;
        private CheckBox chkSecond;
        private Button butApply;
        private RxIconButton rxIconButton;
        private ImageList imageList;
        private RxImageButton rxImageButton;
        private RxPropertyTable rxPropertyTable;

        public ExampleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new iSize by iSize bitmap filled with xColor; only the Graphics is disposed
        /// here, and the bitmap belongs to the caller.
        /// </summary>
        private static Bitmap Square(Color xColor, int iSize)
        {
            Bitmap xBitmap = new Bitmap(iSize, iSize);
            using (Graphics xGraphics = Graphics.FromImage(xBitmap))
            {
                xGraphics.Clear(xColor);
            }
            return xBitmap;
        }

        /// <summary>
        /// Configures every control between SuspendLayout and ResumeLayout(false), so no layout
        /// pass runs while properties are still being set.
        /// </summary>
        private void InitializeComponent()
        {
            this.rxMenu = new RxMenu();
            this.rxSliderSpeed = new RxSliderHoriz();
            this.rxSliderLevel = new RxSliderHoriz();
            this.rxTextBox = new RxTextBox();
            this.rxGroup = new RxGroup();
            this.chkFirst = new CheckBox();
            this.chkSecond = new CheckBox();
            this.butApply = new Button();
            this.rxIconButton = new RxIconButton();
            this.imageList = new ImageList();
            this.rxImageButton = new RxImageButton();
            this.rxPropertyTable = new RxPropertyTable();
            this.SuspendLayout();
            // 
            // rxMenu
            // 
            ToolStripMenuItem xFileItem = new ToolStripMenuItem("File");
            xFileItem.DropDownItems.Add("Open", null, this.menuItem_Click);
            xFileItem.DropDownItems.Add("Save", null, this.menuItem_Click);
            this.rxMenu.Items.Clear();
            this.rxMenu.Items.Add(xFileItem);
            this.rxMenu.Location = new Point(10, 10);
            // 
            // rxSliderSpeed
            // 
            this.rxSliderSpeed.Location = new Point(10, 60);
            this.rxSliderSpeed.Title = "Speed";
            this.rxSliderSpeed.Unit = "mm";
            this.rxSliderSpeed.ToolTipSlider = "Drag or use the arrow keys";
            this.rxSliderSpeed.ToolTipValue = "Click to reset";
            this.rxSliderSpeed.SetValueRange(1.5, 0, 5, 0.25);
            this.rxSliderSpeed.ValueChanged += this.slider_ValueChanged;
            // 
            // rxSliderLevel
            // 
            this.rxSliderLevel.Location = new Point(10, 110);
            this.rxSliderLevel.Title = "Level";
            this.rxSliderLevel.Icon = Square(Color.SteelBlue, 32);
            this.rxSliderLevel.ToolTipSlider = "Level in percent";
            this.rxSliderLevel.SetValueRange(0.5, 0, 1, 0.05);
            this.rxSliderLevel.SetValueToStringHandler(dValue => String.Format("{0:P0}", dValue));
            this.rxSliderLevel.ValueChanged += this.slider_ValueChanged;
            // 
            // rxTextBox
            // 
            this.rxTextBox.Location = new Point(10, 160);
            this.rxTextBox.Caption = "Name";
            this.rxTextBox.Text = "Sample";
            this.rxTextBox.ToolTip = "Type a name";
            this.rxTextBox.TextChanged += this.rxTextBox_TextChanged;
            // 
            // rxGroup
            // 
            this.chkFirst.Text = "First";
            this.chkSecond.Text = "Second";
            this.butApply.Text = "Apply";
            this.rxGroup.Location = new Point(10, 210);
            this.rxGroup.Text = "Options";
            this.rxGroup.FlowControls.Add(this.chkFirst);
            this.rxGroup.FlowControls.Add(this.chkSecond);
            this.rxGroup.FlowControls.Add(this.butApply);
            this.rxGroup.ControlCount = new Size(1, 2);
            this.rxGroup.ControlsEnabledChanged += this.rxGroup_ControlsEnabledChanged;
            // 
            // rxIconButton
            // 
            this.imageList.ImageSize = new Size(32, 32);
            this.imageList.Images.Add(Square(Color.Gray, 32));
            this.imageList.Images.Add(Square(Color.Orange, 32));
            this.imageList.Images.Add(Square(Color.DarkRed, 32));
            this.rxIconButton.ImageList = this.imageList;
            this.rxIconButton.ImageIndex = 0;
            this.rxIconButton.ImageIndexNormal = 0;
            this.rxIconButton.ImageIndexHover = 1;
            this.rxIconButton.ImageIndexPressed = 2;
            this.rxIconButton.Location = new Point(300, 10);
            // 
            // rxImageButton
            // 
            this.rxImageButton.ImageNormal = Square(Color.Green, 32);
            this.rxImageButton.ImageOver = Square(Color.LightGreen, 32);
            this.rxImageButton.ImagePressed = Square(Color.DarkGreen, 32);
            this.rxImageButton.Image = this.rxImageButton.ImageNormal;
            this.rxImageButton.Location = new Point(360, 10);
            // 
            // rxPropertyTable
            // 
            this.rxPropertyTable.Location = new Point(300, 60);
            this.rxPropertyTable.Title = "Shape";
            this.rxPropertyTable.AddProp("width", "Width", new NumericUpDown());
            this.rxPropertyTable.AddProp("color", "Color", new TextBox());
            this.rxPropertyTable.AddProp("filled", "Filled", new CheckBox());
            // 
            // ExampleForm
            // 
            this.ClientSize = new Size(640, 330);
            this.Controls.Add(this.rxMenu);
            this.Controls.Add(this.rxSliderSpeed);
            this.Controls.Add(this.rxSliderLevel);
            this.Controls.Add(this.rxTextBox);
            this.Controls.Add(this.rxGroup);
            this.Controls.Add(this.rxIconButton);
            this.Controls.Add(this.rxImageButton);
            this.Controls.Add(this.rxPropertyTable);
            this.Name = "ExampleForm";
            this.Text = "RxNET.GUI example";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both sliders share this handler, and the sender's Title tells them apart in the output.
        /// </summary>
        private void slider_ValueChanged(object sender, EventArgs e)
        {
            RxSliderHoriz xSlider = (RxSliderHoriz)sender;
            Console.WriteLine("{0} ValueChanged: {1}", xSlider.Title, xSlider.Value);
        }

        private void rxTextBox_TextChanged(object sender, EventArgs e)
        {
            Console.WriteLine("TextChanged: {0}", this.rxTextBox.Text);
        }

        private void rxGroup_ControlsEnabledChanged(object sender, EventArgs e)
        {
            Console.WriteLine("ControlsEnabledChanged: {0}", this.rxGroup.ControlsEnabled);
        }

        /// <summary>
        /// Open and Save share this handler, and the clicked item's Text names it.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            Console.WriteLine("Menu: {0}", ((ToolStripItem)sender).Text);
        }
    }

    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Must run before any control is created, which is why it comes before the form is
            // constructed.
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
