/*
 * Tests RxSliderHoriz through its inner scroll bar and value label. The tests cover how Value,
 * Min, Max and Step map onto scroll positions, and how the label text is built from Format, Unit,
 * ValueStringScale or a custom handler. They also cover when ValueChanged fires, the reset on a
 * label click, and the icon and border layout. The last two tests use ValueRange on its own to
 * check clamping and conversion to and from a scroll bar position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RxNET.GUI.Tests
{
    public class RxSliderHorizTests : FormTest
    {
        private readonly RxSliderHoriz m_xSlider;
        private readonly HScrollBar m_xScrollBar;
        private readonly Label m_xValueLabel;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh slider on a
        /// shown form.
        /// </summary>
        public RxSliderHorizTests()
        {
            this.m_xSlider = this.Put(new RxSliderHoriz());
            this.m_xScrollBar = Child<HScrollBar>(this.m_xSlider, "hscrlValue");
            this.m_xValueLabel = Child<Label>(this.m_xSlider, "labVal");
        }

        [Fact]
        public void ShowsValueOnRangeThroughFormatUnitAndScale()
        {
            // The value 0.15 scaled by 10 gives 1.5, which the F1 format and the "mm" unit turn
            // into "1.5mm".
            this.m_xSlider.Format = "F1";
            this.m_xSlider.Unit = "mm";
            this.m_xSlider.ValueStringScale = 10;
            this.m_xSlider.SetValueRange(0.15, 0, 1, 0.05);
            Assert.Equal("1.5mm", this.m_xValueLabel.Text);

            this.m_xSlider.Value = 0.5;
            // 0.5 × 10 = 5, which shows as "5.0mm".
            Assert.Equal("5.0mm", this.m_xValueLabel.Text);

            // Designer code sets ValueStringScale after Value; the label follows each of the three.
            this.m_xSlider.ValueStringScale = 100;
            this.m_xSlider.Format = "F0";
            this.m_xSlider.Unit = "%";
            // 0.5 × 100 with F0 and "%" gives "50%".
            Assert.Equal("50%", this.m_xValueLabel.Text);

            // A coarser Step shortens the scroll bar below the thumb's position; the value stays.
            this.m_xSlider.Step = 0.5;
            // The third argument compares to nine decimal places, so tiny floating-point error
            // from step arithmetic still passes.
            Assert.Equal(0.5, this.m_xSlider.Value, 9);
            Assert.Equal("50%", this.m_xValueLabel.Text);
        }

        [Fact]
        public void SliderMovesValueOnStepGridAndRaisesValueChanged()
        {
            int iRaised = 0;
            this.m_xSlider.SetValueRange(0, 0, 1, 0.1);
            this.m_xSlider.ValueChanged += (oSender, xArgs) => iRaised++;

            // One Down key moves one step of 0.1, and with no format set the label shows two
            // decimals.
            Raise(this.m_xScrollBar, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(0.1, this.m_xSlider.Value, 9);
            Assert.Equal("0.10", this.m_xValueLabel.Text);
            Assert.Equal(1, iRaised);

            // While dragging, only the resting thumb raises ValueChanged, once.
            this.m_xScrollBar.Capture = true;
            // While the scroll bar has capture, position 7 on the 0.1 grid updates the label to
            // 0.70 at once but holds back ValueChanged.
            this.m_xScrollBar.Value = 5;
            this.m_xScrollBar.Value = 7;
            Assert.Equal("0.70", this.m_xValueLabel.Text);
            Assert.Equal(1, iRaised);
            // Pumping messages for four times the delay lets the pending ValueChanged be
            // dispatched; without this loop the count would stay at 1.
            Pump((int)this.m_xSlider.ValueChangedEventDelay * 4);
            Assert.Equal(2, iRaised);
            Assert.Equal(0.7, this.m_xSlider.Value, 9);

            // A coarser step that shortens the bar below the thumb raises ValueChanged once, not
            // first for the thumb clamped to the new end.
            this.m_xScrollBar.Capture = false;
            this.m_xSlider.SetValueRange(0.5, 0, 1, 0.5);
            // The count goes from 2 to 3, so the whole SetValueRange call raises a single event.
            Assert.Equal(3, iRaised);
        }

        [Fact]
        public void ValueToStringHandlerReplacesLabelTextUntilRemoved()
        {
            ValueToStringHandler xHandler = dValue => "<" + dValue + ">";
            this.m_xSlider.SetValueRange(0.5, 0, 1, 0.1);

            this.m_xSlider.SetValueToStringHandler(xHandler);
            Assert.Equal("<0.5>", this.m_xValueLabel.Text);

            // Removing the same delegate instance brings back the default "0.50" text.
            this.m_xSlider.RemoveValueToStringHandler(xHandler);
            Assert.Equal("0.50", this.m_xValueLabel.Text);
        }

        [Fact]
        public void ClickOnValueLabelRestoresInitialValue()
        {
            this.m_xSlider.SetValueRange(0.3, 0, 1, 0.1);
            // This moves the thumb away from the 0.3 that the label click should restore.
            this.m_xScrollBar.Value = 8;

            Raise(this.m_xValueLabel, "OnClick", EventArgs.Empty);
            Assert.Equal(0.3, this.m_xSlider.Value, 9);
            Assert.Equal("0.30", this.m_xValueLabel.Text);
        }

        [Fact]
        public void OnlyFirstValueAssignmentIsTheResetTarget()
        {
            this.m_xSlider.Step = 0.1;
            // The first assignment, 0.4, becomes the reset target, and the later 0.9 does not
            // replace it.
            this.m_xSlider.Value = 0.4;
            this.m_xSlider.Value = 0.9;

            Raise(this.m_xValueLabel, "OnClick", EventArgs.Empty);
            Assert.Equal(0.4, this.m_xSlider.Value, 9);
        }

        [Fact]
        public void IconSwitchesLayoutAndBorderHides()
        {
            PictureBox xIconBox = Child<PictureBox>(this.m_xSlider, "pbIcon");

            this.m_xSlider.Icon = new Bitmap(16, 16);
            Assert.True(xIconBox.Visible);
            // With an icon the bar starts at x = 46 and is 150 wide; without one it starts at x =
            // 5 and is 191 wide, so both end at x = 196.
            Assert.Equal(new Rectangle(46, 19, 150, 14), this.m_xScrollBar.Bounds);

            this.m_xSlider.Icon = null;
            Assert.False(xIconBox.Visible);
            Assert.Equal(new Rectangle(5, 19, 191, 14), this.m_xScrollBar.Bounds);

            this.m_xSlider.Title = "Speed";
            this.m_xSlider.ShowBorder = false;
            Assert.Equal("Speed", Child<Label>(this.m_xSlider, "labTitle").Text);
            // Turning off ShowBorder hides the control named label2.
            Assert.False(Child<Label>(this.m_xSlider, "label2").Visible);
        }

        [Fact]
        public void ValueThatKeepsTheScrollPositionStillShowsInLabel()
        {
            this.m_xSlider.Max = 10;
            this.m_xSlider.Step = 1;
            // Setting 0 may leave the scroll position unchanged, yet the label must still be
            // written.
            this.m_xSlider.Value = 0;
            Assert.Equal("0.00", this.m_xValueLabel.Text);
        }

        [Fact]
        public void MinAndMaxKeepValueInside()
        {
            this.m_xSlider.SetValueRange(0.8, 0, 1, 0.1);
            // Lowering Max to 0.5 pulls the current 0.8 down to 0.5.
            this.m_xSlider.Max = 0.5;
            Assert.Equal(0.5, this.m_xSlider.Value, 9);

            this.m_xSlider.Min = 0.2;
            // A value below the new Min of 0.2 is raised to 0.2.
            this.m_xSlider.Value = 0;
            Assert.Equal(0.2, this.m_xSlider.Value, 9);
        }

        [Fact]
        public void ValueRangeClampsToMinAndMax()
        {
            // The constructor clamps 5 into the range [0, 1], which gives 1.
            ValueRange xRange = new ValueRange(5, 0, 1);
            Assert.Equal(1, xRange.Value);

            xRange.Value = -1;
            Assert.Equal(0, xRange.Value);

            xRange.Min = 2;
            // After Min is raised to 2, setting 0.5 clamps it up to 2.
            xRange.Value = 0.5;
            Assert.Equal(2, xRange.Value);
        }

        [Fact]
        public void ValueRangeMapsToAndFromScrollPosition()
        {
            // With LargeChange 1, positions 0 to 10 are reachable, one for each tenth of the
            // range.
            HScrollBar xBar = new HScrollBar { Maximum = 10, LargeChange = 1 };
            ValueRange xRange = new ValueRange(0.25, 0, 1);

            // Half to even: 2.5 goes to position 2.
            xRange.UpdateScrollBar(xBar);
            Assert.Equal(2, xBar.Value);

            xBar.Value = 3;
            // Reading back position 3 of 10 gives 0.3.
            xRange.UpdateValue(xBar);
            Assert.Equal(0.3, xRange.Value, 9);
        }
    }
}
