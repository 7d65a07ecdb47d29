/*
 * Keeps an integer value on a grid that starts at MinVal and moves in StepSize steps up to MaxVal.
 * The track bar's positions are grid indexes, not values. SetValue is the one path that snaps a
 * value, moves the track bar and refreshes the label. Limit and step changes re-snap the value
 * silently. Value, ValueDecimal, Step and user moves raise ValueChanged only when the value really
 * changes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// A labelled track bar for a level or a time: the label shows TextString, the value divided
    /// by DivideShownResult and ValueString. The value stays within MinVal..MaxVal and moves in
    /// steps of StepSize counted from MinVal. ValueDecimal is the value divided by DivideValue.
    /// </summary>
    public class dBlevelTrackbar : UserControl
    {
        private readonly Label _label;
        private readonly TrackBar _trackBar;
        private int _minVal;
        private int _maxVal = 100;
        private int _stepSize = 1;
        private int _value;
        private int _divideValue = 1;
        private int _divideShownResult = 1;
        private string _textString = "";
        private string _valueString = "";
        private bool _updating;

        public event EventHandler ValueChanged;

        public dBlevelTrackbar()
        {
            _label = new Label();
            _label.Dock = DockStyle.Top;
            _label.AutoSize = false;
            _label.Height = 20;
            _label.TextAlign = ContentAlignment.MiddleLeft;

            _trackBar = new TrackBar();
            _trackBar.Dock = DockStyle.Fill;
            _trackBar.TickStyle = TickStyle.BottomRight;
            _trackBar.ValueChanged += TrackBar_ValueChanged;

            Controls.Add(_trackBar);
            // Added last, the label is docked first, so it takes the top strip before the track
            // bar fills the rest.
            Controls.Add(_label);
            UpdateTrackBar();
            UpdateLabel();
        }

        public int MinVal
        {
            get { return _minVal; }
            // Raising MinVal above MaxVal pulls MaxVal up with it. The value is then re-snapped
            // without raising ValueChanged, so a value of 5 becomes 20 when MinVal is set to 20.
            set { _minVal = value; if (_maxVal < _minVal) _maxVal = _minVal; UpdateTrackBar(); SetValue(_value, false); }
        }

        public int MaxVal
        {
            get { return _maxVal; }
            set { _maxVal = value; if (_minVal > _maxVal) _minVal = _maxVal; UpdateTrackBar(); SetValue(_value, false); }
        }

        public int StepSize
        {
            get { return _stepSize; }
            // A step of zero or less becomes 1, which keeps the divisions in Snap and
            // UpdateTrackBar valid.
            set { _stepSize = value > 0 ? value : 1; UpdateTrackBar(); SetValue(_value, false); }
        }

        public int DivideValue
        {
            get { return _divideValue; }
            set { _divideValue = value != 0 ? value : 1; }
        }

        public int DivideShownResult
        {
            get { return _divideShownResult; }
            set { _divideShownResult = value != 0 ? value : 1; UpdateLabel(); }
        }

        public string TextString
        {
            get { return _textString; }
            set { _textString = value ?? ""; UpdateLabel(); }
        }

        public string ValueString
        {
            get { return _valueString; }
            set { _valueString = value ?? ""; UpdateLabel(); }
        }

        public int Value
        {
            get { return _value; }
            set { SetValue(value, true); }
        }

        public double ValueDecimal
        {
            get { return (double)_value / _divideValue; }
            // Math.Round rounds halves to even: with DivideValue 10, setting 2.25 gives 22 before
            // snapping.
            set { SetValue((int)Math.Round(value * _divideValue), true); }
        }

        /// <summary>Moves the value one step up (positive count) or down, within the limits.</summary>
        public void Step(int count)
        {
            SetValue(_value + count * _stepSize, true);
        }

        private int Snap(int value)
        {
            if (value < _minVal) value = _minVal;
            if (value > _maxVal) value = _maxVal;
            int steps = (int)Math.Round((double)(value - _minVal) / _stepSize, MidpointRounding.AwayFromZero);
            int snapped = _minVal + steps * _stepSize;
            // Rounding up can pass MaxVal when MaxVal is off the grid. With MinVal 0, MaxVal 10
            // and StepSize 4, a value of 10 gives 2.5 steps, rounded to 3, which is 12, so it is
            // reduced to 8.
            if (snapped > _maxVal) snapped -= _stepSize;
            return snapped;
        }

        private void SetValue(int value, bool raise)
        {
            int snapped = Snap(value);
            bool changed = snapped != _value;
            _value = snapped;
            // Setting _trackBar.Value raises its ValueChanged at once. The flag stops
            // TrackBar_ValueChanged from calling SetValue again.
            _updating = true;
            try
            {
                int pos = (_value - _minVal) / _stepSize;
                if (pos >= _trackBar.Minimum && pos <= _trackBar.Maximum)
                    _trackBar.Value = pos;
            }
            finally
            {
                _updating = false;
            }
            UpdateLabel();
            if (changed && raise)
                ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateTrackBar()
        {
            if (_trackBar == null)
                return;
            _updating = true;
            try
            {
                // One track bar position per step, rounded down: MinVal -10, MaxVal 120 and
                // StepSize 5 give positions 0 to 26.
                int positions = Math.Max(0, (_maxVal - _minVal) / _stepSize);
                _trackBar.Minimum = 0;
                _trackBar.Maximum = positions;
                _trackBar.SmallChange = 1;
                _trackBar.LargeChange = 1;
                _trackBar.TickFrequency = 1;
            }
            finally
            {
                _updating = false;
            }
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (_updating)
                return;
            // Turns a track bar position back into a value: position 3 with MinVal -10 and
            // StepSize 5 gives 5.
            SetValue(_minVal + _trackBar.Value * _stepSize, true);
        }

        private void UpdateLabel()
        {
            if (_label == null)
                return;
            double shown = (double)_value / _divideShownResult;
            // ValueString is appended without a space, so TextString "Level", value 45 and
            // ValueString " dB" give "Level 45 dB". The number uses the current culture's decimal
            // separator.
            _label.Text = _textString + " " + shown.ToString(CultureInfo.CurrentCulture) + _valueString;
        }

        /// <summary>The text the label shows.</summary>
        public string DisplayText
        {
            get { return _label.Text; }
        }
    }
}
