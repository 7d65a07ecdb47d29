using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The speech tab's view: the speech audiogram (SpeechGraphicsEngine) above its value table
    /// (SpeechTableEngine), both showing the session SA0. In dual view the audiogram is two
    /// charts side by side, one per ear (right ear first unless SwapLeftRight); in mono view one
    /// chart holds both ears. A rotated layout puts the dB axis upright (the German layout).
    /// </summary>
    public class MainSpeechGraphics : UserControl, IMultiLanguage
    {
        private const int MaxTableMode = 5;

        private readonly SpeechGraphicsEngine _chartLeft;
        private readonly SpeechGraphicsEngine _chartRight;
        private SpeechTableEngine _table;
        private AudioSession _sa0 = new AudioSession();
        private bool _dualMono = true;
        private bool _swapLeftRight;
        private bool _rotated;
        private bool _dualChannelSpeech;
        private bool _hooked;

        public MainSpeechGraphics()
        {
            SuspendLayout();
            _chartLeft = new SpeechGraphicsEngine();
            _chartLeft.MinimumSize = Size.Empty;
            _chartRight = new SpeechGraphicsEngine();
            _chartRight.MinimumSize = Size.Empty;
            _table = new SpeechTableEngine();
            Controls.Add(_chartLeft);
            Controls.Add(_chartRight);
            Controls.Add(_table);
            BackColor = Color.White;
            Name = "MainSpeechGraphics";
            Size = new Size(526, 400);
            ResumeLayout(false);
            ApplyCharts();
        }

        /// <summary>The speech session shown.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AudioSession SA0
        {
            get { return _sa0; }
            set
            {
                if (value == null)
                    return;
                bool hooked = _hooked;
                if (hooked)
                    HookOffAudioSessionEvent();
                _sa0 = value;
                _table.SA0 = value;
                _chartLeft.A0 = value;
                _chartRight.A0 = value;
                _table.LoadDataAndRefresh();
                if (hooked)
                    HookOnAudioSessionEvents();
            }
        }

        /// <summary>The value table under the audiogram.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SpeechTableEngine SpeechTableControl
        {
            get { return _table; }
            set
            {
                if (value == null || value == _table)
                    return;
                Controls.Remove(_table);
                _table = value;
                Controls.Add(_table);
                _table.SA0 = _sa0;
                _table.DualChannelSpeech = _dualChannelSpeech;
                _table.SwapLeftRight = _swapLeftRight;
                PerformLayout();
            }
        }

        /// <summary>Layout of the value table (0..5, see SpeechTableEngine); other values are brought into that range.</summary>
        public int TableMode
        {
            get { return _table.TableMode; }
            set
            {
                _table.TableMode = Math.Max(0, Math.Min(MaxTableMode, value));
                PerformLayout();
            }
        }

        /// <summary>True: one chart per ear; false: one chart for both.</summary>
        public bool Dual_Mono
        {
            get { return _dualMono; }
            set { _dualMono = value; ApplyCharts(); }
        }

        /// <summary>Shows the left ear on the left (by default the right ear is shown first, as seen facing the patient).</summary>
        public bool SwapLeftRight
        {
            get { return _swapLeftRight; }
            set { _swapLeftRight = value; _table.SwapLeftRight = value; PerformLayout(); Invalidate(true); }
        }

        /// <summary>True: the German layout (dB upright, score across).</summary>
        public bool Audiogram_Layout_Rotated
        {
            get { return _rotated; }
            set
            {
                _rotated = value;
                SpeechAudiogramLayoutEnum layout = value ? SpeechAudiogramLayoutEnum.German : SpeechAudiogramLayoutEnum.Standart;
                _chartLeft.SpeechAudiogramLayout = layout;
                _chartRight.SpeechAudiogramLayout = layout;
                Invalidate(true);
            }
        }

        /// <summary>Show the data of the second channel (dual-channel speech test).</summary>
        public bool DualChannelSpeech
        {
            get { return _dualChannelSpeech; }
            set
            {
                _dualChannelSpeech = value;
                _chartLeft.DualChannelSpeech = value;
                _chartRight.DualChannelSpeech = value;
                _table.DualChannelSpeech = value;
            }
        }

        public void HookOnAudioSessionEvents()
        {
            if (_hooked)
                return;
            _hooked = true;
            _chartLeft.Hook_On_AudioSession_Event();
            if (_dualMono)
                _chartRight.Hook_On_AudioSession_Event();
            _table.Hook_On_AudioSession_Event();
        }

        public void HookOffAudioSessionEvent()
        {
            if (!_hooked)
                return;
            _hooked = false;
            _chartLeft.Hook_Off_AudioSession_Event();
            _chartRight.Hook_Off_AudioSession_Event();
            _table.Hook_Off_AudioSession_Event();
        }

        public void SetLanguage()
        {
            _table.SetLanguage();
            Invalidate(true);
        }

        /// <summary>Reloads the table's values from SA0 and repaints everything.</summary>
        public override void Refresh()
        {
            _table.LoadDataAndRefresh();
            base.Refresh();
        }

        private void ApplyCharts()
        {
            bool hooked = _hooked;
            if (hooked)
                HookOffAudioSessionEvent();
            if (_dualMono)
            {
                _chartLeft.ShowLeft = true;
                _chartLeft.ShowRight = false;
                _chartLeft.ShowBinaural = true;
                _chartRight.ShowLeft = false;
                _chartRight.ShowRight = true;
                _chartRight.ShowBinaural = true;
                _chartRight.Visible = true;
            }
            else
            {
                _chartLeft.ShowLeft = true;
                _chartLeft.ShowRight = true;
                _chartLeft.ShowBinaural = true;
                _chartRight.Visible = false;
            }
            if (hooked)
                HookOnAudioSessionEvents();
            PerformLayout();
            Invalidate(true);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_table == null || _chartLeft == null)
                return;
            Rectangle area = ClientRectangle;
            int tableHeight = Math.Min(_table.Height, Math.Max(0, area.Height - 50));
            _table.SetBounds(area.Left, area.Bottom - tableHeight, area.Width, tableHeight);
            int chartHeight = Math.Max(0, area.Height - tableHeight);
            if (_dualMono)
            {
                int half = area.Width / 2;
                // Facing the patient, the right ear is on the left unless swapped.
                SpeechGraphicsEngine first = _swapLeftRight ? _chartLeft : _chartRight;
                SpeechGraphicsEngine second = _swapLeftRight ? _chartRight : _chartLeft;
                first.SetBounds(area.Left, area.Top, half, chartHeight);
                second.SetBounds(area.Left + half, area.Top, area.Width - half, chartHeight);
            }
            else
            {
                _chartLeft.SetBounds(area.Left, area.Top, area.Width, chartHeight);
            }
        }
    }
}
