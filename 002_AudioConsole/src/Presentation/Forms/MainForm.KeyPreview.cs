/*
 * Lets the main form open user manuals from menu items and turns configured keyboard keys into
 * interrupter presses on the audiometer control panels. While control keys are locked, the key
 * preview reads key-down and key-up messages before focused controls see them. It picks the
 * masking or tone panel by the instrument's USB200 control panel feature and the selected tab,
 * except on the speech tab.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using ATlib;

using AudioConsole.Presentation.UserControls;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using AudioConsole.Properties;

using System.Drawing.Printing;
#region for AT64 printer
#endregion
using Himsa.Noah.Modules;




namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : Form, IMultiLanguage, ICallbackHandler
    {

        private void manuals_Click(object sender, EventArgs e)
        {
            // In tablet mode the form stays on top, so it drops TopMost while the manual opens and
            // restores it afterwards.
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) TopMost = false;
            ToolStripItem item = sender as ToolStripItem;
            // The clicked item's text is the key into the manual lookup, and the found value is
            // handed to the shell to open.
            Process.Start(new ProcessStartInfo(SetupManager.GetInstance.GetUserManuals[item.ToString()].ToString()));
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) TopMost = true;
        }




        //2022.07.28 keyboard
        #region controlkeys

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Returning false leaves the message to normal key handling.
            if (!SessionManager.GetInstance.LockControlKeys) return false;

            // Maps action names such as "MaskingOnOff" to Keys member names stored as text.
            Hashtable key = UserSettingsManager.GetInstance.ControlKeys;

            if (GetInstance.RightControl.TabControl.SelectedTab == GetInstance.RightControl.TabSpeech)
            {
                return false;
            }

            // WParam of a key message holds the virtual key code, so the configured name is parsed
            // to Keys and compared as an int, e.g. "Space" gives 32.
            if ((int)m.WParam == (int)(Keys)Enum.Parse(typeof(Keys), key["MaskingOnOff"].ToString()))
            {
                if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                {
                    // 0x0100 is WM_KEYDOWN and 0x0101 is WM_KEYUP.
                    if (m.Msg == 0x0100) // keyDown
                    {
                        // A held key repeats WM_KEYDOWN; the one-shot flag lets only the first
                        // press reach the panel until key-up clears it.
                        if (!RightControl.PT200ControlPanel.KeyDown_Interrupter_2_OneShot)
                        {
                            RightControl.PT200ControlPanel.KeyDown_Interupter_2();
                            RightControl.PT200ControlPanel.KeyDown_Interrupter_2_OneShot = true;
                        }
                        // Returning true consumes the message so the focused control does not also
                        // act on it.
                        return true;
                    }
                    else if (m.Msg == 0x0101)//KeyUp
                    {
                        if (RightControl.PT200ControlPanel.KeyDown_Interrupter_2_OneShot)
                        {
                            RightControl.PT200ControlPanel.KeyUp_Interupter_2();
                            RightControl.PT200ControlPanel.KeyDown_Interrupter_2_OneShot = false;
                        }
                        return true;
                    }
                }
            }
            // A masking key without the USB200 control panel also falls through to this check.
            if ((int)m.WParam == (int)(Keys)Enum.Parse(typeof(Keys), key["ButtonTone"].ToString()))
            {
                if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                {
                    if (m.Msg == 0x0100) // keyDown
                    {
                        // Unlike masking, the tone key has no one-shot flag, so auto-repeated
                        // key-downs each call the panel again.
                        RightControl.PT200ControlPanel.KeyDown_Interupter_1();
                        return true;
                    }
                    else if (m.Msg == 0x0101)//KeyUp
                    {
                        RightControl.PT200ControlPanel.KeyUp_Interupter_1();
                        return true;
                    }
                    return false;
                }
                else if (RightControl.TabControl.SelectedTab != RightControl.TabWeber)
                {
                    // Without the USB200 panel, any tab but Weber goes to the pure tone panel.
                    if (m.Msg == 0x0100) // keyDown
                    {
                        RightControl.PureToneControlPanel.KeyDown_Interupter_1();
                        return true;
                    }
                    else if (m.Msg == 0x0101)//KeyUp
                    {
                        RightControl.PureToneControlPanel.KeyUp_Interupter_1();
                        return true;
                    }
                    return false;

                }
                else
                {
                    if (m.Msg == 0x0100) // keyDown
                    {
                        RightControl.WeberControlPanel.KeyDown_Interupter_1();
                        return true;
                    }
                    else if (m.Msg == 0x0101)//KeyUp
                    {
                        RightControl.WeberControlPanel.KeyUp_Interupter_1();
                        return true;
                    }
                    return false;
                }
            }
            // Keys that match no configured action pass on unhandled.
            return false;
        }

        #endregion

    }
}
