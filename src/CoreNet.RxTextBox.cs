/*
 * Wraps a TextBox with a title label and two sunken edge strips in a fixed 240 by 40 layout. Its
 * properties pass straight through to the inner TextBox, the label or the ToolTip, and changes to
 * the inner box's text are relayed through the control's own TextChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RxNET.GUI
{
    /// <summary>
    /// Control with a text box and a title.
    /// </summary>
    /// <remarks>
    /// The widget arrangement is horizontal.
    /// </remarks>
    public class RxTextBox : UserControl
    {
        // Controls
        private Label label1;
        private Label label2;
        private Label labTitle;
        /// <summary>
        /// Named with its full type because inside this class the simple name ToolTip refers to the
        /// ToolTip property below.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private TextBox guiTextBox;
        private IContainer components;

        // Events
        public event EventHandler TextChanged;

        public RxTextBox()
        {
            InitializeComponent();
        }
        
        public virtual string Caption 
        {
            get
            {
                return this.labTitle.Text;
            }
            set
            {
                this.labTitle.Text = value;
            }
        }

        /// <summary>
        /// Overrides Text so that reading and writing both go to the inner box rather than to the
        /// UserControl's own text.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.guiTextBox.Text;
            }
            set
            {
                this.guiTextBox.Text = value;
            }
        }
        
        /// <summary>
        /// Declared without override, this hides Control.Enabled: it disables only the text box and
        /// leaves the title active, and code holding the control as a Control reaches the base
        /// property instead.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.guiTextBox.Enabled;
            }
            set
            {
                this.guiTextBox.Enabled = value;
            }
        }

        public Color TextBackColor
        {
            get
            {
                return this.guiTextBox.BackColor;
            }
            set
            {
                this.guiTextBox.BackColor = value;
            }
        }

        public Color TextForeColor
        {
            get
            {
                return this.guiTextBox.ForeColor;
            }
            set
            {
                this.guiTextBox.ForeColor = value;
            }
        }

        public ToolTipIcon ToolTipIcon
        {
            get
            {
                return this.toolTip.ToolTipIcon;
            }
            set
            {
                this.toolTip.ToolTipIcon = value;
            }
        }

        public int ToolTipDelay
        {
            get
            {
                return this.toolTip.AutoPopDelay;
            }
            set
            {
                this.toolTip.AutoPopDelay = value;
            }
        }

        public string ToolTipTitle
        {
            get
            {
                return this.toolTip.ToolTipTitle;
            }
            set
            {
                this.toolTip.ToolTipTitle = value;
            }
        }

        public string ToolTip
        {
            get
            {
                // Reads only the text box's tip; the setter puts the same text on the title.
                return toolTip.GetToolTip(this.guiTextBox);
            }
            set
            {
                this.toolTip.SetToolTip(this.guiTextBox, value);
                this.toolTip.SetToolTip(this.labTitle, value);
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.labTitle = new Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.guiTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.FlatStyle = FlatStyle.Flat;
            this.label1.Location = new Point(237, 1);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(2, 37);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Location = new Point(1, 37);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(238, 2);
            this.label2.TabIndex = 7;
            this.label2.Text = "label2";
            // 
            // labTitle
            // 
            this.labTitle.Location = new Point(4, 6);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new Size(80, 23);
            this.labTitle.TabIndex = 9;
            this.labTitle.Text = "Title";
            this.labTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // guiTextBox
            // 
            this.guiTextBox.Location = new Point(90, 8);
            this.guiTextBox.Name = "guiTextBox";
            this.guiTextBox.Size = new Size(144, 22);
            this.guiTextBox.TabIndex = 10;
            this.guiTextBox.TextChanged += new EventHandler(this.guiTextBox_TextChanged);
            // 
            // RxTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.guiTextBox);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "RxTextBox";
            this.Size = new Size(240, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The TextChanged event declared here hides Control.TextChanged, so only subscribers that
        /// reach it through an RxTextBox reference receive these calls, and the sender they see is
        /// the inner TextBox rather than this control.
        /// </summary>
        private void guiTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.TextChanged != null)
            {
                this.TextChanged(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds toolTip; the base class disposes the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
