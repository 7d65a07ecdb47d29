using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using Xunit;

namespace AudioConsole.Screens.Tests
{
    [Collection("result screens")]
    public class SetupFormTests
    {
        private readonly ResultProgram _program;

        public SetupFormTests(ResultProgram program)
        {
            _program = program;
        }

        private static string Saved()
        {
            UserSettingsManager.GetInstance.SaveConfigFile();
            return File.ReadAllText(UserSettingsManager.GetInstance.SetupFile);
        }

        /// <summary>Opens a set-up form as the program does and presses its OK button.</summary>
        private static void OpenAndOk(Form form, string okButton)
        {
            form.Show();
            ResultProgram.Pump(() => false, 300);
            ((Button)form.GetType().GetField(okButton, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).PerformClick();
            ResultProgram.Pump(() => false, 300);
            if (!form.IsDisposed) form.Close();
        }

        /// <summary>Opening the audiometer set-up forms on the shipped settings and pressing OK changes nothing.</summary>
        [Fact]
        public void SetupFormsKeepUntouchedValues()
        {
            _program.Run(() =>
            {
                string before = Saved();
                UsbSetup usb = new UsbSetup();
                usb.InitSetupForm(Quadetor.Presentation.USBForm.GetInstance.UsbDeviceType);
                OpenAndOk(usb, "button1");
                Assert.Equal(before, Saved());
                UsbSetup200PTA usb200 = new UsbSetup200PTA();
                usb200.Init_gui();
                OpenAndOk(usb200, "button_ok");
                Assert.Equal(before, Saved());
            });
        }

        /// <summary>A manual test starts on the start-up ear set in UsbSetup, for each new audiogram.</summary>
        [Fact]
        public void ManualTestStartsOnTheSetUpEar()
        {
            _program.Run(() =>
            {
                SessionManager.GetInstance.CurrentPatient = _program.Patient;
                MainForm.GetInstance.LeftControl.SetPatientData(_program.Patient, true);
                foreach (int ear in new[] { 1, 0 })
                {
                    UserSettingsManager.GetInstance.ManualTest.StartTestEar = ear;
                    MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.AudioSession);
                    Assert.Equal(ear == 1 ? SignalOutput.AirConductorRight : SignalOutput.AirConductorLeft, SessionManager.GetInstance.A1.SignalOutputPureTone);
                }
            });
        }
    }
}
