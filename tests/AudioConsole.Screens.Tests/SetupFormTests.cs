using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using AudioConsole.Presentation.UserControls.Modules;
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

        /// <summary>Closes the message boxes that are open (the settings form's note that the test host has no report folders).</summary>
        private static void CloseMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().Name.Contains("MessageBox")) f.Close();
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

        /// <summary>A 1500 Hz masking-assistant value typed in UsbSetup or UsbSetup200PTA is kept by OK.</summary>
        [Fact]
        public void MaskingAssistant1500HzValueIsSaved()
        {
            _program.Run(() =>
            {
                MaskingAssistant ma = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant;
                int ear = ma.EarPhones1500, insert = ma.InsertPhones1500;
                try
                {
                    UsbSetup usb = new UsbSetup();
                    usb.InitSetupForm(Quadetor.Presentation.USBForm.GetInstance.UsbDeviceType);
                    TypeAndOk(usb, "txtEar1p5K", "55", "button1");
                    Assert.Equal(55, ma.EarPhones1500);
                    UsbSetup200PTA usb200 = new UsbSetup200PTA();
                    usb200.Init_gui();
                    TypeAndOk(usb200, "txtInsert1p5K", "45", "button_ok");
                    Assert.Equal(45, ma.InsertPhones1500);
                }
                finally
                {
                    ma.EarPhones1500 = ear;
                    ma.InsertPhones1500 = insert;
                    UserSettingsManager.GetInstance.UpdateManualTest();
                }
            });
        }

        private static void TypeAndOk(Form form, string box, string text, string okButton)
        {
            BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            form.Show();
            ResultProgram.Pump(() => false, 300);
            ((TextBox)form.GetType().GetField(box, all).GetValue(form)).Text = text;
            ((Button)form.GetType().GetField(okButton, all).GetValue(form)).PerformClick();
            ResultProgram.Pump(() => false, 300);
            if (!form.IsDisposed) form.Close();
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

        /// <summary>A symbol chosen on the settings form's symbols page is stored and read back after a restart.</summary>
        [Fact]
        public void ChosenSymbolIsSaved()
        {
            _program.Run(() =>
            {
                BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                // The settings form reads its report folders from Application.StartupPath, here the test
                // host's folder, which has none: the message box that says so is closed.
                Application.Idle += CloseMessageBoxes;
                PTASymbolControl page = (PTASymbolControl)typeof(SettingsForm).GetField("_PTASymbolControl", all).GetValue(SettingsForm.GetInstance);
                page.Initialize(new[] { "AC_", "_L_", "_HL" });
                SelectSymbolButton button = ((Panel)typeof(PTASymbolControl).GetField("pnlPTASymbols", all).GetValue(page)).Controls.OfType<SelectSymbolButton>().First();
                int chosen = button.SymbolId == 2 ? 3 : 2;
                typeof(PTASymbolControl).GetMethod("selectSymbolButton3_OnClick", all).Invoke(page, new object[] { button, EventArgs.Empty });
                Form selector = (Form)typeof(PTASymbolControl).GetField("Form_SymbolSelector", all).GetValue(page);
                selector.Controls[0].Controls.OfType<Button>().First(b => (int)b.Tag == chosen).PerformClick();
                // OK rebuilds the page from the stored set, saves it and writes the settings file.
                page.Initialize(new[] { "AC_", "_L_", "_HL" });
                page.Save();
                UserSettingsManager.GetInstance.SaveConfigFile();
                Application.Idle -= CloseMessageBoxes;
                // What the next start reads: the current set in the settings file.
                System.Xml.XmlDocument file = new System.Xml.XmlDocument();
                file.Load(UserSettingsManager.GetInstance.SetupFile);
                Assert.Equal(chosen.ToString(), file.SelectSingleNode("//SymbolSets/Set[@isCurrent='1']/" + button.Tag).InnerText);
            });
        }

        /// <summary>A report ticked for the automatic PDF (Settings > Advanced) is written by the settings form's OK.</summary>
        [Fact]
        public void AutomaticPdfReportIsSaved()
        {
            _program.Run(() =>
            {
                BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                // The settings form's message that the test host has no report folders is closed.
                Application.Idle += CloseMessageBoxes;
                SettingsForm form = SettingsForm.GetInstance;
                string shipped = SetupManager.GetInstance.SetupFilename;
                SetupManager.GetInstance.SetupFilename = Path.Combine(Path.GetTempPath(), "setup-" + Guid.NewGuid().ToString("N") + ".xml");
                CheckComboBoxTest.CheckedComboBox reports = (CheckComboBoxTest.CheckedComboBox)typeof(SettingsForm).GetField("chkCmbReports", all).GetValue(form);
                reports.Items.Clear();
                reports.Items.Add(new CheckComboBoxTest.CCBoxItem("01_Standard", 0));
                reports.SetItemChecked(0, true);
                // The test host's setup lists no interfaces; the form's texts need the interface list's prompt.
                ComboBox interfaces = (ComboBox)typeof(SettingsForm).GetField("cmbLoadedInterfaces", all).GetValue(form);
                if (interfaces.Items.Count == 0) interfaces.Items.Add("");
                // OK also stores the page's tab choices: they keep the tabs the screens fixture turned on.
                AudiogramLayout layout = UserSettingsManager.GetInstance.AudiogramLayout;
                foreach (var tab in new[] { Tuple.Create("cbShowWeberTab", layout.ShowWeberTab), Tuple.Create("cbShowCategoriesTab", layout.ShowCategoriesTab), Tuple.Create("cbShowExtendedTablesTab", layout.ShowExtendedTablesTab) })
                    ((CheckBox)typeof(SettingsForm).GetField(tab.Item1, all).GetValue(form)).Checked = tab.Item2;
                // What closing the check list does, then OK's save.
                form.UpdateReportsToAutoGenerate();
                form.SaveChanges();
                Application.Idle -= CloseMessageBoxes;
                System.Xml.XmlDocument file = new System.Xml.XmlDocument();
                file.Load(SetupManager.GetInstance.SetupFilename);
                SetupManager.GetInstance.SetupFilename = shipped;
                Assert.Equal("01_Standard", file.SelectSingleNode("//AdvancedSettings/ReportsAudioSession/Item").InnerText);
            });
        }

        /// <summary>
        /// The ear-protection manager (the button of the pure-tone curve type "Ear protection"): Add, then the
        /// new protector's type, name, key value, 1 kHz insulation value and picture; Save writes it to the setup
        /// file, the reopened manager lists it with its values and picture, and the Delete key and Save remove it.
        /// </summary>
        [Fact]
        public void EarProtectionManagerAddsAndSavesAProtector()
        {
            _program.Run(() =>
            {
                // A copy of the shipped setup (one ear plug), read as the program's start reads it.
                string shipped = SetupManager.GetInstance.SetupFilename;
                System.Collections.Generic.List<EarProtection> protectors = SetupManager.GetInstance.EarProtectionList;
                string file = Path.Combine(Path.GetTempPath(), "setup-" + Guid.NewGuid().ToString("N") + ".xml");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setup.xml"), file);
                SetupManager.GetInstance.SetupFilename = file;
                SetupManager.GetInstance.EarProtectionList = new System.Collections.Generic.List<EarProtection>();
                SetupManager.GetInstance.LoadEarProtection();
                EarProtectionManager manager = new EarProtectionManager();
                Func<string, object> field = name => typeof(EarProtectionManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
                manager.Show();
                ResultProgram.Pump(() => false, 300);
                ((Button)field("btnAdd")).PerformClick();
                DataGridView grid = (DataGridView)field("earProtectionGridView");
                DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
                row.Cells["Type"].Value = ((DataGridViewComboBoxColumn)grid.Columns["Type"]).Items[1];   // Ear muff
                // The name typed into the cell's editor: its first edit auto-sizes the grid's columns.
                grid.CurrentCell = row.Cells["Name"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Muff H4";
                grid.EndEdit();
                ((TextBox)field("textBoxKeyValue")).Text = "25";
                ((TextBox)field("textBox1K")).Text = "30";
                System.Drawing.Bitmap picture = new System.Drawing.Bitmap(8, 8);
                picture.SetPixel(0, 0, System.Drawing.Color.Red);
                row.Cells["Image"].Value = picture;   // as the picture chosen by double-clicking the thumbnail
                ((Button)field("btnSave")).PerformClick();
                manager.Close();
                System.Xml.XmlDocument saved = new System.Xml.XmlDocument();
                saved.Load(file);
                // Reopened: the protector is listed with its values and picture; the Delete key and Save remove it.
                manager = new EarProtectionManager();
                manager.Show();
                ResultProgram.Pump(() => false, 300);
                grid = (DataGridView)field("earProtectionGridView");
                row = grid.Rows.Cast<DataGridViewRow>().Single(r => "Muff H4".Equals(r.Cells["Name"].Value));
                grid.CurrentCell = row.Cells["Name"];
                Assert.Equal("30", ((TextBox)field("textBox1K")).Text);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((System.Drawing.Bitmap)row.Cells["Image"].Value).GetPixel(0, 0).ToArgb());
                typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                ((Button)field("btnSave")).PerformClick();
                manager.Close();
                SetupManager.GetInstance.SetupFilename = shipped;
                SetupManager.GetInstance.EarProtectionList = protectors;
                System.Xml.XmlElement muff = (System.Xml.XmlElement)saved.SelectSingleNode("//EarProtection[@Name='Muff H4']");
                Assert.Equal("EAR_MUFF", muff.GetAttribute("Type"));
                Assert.Equal("25", muff.GetAttribute("KeyValue"));
                Assert.Equal("30", muff.GetAttribute("InsulationValues").Split(';')[4]);
                Assert.NotEmpty(muff.GetAttribute("Image"));
                saved.Load(file);   // after the deletion
                Assert.Null(saved.SelectSingleNode("//EarProtection[@Name='Muff H4']"));
            });
        }
    }
}
