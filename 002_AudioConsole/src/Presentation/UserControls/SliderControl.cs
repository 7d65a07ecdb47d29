using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// A tone slider for touch use: the operator drags <see cref="SliderButton"/> up along the
    /// track; once it passes the upper half OnToneOn is raised, and when it is let go it springs
    /// back to the bottom and OnToneOff is raised.
    /// </summary>
    public class SliderControl : UserControl
    {
        private readonly Button _sliderButton;
        private bool _dragging;
        private int _grabOffset;
        private bool _toneOn;

        public event EventHandler OnToneOn;
        public event EventHandler OnToneOff;

        public SliderControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _sliderButton = new Button();
            _sliderButton.FlatStyle = FlatStyle.Flat;
            _sliderButton.BackColor = Color.LightGray;
            _sliderButton.Size = new Size(60, 30);
            _sliderButton.MouseDown += SliderButton_MouseDown;
            _sliderButton.MouseMove += SliderButton_MouseMove;
            _sliderButton.MouseUp += SliderButton_MouseUp;
            Controls.Add(_sliderButton);
            PlaceButtonAtRest();
        }

        public Button SliderButton
        {
            get { return _sliderButton; }
        }

        /// <summary>True while the slider holds the tone on.</summary>
        public bool ToneIsOn
        {
            get { return _toneOn; }
        }

        private int TrackTop { get { return 0; } }

        private int TrackBottom { get { return Math.Max(0, ClientSize.Height - _sliderButton.Height); } }

        private void PlaceButtonAtRest()
        {
            _sliderButton.Location = new Point((ClientSize.Width - _sliderButton.Width) / 2, TrackBottom);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (!_dragging)
                PlaceButtonAtRest();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = ClientSize.Width / 2;
            using (Pen track = new Pen(Color.Gray, 4))
                e.Graphics.DrawLine(track, x, _sliderButton.Height / 2, x, ClientSize.Height - _sliderButton.Height / 2);
        }

        private void SliderButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            _dragging = true;
            _grabOffset = e.Y;
        }

        private void SliderButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragging)
                return;
            int y = _sliderButton.Top + e.Y - _grabOffset;
            MoveTo(y);
        }

        private void SliderButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (!_dragging)
                return;
            _dragging = false;
            Release();
        }

        /// <summary>Moves the button to a track position (0 = top); passing the middle turns the tone on.</summary>
        public void MoveTo(int y)
        {
            y = Math.Max(TrackTop, Math.Min(TrackBottom, y));
            _sliderButton.Top = y;
            bool on = y <= TrackBottom / 2;
            if (on && !_toneOn)
            {
                _toneOn = true;
                OnToneOn?.Invoke(this, EventArgs.Empty);
            }
            else if (!on && _toneOn)
            {
                _toneOn = false;
                OnToneOff?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Lets go of the button: it returns to rest and the tone goes off.</summary>
        public void Release()
        {
            PlaceButtonAtRest();
            if (_toneOn)
            {
                _toneOn = false;
                OnToneOff?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
