using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The QuickSIN result table is a WPF control in an ElementHost. Where WPF runs (Windows) it is
    /// created and fed here; elsewhere (Mono has no WPF) the QuickSIN tab's result side stays an
    /// empty panel. Only the NoInlining methods name WPF types, so RightControl loads without
    /// them (the pattern of AudioSessionTableControl). The same holds for the French calculations
    /// category (Cat_FR_Calculations, five WPF calculation panels in ElementHosts): without WPF
    /// its place on the categories tab stays an empty control.
    /// </summary>
    public partial class RightControl
    {
        private static readonly bool WpfAvailable =
            Environment.OSVersion.Platform == PlatformID.Win32NT &&
            Type.GetType("System.Windows.Forms.Integration.ElementHost, WindowsFormsIntegration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", false) != null;

        private void CreateQuickSINResultHost()
        {
            if (WpfAvailable)
                CreateWpfQuickSINResult();
            else
                qsResControlHost = new Panel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateWpfQuickSINResult()
        {
            WPF.QuickSINResultControlWPF result = new WPF.QuickSINResultControlWPF();
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            host.Child = result;
            qsResControlHost = host;
            quickSINResultControlWPF = result;
        }

        private void QuickSINResultSetAudioSession(ref AudioSession audSes)
        {
            if (quickSINResultControlWPF != null) WpfQuickSINResultSetAudioSession(ref audSes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WpfQuickSINResultSetAudioSession(ref AudioSession audSes)
        {
            ((WPF.QuickSINResultControlWPF)quickSINResultControlWPF).SetAudioSession(ref audSes);
        }

        private bool QuickSINResultHasSession
        {
            get { return quickSINResultControlWPF != null && WpfQuickSINResultHasSession(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WpfQuickSINResultHasSession()
        {
            return ((WPF.QuickSINResultControlWPF)quickSINResultControlWPF).SA0 != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private UserControl CreateWpfFRCalculations()
        {
            return new Cat_FR_Calculations();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsWpfFRCalculations()
        {
            return categoryControl is Cat_FR_Calculations;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshWpfFRCalculations()
        {
            ((Cat_FR_Calculations)categoryControl).RefreshControl();
        }
    }
}
