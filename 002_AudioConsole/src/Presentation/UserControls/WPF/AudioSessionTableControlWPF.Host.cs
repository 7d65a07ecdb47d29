using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls.WPF
{
    /// <summary>
    /// What the WinForms host (AudioSessionTableControl) sets on the table.
    /// </summary>
    public partial class AudioSessionTableControlWPF
    {
        public bool WeberMode
        {
            get { return _weberMode; }
            set { _weberMode = value; }
        }

        public bool IsInTableTab
        {
            get { return _isInTableTab; }
            set { _isInTableTab = value; }
        }

        public bool DualTable
        {
            get { return _dualTable; }
            set { _dualTable = value; }
        }

        /// <summary>The session whose values the table shows; null is ignored.</summary>
        public void SetAudioSession(AudioSession session)
        {
            if (session != null)
                audiogram_obj = session;
        }

        /// <summary>Draws the table again at its current size.</summary>
        public void RefreshTable()
        {
            Canvas1.Children.Clear();
            Canvas2.Children.Clear();
            DrawFrame(Canvas1);
            DrawFrame(Canvas2);
        }
    }
}
