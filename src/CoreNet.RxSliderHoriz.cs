/*
 * Presents a double between Min and Max as a horizontal scroll bar with a title, an optional icon
 * and a clickable value label. RxSliderHoriz owns a ValueRange that clamps the value and maps it
 * linearly to and from integer scroll positions 0..Maximum, where Maximum is the step count set by
 * Step or SetValueRange. Moving the thumb runs hscrlValue_ValueChanged, which reads the value back
 * from the position, reformats the label through the ValueToString delegate and raises
 * ValueChanged, either at once or, while the thumb is dragged, through a restartable timer. Code
 * that writes the value pushes it into the scroll bar, which can re-enter that handler and snap
 * the value to the step grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RxNET.GUI
{
    /// <summary>
    /// Turns the slider's scaled value into the text of its value label.
    /// </summary>
    /// <seealso cref="RxSliderHoriz"/>
    public delegate string ValueToStringHandler(double dValue);

    /// <summary>
    /// Slider with an icon in a horizontal configuration.
    /// </summary>
    /// <seealso cref="RxSliderHoriz"/>
    public class RxSliderHoriz : UserControl
    {
        // Variables
        private string m_xUnit;
        private string m_xFormat;
        /// <summary>
        /// Multiplies the stored value before it is formatted: with a scale of 100, a value of 0.5
        /// is shown as 50, and 1.0 leaves it unchanged.
        /// </summary>
        private double m_dValueStringScale;
        /// <summary>
        /// Milliseconds that ValueChanged waits after the last drag movement; 0 raises it on every
        /// movement.
        /// </summary>
        private uint   m_iValueChangedEventDelay;
        /// <summary>
        /// Target of a click on the value label: the first value assigned through Value, or the
        /// value given to SetValueRange.
        /// </summary>
        protected double m_dInitValue;
        /// <summary>
        /// Only the step size as last given; the scroll bar's Maximum carries the step count
        /// actually in use.
        /// </summary>
        protected double m_dSteps;
        /// <summary>
        /// Set until Value is first assigned; SetValueRange does not clear it, so a later first
        /// Value assignment still overwrites m_dInitValue.
        /// </summary>
        protected bool   m_bFirst;
        protected bool   m_bShowIcon;
        /// <summary>
        /// Holds the clamped value with its Min and Max; every conversion between value and thumb
        /// position goes through it.
        /// </summary>
        protected ValueRange m_xValue;

        // Controls
        private HScrollBar hscrlValue;
        private Label labTitle;
        private ToolTip toolTip;
        private Label labVal;
        private PictureBox pbIcon;
        /// <summary>
        /// label1 and label2 are 2-pixel sunken strips along the right and bottom edges; ShowBorder
        /// toggles both.
        /// </summary>
        private Label label1;
        private Label label2;
        /// <summary>
        /// One-shot timer that delays ValueChanged during a drag; its Tick handler stops it.
        /// </summary>
        private Timer timer1;
        private IContainer components;

        // Events
        public event EventHandler ValueChanged;
        
        public RxSliderHoriz()
        {
            InitializeComponent();

            // At 80 ms, ValueChanged during a drag is raised only once the thumb has rested that
            // long.
            this.ValueChangedEventDelay = 80;

            // Assign custom event handler
            this.ValueToString += OnValueToString;

            // Generate value object
            this.m_xValue = new ValueRange(0, 0, 1);

            // Value handler
            this.hscrlValue.ValueChanged += hscrlValue_ValueChanged;
            this.hscrlValue.MouseCaptureChanged += hscrlValue_MouseCaptureChanged;
            // A range of 0..1 with value 0 puts the thumb at position 0 of the scroll bar's
            // default range.
            this.m_xValue.UpdateScrollBar(this.hscrlValue);

            // Default values
            this.Unit           = "";
            // Each of Unit, Format and ValueStringScale refreshes the label, so the text that
            // remains comes from the last of them, with format F2 and scale 1.0.
            this.Format         = "F2";
            this.m_dInitValue   = 0.0;
            this.ValueStringScale = 1.0;
            this.m_dSteps       = 0.1;
            this.m_bFirst       = true;
            // Also lays out the title and scroll bar in the icon-less arrangement.
            this.ShowIcon       = false;
        }

        public string Unit
        {
            get
            {
                return this.m_xUnit;
            }
            set
            {
                this.m_xUnit = value;
                this.UpdateValueText();
            }
        }

        public string Format
        {
            get
            {
                return this.m_xFormat;
            }
            set
            {
                this.m_xFormat = value;
                this.UpdateValueText();
            }
        }

        public double ValueStringScale
        {
            get
            {
                return this.m_dValueStringScale;
            }
            set
            {
                this.m_dValueStringScale = value;
                this.UpdateValueText();
            }
        }

        public bool ShowBorder
        {
            get
            {
                // Reports only label1; the setter keeps both strips in step.
                return this.label1.Visible;
            }
            set
            {
                this.label1.Visible = value;
                this.label2.Visible = value;
            }
        }

        public string Title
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

        public PictureBoxSizeMode SizeMode
        {
            get
            {
                return this.pbIcon.SizeMode;
            }
            set
            {
                this.pbIcon.SizeMode = value;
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
                toolTip.ToolTipIcon = value;
            }
        }

        public int ToolTipDelay
        {
            get
            {
                // AutoPopDelay is how many milliseconds a tip stays visible.
                return this.toolTip.AutoPopDelay;
            }
            set
            {
                toolTip.AutoPopDelay = value;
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

        public string ToolTipSlider
        {
            get
            {
                // Reads only the slider's tip; the setter puts the same text on the title.
                return toolTip.GetToolTip(this.hscrlValue);
            }
            set
            {
                this.toolTip.SetToolTip(this.hscrlValue, value);
                this.toolTip.SetToolTip(this.labTitle, value);
            }
        }

        public string ToolTipValue
        {
            get
            {
                return toolTip.GetToolTip(this.labVal);
            }
            set
            {
                this.toolTip.SetToolTip(this.labVal, value);
            }
        }

        public double Value 
        {
            get
            {
                return this.m_xValue.Value;
            }
            set
            {
                // Records the first assigned value as the reset target for a click on the value
                // label.
                if (this.m_bFirst)
                {
                    this.m_dInitValue = value;
                    this.m_bFirst = false;
                }

                this.m_xValue.Value = value;
                // If the thumb moves, the scroll bar's handler reads the value back from the
                // position and snaps it to the grid: with Min 0, Max 10 and Maximum 100, 3.14 maps
                // to position 31 and comes back as 3.1, and ValueChanged is raised at once because
                // no drag holds the capture.
                this.m_xValue.UpdateScrollBar(this.hscrlValue);

                // The scroll bar raises no ValueChanged when its position stays, so the label is
                // refreshed here too.
                this.UpdateValueText();
            }
        }

        public double Min 
        {
            get
            {
                return this.m_xValue.Min;
            }
            set
            { 
                this.m_xValue.Min = value;   
                this.m_xValue.Value = Math.Max(value, this.m_xValue.Value);

                // With Max equal to Min the mapping would divide by zero, so the thumb stays where
                // it is until the range is non-empty.
                if (this.m_xValue.Max != this.m_xValue.Min)
                {
                    this.m_xValue.UpdateScrollBar(this.hscrlValue);
                }
            }
        }

        public double Max 
        {
            get
            {
                return this.m_xValue.Max;
            }
            set
            {
                this.m_xValue.Max = value;   
                // The value is lowered to a new Max that falls below it, and the check below skips
                // an empty range as in Min.
                this.m_xValue.Value = Math.Min(value, this.m_xValue.Value);

                if (this.m_xValue.Max != this.m_xValue.Min)
                {
                    this.m_xValue.UpdateScrollBar(this.hscrlValue);
                }
            }
            
        }

        public double Step 
        {
            get
            {
                return this.m_dSteps;
            }
            set
            {
                this.m_dSteps = value;
                int iSteps;
                // Truncates the range divided by the step: with Min 0 and Max 5, a step of 0.5
                // gives 10 positions, a step of 2 gives 2 (from 2.5), and a step of 4 gives 1,
                // raised to 2, so each position is then worth 2.5.
                iSteps = (int)((m_xValue.Max - m_xValue.Min) / value);

                if (iSteps < 2)
                {
                    iSteps = 2;
                }

                // LargeChange 1 lets the thumb reach Maximum, since a scroll bar's reachable top
                // is Maximum minus LargeChange plus one. Unlike SetValueRange, this clamps the
                // count to at least 2. A smaller Maximum clamps the thumb; the handler is detached
                // meanwhile so that the clamped position does not replace the value.
                this.hscrlValue.SmallChange = 1;
                this.hscrlValue.LargeChange = 1;
                this.hscrlValue.ValueChanged -= hscrlValue_ValueChanged;
                this.hscrlValue.Maximum = iSteps;
                this.hscrlValue.ValueChanged += hscrlValue_ValueChanged;

                // Places the thumb for the new step count; if it moves, the handler snaps the
                // value to the new grid.
                this.m_xValue.UpdateScrollBar(this.hscrlValue);
            }
        }

        public Image Icon
        {
            get
            {
                return this.pbIcon.Image;
            }
            set
            {
                this.pbIcon.Image = value;
                // Assigning null also hides the icon area and widens the slider.
                this.ShowIcon = value != null;
            }
        }

        public bool ShowIcon
        {
            get
            {
                return this.m_bShowIcon;
            }
            set
            {
                // Both layouts end the scroll bar at x 196 (5 + 191 or 46 + 150), just left of the
                // value label at 199.
                this.m_bShowIcon = value;
                if (!value)
                {
                    this.pbIcon.Visible = false;
                    this.hscrlValue.Location = new Point(5,19);
                    this.labTitle.Location = new Point(5,3);
                    this.hscrlValue.Width = 191;
                }
                else
                {
                    this.pbIcon.Visible = true;
                    this.hscrlValue.Location = new Point(46,19);
                    this.labTitle.Location = new Point(46,3);
                    this.hscrlValue.Width = 150;
                }
            }
        }

        public uint ValueChangedEventDelay
        {
            get
            {
                return this.m_iValueChangedEventDelay;
            }
            set
            {
                // Read on every thumb movement, so a change takes effect on the next one.
                this.m_iValueChangedEventDelay = value;
            }
        }

        public void SetValueRange(double dValue, double dMin, double dMax, double dStep)
        {
            int iSteps;

            // Min and Max are set before Value so that the value is clamped against the new range.
            m_xValue.Min = dMin;
            m_xValue.Max = dMax;
            m_xValue.Value = dValue;
            // The unclamped dValue becomes the reset target; the click reset clamps it again.
            this.m_dInitValue = dValue;
            this.m_dSteps = dStep;
            // With Min 0 and Max 1, a step of 0.25 gives 4 positions; unlike Step, the floor here
            // is 1, so a step of 3 leaves two positions, 0 and 1.
            iSteps = (int)((dMax - dMin) / dStep);

            if (iSteps < 1)
            {
                iSteps = 1;
            }

            // As in Step, the handler is detached while a smaller Maximum clamps the thumb.
            this.hscrlValue.SmallChange = 1;
            this.hscrlValue.LargeChange = 1;
            this.hscrlValue.ValueChanged -= hscrlValue_ValueChanged;
            this.hscrlValue.Maximum = iSteps;
            this.hscrlValue.ValueChanged += hscrlValue_ValueChanged;

            m_xValue.Value = dValue;
            // If the thumb moves, the handler snaps the value and raises ValueChanged before the
            // label refresh below.
            m_xValue.UpdateScrollBar(this.hscrlValue);

            // Update value text
            UpdateValueText();
        }

        public void SetValueRange(double dValue, double dMin, double dMax)
        {
            // Keeps the scroll bar's current Maximum, so the step count from an earlier Step or
            // SetValueRange maps the new range; the label is refreshed only if the thumb moves and
            // the handler runs.
            m_xValue.Min = dMin;
            m_xValue.Max = dMax;
            m_xValue.Value = dValue;
            this.m_dInitValue = dValue;

            this.m_xValue.UpdateScrollBar(this.hscrlValue);
        }

        public void SetValueToStringHandler(ValueToStringHandler xHandler)
        {
            // Replaces the default formatter; calling this twice leaves both handlers attached,
            // and the label shows the result of the one added last.
            this.ValueToString -= OnValueToString;
            ValueToString += xHandler;

            // Update value text
            UpdateValueText();
        }

        public void RemoveValueToStringHandler(ValueToStringHandler xHandler)
        {
            // Re-adds OnValueToString at the end of the invocation list, so its text is what the
            // label shows even when other custom handlers remain.
            this.ValueToString -= xHandler;
            ValueToString += OnValueToString;

            // Update value text
            UpdateValueText();
        }

        public void UpdateValueText()
        {
            // Copied to a local so that the null check and the call use the same delegate.
            // Handlers receive the value times ValueStringScale, and with no handler the label
            // text is set to null.
            ValueToStringHandler xHandler = this.ValueToString;
            this.labVal.Text = xHandler != null ? xHandler(m_xValue.Value * this.ValueStringScale) : null;
        }
        
        // custom event handler
        protected event ValueToStringHandler ValueToString;

        protected string OnValueToString(double dValue)
        {
            // Builds a composite format from Format and Unit: "F2" and "mm" give "{0:F2}mm", so
            // 3.14159 is shown as "3.14mm". It formats the stored value times the scale, the same
            // number UpdateValueText passes in dValue.
            string sText = String.Format("{{0:{0}}}{1}", Format,Unit);
            return String.Format(sText, m_xValue.Value * this.ValueStringScale);
        }

        protected void hscrlValue_ValueChanged(object sender, EventArgs e)
        {
            // Converts the position to a value first, so the label and the listeners see the value
            // that matches the thumb.
            this.m_xValue.UpdateValue(this.hscrlValue);
            this.UpdateValueText();

            // The scroll bar holds the mouse capture while its thumb is dragged; each movement
            // then restarts the timer, so ValueChanged is raised once, ValueChangedEventDelay ms
            // after the last movement. Moves made without the capture, such as those caused by
            // code, and a delay of 0 raise it at once.
            if (this.ValueChangedEventDelay != 0 && this.hscrlValue.Capture)
            {
                this.timer1.Stop();
                this.timer1.Interval = (int)this.ValueChangedEventDelay;
                this.timer1.Start();
            }
            else
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, new System.EventArgs());
                }
            }
        }

        protected void hscrlValue_MouseCaptureChanged(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.hscrlValue = new HScrollBar();
            this.labTitle = new Label();
            this.toolTip = new ToolTip(this.components);
            this.labVal = new Label();
            this.pbIcon = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // hscrlValue
            // 
            this.hscrlValue.Location = new Point(46, 19);
            this.hscrlValue.Name = "hscrlValue";
            this.hscrlValue.Size = new Size(150, 14);
            this.hscrlValue.TabIndex = 0;
            // 
            // labTitle
            // 
            this.labTitle.Location = new Point(46, 3);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new Size(187, 16);
            this.labTitle.TabIndex = 2;
            this.labTitle.Text = "Name";
            this.labTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labVal
            // 
            this.labVal.AutoSize = true;
            this.labVal.Location = new Point(199, 20);
            this.labVal.Name = "labVal";
            this.labVal.Size = new Size(13, 13);
            this.labVal.TabIndex = 3;
            this.labVal.Text = "1";
            this.labVal.Click += new EventHandler(this.labVal_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new Point(6, 3);
            this.pbIcon.Margin = new Padding(3, 4, 3, 4);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(32, 32);
            this.pbIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbIcon.TabIndex = 4;
            this.pbIcon.TabStop = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.FlatStyle = FlatStyle.Flat;
            this.label1.Location = new Point(237, 1);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(2, 37);
            this.label1.TabIndex = 7;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Location = new Point(1, 37);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(238, 2);
            this.label2.TabIndex = 8;
            this.label2.Text = "label2";
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // RxSliderHoriz
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.labVal);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.hscrlValue);
            this.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "RxSliderHoriz";
            this.Padding = new Padding(2, 0, 2, 0);
            this.Size = new Size(240, 40);
            this.Load += new EventHandler(this.RxSliderHoriz_Load);
            ((ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void labVal_Click(object sender, EventArgs e)
        {
            // Resets to the reset target; here only the scroll bar's handler refreshes the label
            // and raises ValueChanged, and it runs only when the thumb position changes.
            this.m_xValue.Value = m_dInitValue;
            this.m_xValue.UpdateScrollBar(this.hscrlValue);
        }

        private void RxSliderHoriz_Load(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the event is raised once per pause rather than on every interval.
            this.timer1.Stop();
            if (ValueChanged != null)
            {
                ValueChanged(this, new System.EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds toolTip and timer1; the base class disposes the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Value class used by the RxSliderHoriz
    /// </summary>
    /// <seealso cref="RxSliderHoriz"/>
    public class ValueRange
    {
        /// <summary>
        /// Plain fields: assigning them leaves m_Value untouched until Value is set again, which is
        /// why RxSliderHoriz reassigns Value after changing them.
        /// </summary>
        public double Min;
        public double Max;
        private double m_Value;

        public ValueRange(double _Value, double _Min, double _Max)
        {
            // Min and Max are assigned first so that the initial value is clamped against them.
            this.Min = _Min;
            this.Max = _Max;
            this.Value = _Value;
        }

        public void UpdateValue(HScrollBar srlBar)
        {
            double dFactor;

            // Position to fraction and then to value: with Minimum 0 and Maximum 10, position 3
            // gives 0.3, and with Min 0 and Max 5 the value becomes 1.5, which the setter then
            // clamps.
            dFactor = Convert.ToDouble(srlBar.Value - srlBar.Minimum) / Convert.ToDouble(srlBar.Maximum - srlBar.Minimum);
            this.Value = (Max - Min) * dFactor + Min;
        }

        public void UpdateScrollBar(HScrollBar srlBar)
        {
            double dFactor;
            dFactor = m_Value;
            dFactor -= Min;
            // Fraction of the range: value 1.25 in 0..5 gives 0.25.
            dFactor /= Max - Min;

            // Convert.ToInt32 rounds halves to even, so 0.25 of a 10-position bar gives 2.5 and
            // lands on 2. Assigning Value raises the scroll bar's ValueChanged when the position
            // differs, which runs RxSliderHoriz's handler.
            srlBar.Value = Convert.ToInt32((Convert.ToDouble(srlBar.Maximum - srlBar.Minimum) * dFactor)) + srlBar.Minimum;
        }

        public double Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Out-of-range input is replaced by the nearer bound; NaN matches neither
                // comparison and is stored as given.
                if (value < Min)
                {
                    m_Value = Min;
                }
                else if (value > Max)
                {
                    m_Value = Max;
                }
                else 
                {
                    m_Value = value;
                }
            }
        }
    }
} // namespace RxNET.GUI
