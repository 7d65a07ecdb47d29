/*
 * Applies fixed configuration presets by writing values straight into settings objects owned by
 * other singletons, mainly UserSettingsManager, SetupManager, SymbolManager, LanguageManager and
 * InstrumentManager. A preset generally changes one group of properties, calls that group's Update
 * method, and sometimes calls SaveConfigFile; reloading or refreshing forms and controls comes
 * last. The two Init_ methods, and parts of WeltelixSetup and GNUSSetup, rewrite entries of the
 * current symbol set, keyed by AST member names, with integer symbol codes. Several presets also
 * copy or extract files from a Backup folder into the report and Customization folders. Some of
 * those failures are swallowed and others propagate.
 */
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Singleton that applies one-off customer presets on top of the running configuration. Most
    /// presets guard themselves with a persisted marker, either AdvancedSettings.SpecialConfig or
    /// CustomizationComplete, so they run once per installation. GermanSettings, BADSetup,
    /// JalbeZaSetup, GNUKSetup (ZENREVO) and both Init_ symbol methods have no guard and apply on every
    /// call. Every preset touches Windows Forms controls through MainForm and other singletons, so
    /// calls belong on the UI thread.
    /// </summary>
    public class CustomizeManager
    {
        /// <summary>
        /// The single shared instance, created eagerly. Because the constructor is private,
        /// GetInstance is the only way to reach it, so every caller shares the same _restart,
        /// _specialConfig and response form.
        /// </summary>
        private static CustomizeManager _instance = new CustomizeManager();

        /// <summary>
        /// Set to true only at the end of the customization block in WeltelixSetup. Nothing in this
        /// class clears it again.
        /// </summary>
        private bool _restart = false;

        /// <summary>
        /// Holds -1 until GNUSSetup (MELDADOR) or GNUKSetup (ZENREVO) stores a preset value here. DalberelSetup
        /// and FenvodorSetup write only AdvancedSettings.SpecialConfig, so this field stays -1
        /// after them. Read the persisted setting when the active preset matters.
        /// </summary>
        private int _specialConfig = -1;

        /// <summary>
        /// Constructed together with the singleton, so a PatientResponseForm object already exists
        /// before any preset runs. The property below lets callers read it or put another instance
        /// in its place. No preset method in this class touches it.
        /// </summary>
        PatientResponseForm _patientResponseForm = new PatientResponseForm();

        /// <summary>
        /// Private so that no second instance can be created. The static field initializer above is
        /// the one place that calls it.
        /// </summary>
        private CustomizeManager()
        {
            
        }

        /// <summary>
        /// Returns the eagerly created instance. No shown code reassigns _instance after type
        /// initialization, so every call returns the same non-null object.
        /// </summary>
        public static CustomizeManager GetInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Reads and writes the in-memory field only. Setting it does not touch
        /// AdvancedSettings.SpecialConfig, so this value and the persisted preset can disagree.
        /// </summary>
        public int SpecialConfig
        {
            get { return _specialConfig; }
            set { _specialConfig = value; }
        }

        /// <summary>
        /// Read-only from outside. It turns true only after WeltelixSetup's customization block has
        /// updated, saved and reloaded the setup without throwing.
        /// </summary>
        public bool Restart
        {
            get { return _restart; }
        }

        public PatientResponseForm PatientResponseForm
        {
            get { return _patientResponseForm; }
            set { _patientResponseForm = value; }
        }

        /// <summary>
        /// Applies the DF_Dalberel preset, choosing audiogram and automatic-test defaults from the
        /// connected device's type string. The marker is stored and pushed with
        /// UpdateAdvancedSettings before the device is read. If ConnectedDevice is null, or any
        /// later step throws, the in-memory marker already holds DF_Dalberel, and the next call
        /// skips the whole block. Any other preset value stored in SpecialConfig, such as
        /// DF_FenvoDor, is replaced.
        /// </summary>
        public void DalberelSetup()
        {
            // Only the current marker is compared. If another preset left a different value there,
            // this check passes and that value is overwritten.
            if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig != (int)SpecialConfigs.DF_Dalberel)
            {
                SetupManager.GetInstance.AdvancedSettings.SpecialConfig = (int)SpecialConfigs.DF_Dalberel;
                SetupManager.GetInstance.UpdateAdvancedSettings();

           // A string switch matches exactly and case-sensitively, so "usb-100" or "USB-100 "
           // matches no label and falls to default. A null type also lands in default. The first
           // label group sets test values and hides bone data. The second changes three layout
           // flags only. Every other type turns those layout options back on.
           switch (USBManager.GetInstance.ConnectedDevice.UsbDeviceType)
                {
                   case "USB-100":
                   case "USB-100I":
                   case "USB-310":
                   case "USB-300":
                   case "USB-330":
                   case "A30":
                        // For the six listed types, the automatic test starts at 30 and proposes a
                        // retest at a threshold of 30, with DF_Test7 as the default test.
                        // ProposeRetestThreshold is assigned only in this branch, so the other
                        // branches keep its earlier value.
                        UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = 30;
                        UserSettingsManager.GetInstance.AutomaticTest.ProposeRetestThreshold = 30;
                        UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = (int)AutoTestTypes.DF_Test7;

                        // This group and the next both hide Show_German_2KHz_Line and
                        // ShowLarmButtons and turn DualTable on. Only this group also hides bone
                        // data.
                        UserSettingsManager.GetInstance.AudiogramLayout.Show_German_2KHz_Line = false;
                        UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons = false;
                        UserSettingsManager.GetInstance.AudiogramLayout.DualTable = true;
                        UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData = false;
                       
                        break;
                   // These two types change layout flags only. ShowBoneData, StartLevelDB and
                   // DefaultTest are not assigned, so they keep whatever was already there,
                   // whether from an earlier preset or from the user.
                   case "USB-350SP":
                   case "USB-A60":
                        UserSettingsManager.GetInstance.AudiogramLayout.Show_German_2KHz_Line = false;
                        UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons = false;
                        UserSettingsManager.GetInstance.AudiogramLayout.DualTable = true;
                        break;
                    // The fallback reverses the layout: Show_German_2KHz_Line, ShowLarmButtons and
                    // bone data are shown, DualTable is off, and DF_Sample becomes the default
                    // test with a start level of 0.
                    default:
                        UserSettingsManager.GetInstance.AudiogramLayout.Show_German_2KHz_Line = true;
                        UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons = true;
                        UserSettingsManager.GetInstance.AudiogramLayout.DualTable = false;
                        UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData = true;
                        UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = (int)AutoTestTypes.DF_Sample;
                        UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = 0;

                        break;
                }
   
                        // These Update calls run once after the switch, whichever branch was
                        // taken. The two layout and test groups are therefore pushed even when the
                        // branch changed only part of them.
                        UserSettingsManager.GetInstance.UpdateAudiogramLayout();
                        UserSettingsManager.GetInstance.UpdateAutomaticTest();

                    // Masking20dBOffset does not depend on the device type. It is turned on and
                    // pushed with UpdateManualTest for every branch.
                    UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = true;

                    UserSettingsManager.GetInstance.UpdateManualTest();
                
                // The settings form and the audio report list are refreshed after every Update
                // call above, so anything they read from the managers already reflects this
                // preset. Both calls go through form singletons, so those forms must already
                // exist.
                SettingsForm.GetInstance.LoadSettings();
                MainForm.GetInstance.LoadReports(MeasureTypes.AudioSession);
            }
        }

        /// <summary>
        /// Turns ShowG20 on in memory only. No UpdateAudiogramLayout or SaveConfigFile follows, so
        /// pushing and saving the layout is left to a later call. BADSetup, for instance, sets the
        /// same flag and then calls UpdateAudiogramLayout.
        /// </summary>
        public void GermanSettings()
        {

            UserSettingsManager.GetInstance.AudiogramLayout.ShowG20 = true;
        }

        /// <summary>
        /// Applies a broad preset across the audiogram layout, automatic and manual tests, general
        /// settings, air frequencies and advanced settings. Each group is assigned and pushed with
        /// its own Update call before the next group starts. Both managers then save their config
        /// files, and the settings form is reloaded last. There is no marker check, so every call
        /// rewrites all of these values, including any the user changed in the meantime.
        /// </summary>
        public void BADSetup()
        {
          
            // ShowLarmButtons and ShowG20 are turned on. Unlike GermanSettings, this method pushes
            // the layout at once with UpdateAudiogramLayout.
            UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons = true;
            UserSettingsManager.GetInstance.AudiogramLayout.ShowG20 = true;

   

            UserSettingsManager.GetInstance.UpdateAudiogramLayout();

            // The automatic-test defaults are the same as the default branch of DalberelSetup:
            // DF_Sample with a start level of 0.
            UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = (int)AutoTestTypes.DF_Sample;
            UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = 0;
            UserSettingsManager.GetInstance.UpdateAutomaticTest();

            // Manual-test block: the tone stays on with a warning, the cursor goes back to the
            // start level and start frequency, and the lock-tone button is hidden. The start
            // values are frequency index 4, ear 1 and an interval of -10. Everything is pushed
            // together by the single UpdateManualTest call after the last assignment.
            UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor = false;
            UserSettingsManager.GetInstance.ManualTest.TonePermanentOn = true;
            UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol = true;
            UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex = 4;
            UserSettingsManager.GetInstance.ManualTest.StartTestEar = 1;
            UserSettingsManager.GetInstance.ManualTest.StartIntervalDB = -10;
            UserSettingsManager.GetInstance.ManualTest.TonePermanentOn = true;
            UserSettingsManager.GetInstance.ManualTest.WarningOnTonePermanentOn = true;
            UserSettingsManager.GetInstance.ManualTest.AlwaysMoveCursorToStartDB = true;
            UserSettingsManager.GetInstance.ManualTest.GotoStartFreqLeftRight = true;
            UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested = true;
            UserSettingsManager.GetInstance.ManualTest.ShowButtonLockTone = false;
            UserSettingsManager.GetInstance.UpdateManualTest();

            // SwapLeftRight and ShowSwapLeftRightButton are both turned on, then pushed with
            // UpdateGeneralSettings. FenvodorSetup sets the same pair.
            UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight = true;
            UserSettingsManager.GetInstance.GeneralSettings.ShowSwapLeftRightButton = true;
            UserSettingsManager.GetInstance.UpdateGeneralSettings();

            // AirFrequencies is written by position. Indices 2, 4 and 6 through 10 get 1, and
            // indices 0, 1, 3 and 5 get 0, so seven of the eleven entries are 1. If the collection
            // holds fewer than eleven entries, the write to index 10 throws before
            // UpdateAirFrequencies runs, and nothing from this point on is pushed or saved.
            UserSettingsManager.GetInstance.AirFrequencies[0] = 0;
            UserSettingsManager.GetInstance.AirFrequencies[1] = 0;
            UserSettingsManager.GetInstance.AirFrequencies[2] = 1;
            UserSettingsManager.GetInstance.AirFrequencies[3] = 0;
            UserSettingsManager.GetInstance.AirFrequencies[4] = 1;
            UserSettingsManager.GetInstance.AirFrequencies[5] = 0;
            UserSettingsManager.GetInstance.AirFrequencies[6] = 1;
            UserSettingsManager.GetInstance.AirFrequencies[7] = 1;
            UserSettingsManager.GetInstance.AirFrequencies[8] = 1;
            UserSettingsManager.GetInstance.AirFrequencies[9] = 1;
            UserSettingsManager.GetInstance.AirFrequencies[10] = 1;
            UserSettingsManager.GetInstance.UpdateAirFrequencies();

            // Both settings areas are blocked and binaural is hidden. BlockPresentationType is
            // explicitly set to false, so an earlier true value does not survive this preset.
            SetupManager.GetInstance.AdvancedSettings.BlockAudioConsoleSettings = true;
            SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings = true;
            SetupManager.GetInstance.AdvancedSettings.HideBinaural = true;
            SetupManager.GetInstance.AdvancedSettings.BlockPresentationType = false;
            SetupManager.GetInstance.UpdateAdvancedSettings();

            // Both managers save only after every group above has been updated. If an earlier
            // Update throws, these two saves are never reached in this call.
            SetupManager.GetInstance.SaveConfigFile();
            UserSettingsManager.GetInstance.SaveConfigFile();

            // Runs last, after both saves, so the settings form is refilled once everything is in
            // place.
            SettingsForm.GetInstance.LoadSettings();
        }

        /// <summary>
        /// Sets a light gray shadow colour, copies one report template from the backup folder,
        /// selects it in the main form's report list, and confirms with a modal message box. There
        /// is no marker, so each call repeats everything. On a repeat call the copy fails because
        /// the target exists, the failure is swallowed, and the existing report is selected again.
        /// </summary>
        public void JalbeZaSetup()
        {
            // FromArgb with three arguments produces a fully opaque colour (alpha 255). Equal red,
            // green and blue of 219 gives a light gray.
            UserSettingsManager.GetInstance.AudiogramLayout.ShadowAudiogramColor = System.Drawing.Color.FromArgb(219, 219, 219);
            UserSettingsManager.GetInstance.UpdateAudiogramLayout();

            // The settings form is reloaded right after the layout update and before the report
            // work, so it is refreshed even if the copy below fails.
            SettingsForm.GetInstance.LoadSettings();

            try
            {
                // File.Copy without an overwrite flag throws IOException when the target exists,
                // and DirectoryNotFoundException when Audio_Report is missing. Both relative paths
                // resolve against the current working directory, not Application.StartupPath.
                // Every exception is caught and ignored, and the method continues.
                File.Copy("Backup/Reports/Audio_Report/12_JalbezaReport.frx", "Audio_Report/12_JalbezaReport.frx");
            }
            catch (Exception)
            {

            }

            // The report list is reloaded before the lookup, so a freshly copied template can be
            // among the items searched.
            MainForm.GetInstance.LoadReports(MeasureTypes.AudioSession);
            // FindStringExact returns -1 when no item matches, and the search ignores case.
            // Setting SelectedIndex to -1 clears the selection rather than throwing, so if the
            // report is absent the combo box ends up with nothing selected.
            MainForm.GetInstance.ReportCombobox.SelectedIndex = MainForm.GetInstance.ReportCombobox.FindStringExact("12_JalbezaReport");

            // MessageBox.Show is modal and blocks this method until the user closes it. It appears
            // even when the copy above failed.
            MessageBox.Show("Jalbeza settings completed!");
        }

        /// <summary>
        /// Has two independent parts. The branding part runs on every call for any device whose
        /// customer serial differs from the literal below: it makes sure a logo exists in the
        /// Customization folder, shows it in the operation panel, and changes the brand label and
        /// string. The customization part runs once, guarded by CustomizationComplete. It rewrites
        /// symbol codes, a colour, an interface file name and the speech layout, then saves,
        /// reloads the setup and sets Restart.
        /// </summary>
        public void WeltelixSetup()
        {
            // Cursor.Current is set to the wait cursor. Nothing in this method sets it back.
            Cursor.Current = Cursors.WaitCursor;

            // A null serial also differs from the literal, so a device without a customer serial
            // gets the branding as well.
            string serial = USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer;
            
            if (serial != "GAEA")
            {
                // Creates Customization under the startup folder on first use. Later calls find
                // the folder and skip creating it.
                DirectoryInfo startupDir = new DirectoryInfo(Application.StartupPath);

                if (!new DirectoryInfo(Application.StartupPath + "\\Customization").Exists)
                {
                    startupDir.CreateSubdirectory("Customization");
                }

                // The logo is copied only when no oc_logo.png exists yet. A logo already placed
                // there, by FenvodorSetup or by hand, is kept and shown instead.
                if (!new FileInfo(Application.StartupPath + "\\Customization\\oc_logo.png").Exists)
                {
                    // The source is a file under Backup\data, copied under the .png name. CopyTo
                    // is not inside a try, so a missing source throws FileNotFoundException out of
                    // this method before the customization part is reached.
                    FileInfo file = new FileInfo(startupDir.FullName + "\\Backup\\data\\rfs01.da7");

                    file.CopyTo(Application.StartupPath + "\\Customization\\oc_logo.png", true);
                }

                OperationControlContainer container = MainForm.GetInstance.RightControl.OperationControlContainer;

                // Image.FromFile keeps the file open for as long as the Image exists, so replacing
                // oc_logo.png on disk fails while the picture box shows it. A file that is not a
                // valid image makes FromFile throw, which also stops the method here.
                container.PictureBoxImage.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Customization", "oc_logo.png"));

                // The box is 10 pixels wider than the image and exactly as tall. A 200 x 60 image
                // gives a 210 x 60 box, and CenterImage then leaves 5 pixels on each side.
                container.PictureBoxImage.Size = new System.Drawing.Size(container.PictureBoxImage.Image.Size.Width + 10, container.PictureBoxImage.Image.Size.Height);

                container.PictureBoxImage.SizeMode = PictureBoxSizeMode.CenterImage;

                // Top is fixed at 30 pixels within the panel, whatever the image height.
                container.PictureBoxImage.Top = 30;

                // The label becomes the fixed brand word, a space and the device type string.
                // BrandString gets the same brand word without the type.
                InstrumentManager.GetInstance.USBxxxLabel1.Text = "Audiotest " + USBManager.GetInstance.ConnectedDevice.UsbDeviceType;

                SetupManager.GetInstance.BrandString = "Audiotest";               
            }

            // CustomizationComplete is set near the end of this block and saved, so the next call
            // skips straight past it. BritishStandardSymbols checks the same flag, so whichever of
            // the two runs first also stops the other's block.
            if (!SetupManager.GetInstance.AdvancedSettings.CustomizationComplete)
            {
                //customization

                SymbolSet symbolSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

                // bone conduction unaided with mask
                symbolSet.Symbols[AST.BC_L_UNAID_HL.ToString()] = 65;
                // Only the keys listed in this block are rewritten; every other entry of the
                // current symbol set keeps its value. ToString on a defined AST member gives the
                // same name Enum.GetName returns in the Init_ methods, so both styles address the
                // same entries.
                symbolSet.Symbols[AST.BC_L_UNAID_HL_NOT_HEARD.ToString()] = 66;
                symbolSet.Symbols[AST.BC_L_UNAID_HL_WITH_MASK.ToString()] = 33;
                symbolSet.Symbols[AST.BC_L_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()] = 34;

                // Each right-side bone code is 4 above its left counterpart: 65/69, 66/70, 33/37
                // and 34/38.
                symbolSet.Symbols[AST.BC_R_UNAID_HL.ToString()] = 69;
                symbolSet.Symbols[AST.BC_R_UNAID_HL_NOT_HEARD.ToString()] = 70;
                symbolSet.Symbols[AST.BC_R_UNAID_HL_WITH_MASK.ToString()] = 37;
                symbolSet.Symbols[AST.BC_R_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()] = 38;

                // These FF_B keys get codes in the 190s here, while Init_IntSymbols writes 3125,
                // 3126, 3129 and 3130 to the same keys. Whichever method runs later decides the
                // value.
                symbolSet.Symbols[AST.FF_B_UNAID_HL.ToString()] = 189;
                symbolSet.Symbols[AST.FF_B_UNAID_HL_NOT_HEARD.ToString()] = 190;
                symbolSet.Symbols[AST.FF_B_UNAID_HL_WITH_MASK.ToString()] =193;
                symbolSet.Symbols[AST.FF_B_UNAID_HL_WITH_MASK_NOT_HEARD.ToString()] =194;



                // air conduction left side unaided with mask

                symbolSet.Symbols[AST.AC_L_UNAID_WR1.ToString()] = 1001;
                // Masked air WR codes here are 1053 and 1055 on the left and 1061 and 1063 on the
                // right, where Init_IntSymbols uses 1013, 1015, 1041 and 1043. Running
                // Init_IntSymbols after this block replaces them.
                symbolSet.Symbols[AST.AC_L_UNAID_WR1_WITH_MASK.ToString()] = 1053;

                // In every air-conduction group of this block, the WR2 code is the WR1 code plus
                // 1000: 1001 becomes 2001, and 1053 becomes 2053.
                symbolSet.Symbols[AST.AC_L_UNAID_WR2.ToString()] = 2001;
                symbolSet.Symbols[AST.AC_L_UNAID_WR2_WITH_MASK.ToString()] = 2053;

              
                symbolSet.Symbols[AST.AC_L_AID_WR1.ToString()] = 1003;
                symbolSet.Symbols[AST.AC_L_AID_WR1_WITH_MASK.ToString()] = 1055;

                symbolSet.Symbols[AST.AC_L_AID_WR2.ToString()] = 2003;
                symbolSet.Symbols[AST.AC_L_AID_WR2_WITH_MASK.ToString()] = 2055;

                // air conduction right side unaided with mask

                symbolSet.Symbols[AST.AC_R_UNAID_WR1.ToString()] = 1005;
                symbolSet.Symbols[AST.AC_R_UNAID_WR1_WITH_MASK.ToString()] = 1061;

                symbolSet.Symbols[AST.AC_R_UNAID_WR2.ToString()] = 2005;
                symbolSet.Symbols[AST.AC_R_UNAID_WR2_WITH_MASK.ToString()] = 2061;

         

                symbolSet.Symbols[AST.AC_R_AID_WR1.ToString()] = 1007;
                symbolSet.Symbols[AST.AC_R_AID_WR1_WITH_MASK.ToString()] = 1063;

                symbolSet.Symbols[AST.AC_R_AID_WR2.ToString()] = 2007;
                symbolSet.Symbols[AST.AC_R_AID_WR2_WITH_MASK.ToString()] = 2063;

                // air conduction both sides

                symbolSet.Symbols[AST.AC_B_UNAID_WR1.ToString()] = 1009;
                // For both-ears entries, the masked key gets the same code as the unmasked one
                // (1009, and 2009 for WR2), so the two keys cannot be told apart by code.
                symbolSet.Symbols[AST.AC_B_UNAID_WR1_WITH_MASK.ToString()] = 1009;


                symbolSet.Symbols[AST.AC_B_UNAID_WR2.ToString()] = 2009;
                symbolSet.Symbols[AST.AC_B_UNAID_WR2_WITH_MASK.ToString()] = 2009;


                // insert LEFT
                symbolSet.Symbols[AST.IP_L_UNAID_WR1.ToString()] = 1001;
                // The insert groups repeat the air-conduction codes exactly, side by side and
                // state by state. For example, IP_L_UNAID_WR1 is 1001 like AC_L_UNAID_WR1, and
                // IP_B entries are 1009 and 2009 like AC_B.
                symbolSet.Symbols[AST.IP_L_UNAID_WR1_WITH_MASK.ToString()] = 1053;

                symbolSet.Symbols[AST.IP_L_UNAID_WR2.ToString()] = 2001;
                symbolSet.Symbols[AST.IP_L_UNAID_WR2_WITH_MASK.ToString()] = 2053;


                symbolSet.Symbols[AST.IP_L_AID_WR1.ToString()] = 1003;
                symbolSet.Symbols[AST.IP_L_AID_WR1_WITH_MASK.ToString()] = 1055;

                symbolSet.Symbols[AST.IP_L_AID_WR2.ToString()] = 2003;
                symbolSet.Symbols[AST.IP_L_AID_WR2_WITH_MASK.ToString()] = 2055;

                // insert RIGHT

                symbolSet.Symbols[AST.IP_R_UNAID_WR1.ToString()] = 1005;
                symbolSet.Symbols[AST.IP_R_UNAID_WR1_WITH_MASK.ToString()] = 1061;

                symbolSet.Symbols[AST.IP_R_UNAID_WR2.ToString()] = 2005;
                symbolSet.Symbols[AST.IP_R_UNAID_WR2_WITH_MASK.ToString()] = 2061;


                symbolSet.Symbols[AST.IP_R_AID_WR1.ToString()] = 1007;
                symbolSet.Symbols[AST.IP_R_AID_WR1_WITH_MASK.ToString()] = 1063;

                symbolSet.Symbols[AST.IP_R_AID_WR2.ToString()] = 2007;
                symbolSet.Symbols[AST.IP_R_AID_WR2_WITH_MASK.ToString()] = 2063;

                // insert BOTH

                symbolSet.Symbols[AST.IP_B_UNAID_WR1.ToString()] = 1009;
                symbolSet.Symbols[AST.IP_B_UNAID_WR1_WITH_MASK.ToString()] = 1009;


                symbolSet.Symbols[AST.IP_B_UNAID_WR2.ToString()] = 2009;
                symbolSet.Symbols[AST.IP_B_UNAID_WR2_WITH_MASK.ToString()] = 2009;


                // free field LEFT
                symbolSet.Symbols[AST.FF_L_UNAID_WR1.ToString()] = 1269;
                // In the left and right WR1 free-field entries, the masked code is 16 above the
                // unmasked one, for example 1269 and 1285, or 1278 and 1294.
                symbolSet.Symbols[AST.FF_L_UNAID_WR1_WITH_MASK.ToString()] = 1285;

                symbolSet.Symbols[AST.FF_L_UNAID_WR2.ToString()] = 2269;
                symbolSet.Symbols[AST.FF_L_UNAID_WR2_WITH_MASK.ToString()] = 2285;


                symbolSet.Symbols[AST.FF_L_AID_WR1.ToString()] = 1270;
                symbolSet.Symbols[AST.FF_L_AID_WR1_WITH_MASK.ToString()] = 1286;

                symbolSet.Symbols[AST.FF_L_AID_WR2.ToString()] = 5270;
                symbolSet.Symbols[AST.FF_L_AID_WR2_WITH_MASK.ToString()] = 2286;

                // free field RIGHT

                symbolSet.Symbols[AST.FF_R_UNAID_WR1.ToString()] = 1277;
                symbolSet.Symbols[AST.FF_R_UNAID_WR1_WITH_MASK.ToString()] = 1293;

                symbolSet.Symbols[AST.FF_R_UNAID_WR2.ToString()] = 2277;
                symbolSet.Symbols[AST.FF_R_UNAID_WR2_WITH_MASK.ToString()] = 2293;


                symbolSet.Symbols[AST.FF_R_AID_WR1.ToString()] = 1278;
                symbolSet.Symbols[AST.FF_R_AID_WR1_WITH_MASK.ToString()] = 1294;

                symbolSet.Symbols[AST.FF_R_AID_WR2.ToString()] = 2278;
                symbolSet.Symbols[AST.FF_R_AID_WR2_WITH_MASK.ToString()] = 2294;

                // free field BOTH

                symbolSet.Symbols[AST.FF_B_UNAID_WR1.ToString()] = 1093;
                // Both-ears free-field codes step by 4 from unmasked to masked (1093 to 1097) and
                // by 2 from unaided to aided (1093 to 1095). The WR2 entries repeat this in the
                // 2090s.
                symbolSet.Symbols[AST.FF_B_UNAID_WR1_WITH_MASK.ToString()] = 1097;



                symbolSet.Symbols[AST.FF_B_UNAID_WR2.ToString()] = 2093;
                symbolSet.Symbols[AST.FF_B_UNAID_WR2_WITH_MASK.ToString()] = 2097;


                symbolSet.Symbols[AST.FF_B_AID_WR1.ToString()] = 1095;
                symbolSet.Symbols[AST.FF_B_AID_WR1_WITH_MASK.ToString()] = 1099;

                symbolSet.Symbols[AST.FF_B_AID_WR2.ToString()] = 2095;
                symbolSet.Symbols[AST.FF_B_AID_WR2_WITH_MASK.ToString()] = 2099;

              



                // Protected symbols use one code for both ears: 229 and 237 for the two levels,
                // each with a not-heard code one higher. Init_IntSymbols and
                // Init_BritishStandardSymbols write the same eight values.
                symbolSet.Symbols[AST.AC_L_PROTECTED_1.ToString()] = 229;
                symbolSet.Symbols[AST.AC_R_PROTECTED_1.ToString()] = 229;

                symbolSet.Symbols[AST.AC_L_PROTECTED_1_NOT_HEARD.ToString()] = 230;
                symbolSet.Symbols[AST.AC_R_PROTECTED_1_NOT_HEARD.ToString()] = 230;

                symbolSet.Symbols[AST.AC_L_PROTECTED_2.ToString()] = 237;
                symbolSet.Symbols[AST.AC_R_PROTECTED_2.ToString()] = 237;

                symbolSet.Symbols[AST.AC_L_PROTECTED_2_NOT_HEARD.ToString()] = 238;
                symbolSet.Symbols[AST.AC_R_PROTECTED_2_NOT_HEARD.ToString()] = 238;

                // UserSettingsManager.SaveConfigFile follows each of the three user-settings
                // groups in this block (symbols, binaural colour, speech layout). A throw in a
                // later group therefore does not undo calls already made for an earlier one.
                UserSettingsManager.GetInstance.UpdateSymbolSets();
                UserSettingsManager.GetInstance.SaveConfigFile();

                // FromHtml reads the hex digits as red 0x50, green 0xA4 and blue 0x0B, that is RGB
                // 80, 164, 11, fully opaque.
                UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor = System.Drawing.ColorTranslator.FromHtml("#50a40b");
                UserSettingsManager.GetInstance.UpdateAudiogramLayout();
                // The statement after this save copies the XML2/XML3 interface's InputFilename
                // into its OutputFilename. If that entry is missing or has another type, the as
                // cast yields null and the property access throws NullReferenceException, before
                // CustomizationComplete is set.
                UserSettingsManager.GetInstance.SaveConfigFile();

                (SetupManager.GetInstance.InterfaceSettings[(object)"XML2/XML3"] as GenericInterfaceSettings).OutputFilename = (SetupManager.GetInstance.InterfaceSettings[(object)"XML2/XML3"] as GenericInterfaceSettings).InputFilename;

                // Four speech audiogram flags are set and pushed with UpdateSpeechAudiogramLayout,
                // then saved. SPLSpeechAudiogram in the advanced settings below is turned off in
                // the same block.
                UserSettingsManager.GetInstance.SpeechAudiogramLayout.ShowHVscale = false;
                UserSettingsManager.GetInstance.SpeechAudiogramLayout.ShowHLmidleSPLbottomscale = true;
                UserSettingsManager.GetInstance.SpeechAudiogramLayout.AudiogramRotated = false;
                UserSettingsManager.GetInstance.SpeechAudiogramLayout.DualAudiogram = false;
                UserSettingsManager.GetInstance.UpdateSpeechAudiogramLayout();
                UserSettingsManager.GetInstance.SaveConfigFile();


                // CustomizationComplete is set in memory before the Update, Save and LoadSetup
                // calls. If any of those throws, this session still treats the block as done,
                // while Restart stays false.
                SetupManager.GetInstance.ShowSplashScreen = false;
                SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram = false;
                SetupManager.GetInstance.AdvancedSettings.CustomizationComplete = true;
                // UpdateAdvancedSettings runs both before and after UpdateInterfaces, so the
                // advanced settings are pushed again after the interface change has been pushed.
                // UpdateStartup then carries the ShowSplashScreen change.
                SetupManager.GetInstance.UpdateAdvancedSettings();
                SetupManager.GetInstance.UpdateInterfaces();
                SetupManager.GetInstance.UpdateAdvancedSettings();
                SetupManager.GetInstance.UpdateStartup();
                SetupManager.GetInstance.SaveConfigFile();

                // LoadSetup runs after SaveConfigFile, so whatever it reads comes after the save.
                SetupManager.GetInstance.LoadSetup();

                // Reached only when every step above has completed. Callers can read Restart to
                // learn that this call applied the customization.
                _restart = true;
            }
        }

        /// <summary>
        /// Writes a large table of symbol codes into the current symbol set. It covers hearing
        /// level, MCL, UCL and WR1 to WR3 for air, bone, free-field and insert, on left, right and
        /// both, unaided and aided, with masked and not-heard variants for many combinations.
        /// Mask-level, speech mask, protected and Weber entries follow. There is no guard, and only
        /// UpdateSymbolSets runs at the end, with no save, so every call overwrites these entries
        /// again.
        /// </summary>
        public void Init_IntSymbols()
        {
            SymbolSet symbolSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL)] =  20;

             symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL_WITH_MASK)] = 13;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 14;

            // MCL codes are shared across sides: 173, 174, 177 and 178 for unaided, and 175, 176,
            // 179 and 180 for aided. The same values are written for left, right and both.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL)] = 173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL_NOT_HEARD)] = 174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL_WITH_MASK)] = 177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 178;

            // UCL codes are shared across sides in the same way: 205, 206, 209 and 210 unaided,
            // and 207, 208, 211 and 212 aided.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL)] = 205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL_NOT_HEARD)] = 206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL_WITH_MASK)] = 209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 210;

            // WR2 entries in this group are the WR1 codes plus 1000. For example, AC_L_UNAID_WR1
            // 1001 pairs with AC_L_UNAID_WR2 2001, and 1013 with 2013.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR1)] = 1001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR1_WITH_MASK)] = 1013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR2)] = 2001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR2_WITH_MASK)] = 2013;

            // Every WR3 entry in this method, masked or not, on every side and in every family, is
            // set to 1.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL)] = 3;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL_NOT_HEARD)] = 4;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL_WITH_MASK)] = 15;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL_WITH_MASK_NOT_HEARD)] = 16;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL)] = 175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL_NOT_HEARD)] = 176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL_WITH_MASK)] = 179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL)] = 207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL_NOT_HEARD)] = 208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL_WITH_MASK)] = 211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR1)] = 1003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR1_WITH_MASK)] = 1015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR2)] = 2003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR2_WITH_MASK)] = 2015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR3_WITH_MASK)] = 1;

            // Right-side air hearing-level codes are 4 above the left ones (1 to 5, 3 to 7). The
            // masked right codes are 41 to 44, where the left ones are 13 to 16.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL_NOT_HEARD)] = 6;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL_WITH_MASK)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 42;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL)] = 173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL_NOT_HEARD)] = 174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL_WITH_MASK)] = 177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL)] = 205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL_NOT_HEARD)] = 206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL_WITH_MASK)] = 209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 210;


            // Masked right WR codes are 1041 and 1043, and 2041 and 2043 for WR2. They end in the
            // same two digits as the masked right hearing-level codes 41 and 43.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR1)] = 1005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR1_WITH_MASK)] = 1041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR2)] = 2005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR2_WITH_MASK)] = 2041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL)] = 7;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL_NOT_HEARD)] = 8;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL_WITH_MASK)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL_WITH_MASK_NOT_HEARD)] = 44;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL)] = 175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL_NOT_HEARD)] = 176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL_WITH_MASK)] = 179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL)] = 207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL_NOT_HEARD)] = 208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL_WITH_MASK)] = 211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR1)] = 1007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR1_WITH_MASK)] = 1043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR2)] = 2007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR2_WITH_MASK)] = 2043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR3_WITH_MASK)] = 1;

            // Both-ears air codes start at 125 for hearing level, and at 1125 and 2125 for WR1 and
            // WR2. Masked variants are 4 above the unmasked ones (125 to 129, 1125 to 1129).
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL)] = 125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL_NOT_HEARD)] = 126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL_WITH_MASK)] = 129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL)] = 173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL_NOT_HEARD)] = 174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL_WITH_MASK)] = 177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL)] = 205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL_NOT_HEARD)] = 206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL_WITH_MASK)] = 209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR1)] = 1125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR1_WITH_MASK)] = 1129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR2)] = 2125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR2_WITH_MASK)] = 2129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL)] = 127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL_NOT_HEARD)] = 128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL_WITH_MASK)] = 131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL_WITH_MASK_NOT_HEARD)] = 132;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL)] = 175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL_NOT_HEARD)] = 176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL_WITH_MASK)] = 179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL)] = 207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL_NOT_HEARD)] = 208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL_WITH_MASK)] = 211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR1)] = 1127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR1_WITH_MASK)] = 1131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR2)] = 2131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR2_WITH_MASK)] = 2131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR3_WITH_MASK)] = 1;

            // These bone hearing-level codes (65, 66, 33, 34 left; 69, 70, 37, 38 right) are the
            // same values WeltelixSetup writes.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL)] = 65;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_NOT_HEARD)] = 66;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_WITH_MASK)] = 33;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 34;

            // Bone MCL and UCL entries reuse small codes from other groups. BC_L_UNAID_MCL is 125,
            // like AC_B_UNAID_HL, and several bone MCL and UCL entries get 1, 2, 5 and 6.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL)] = 125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL_NOT_HEARD)] = 126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL_WITH_MASK)] = 129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL_NOT_HEARD)] =2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL)] = 67;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL_NOT_HEARD)] = 68;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL_WITH_MASK)] = 35;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL_WITH_MASK_NOT_HEARD)] = 36;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL)] = 127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL_NOT_HEARD)] = 128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL_WITH_MASK)] = 131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 132;

            // Several aided bone groups set all four variants to 40, so these variants share one
            // code.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 40;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL)] = 69;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_NOT_HEARD)] = 70;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_WITH_MASK)] = 37;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 38;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] =6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL)] = 71;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL_NOT_HEARD)] = 72;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL_WITH_MASK)] = 39;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL_WITH_MASK_NOT_HEARD)] = 40;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 40;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 40;


            // Both-ears bone hearing level uses 41, 42, 113 and 114. 41 and 42 are also the masked
            // right air hearing-level codes above.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL_NOT_HEARD)] = 42;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL_WITH_MASK)] = 113;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 114;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_HL_NOT_HEARD)] = 112;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_HL_WITH_MASK)] = 115;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_HL_WITH_MASK_NOT_HEARD)] = 116;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 40;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 40;


            // Free-field codes use the 3000, 4000 and 5000 ranges, and many are an air-conduction
            // code plus 3000. AC_L_UNAID_HL_WITH_MASK 13 pairs with FF_L_UNAID_HL_WITH_MASK 3013.
            // The WR1 and WR2 codes move from 1001 and 2001 to 4001 and 5001.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL)] = 3001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL_NOT_HEARD)] = 3002;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL_WITH_MASK)] =3013;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL_WITH_MASK_NOT_HEARD)] =3014;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL)] = 3173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL_NOT_HEARD)] = 3174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL_WITH_MASK)] = 3177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 3178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL)] = 3205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL_NOT_HEARD)] = 3206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL_WITH_MASK)] = 3209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 3210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR1)] = 4001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR1_WITH_MASK)] = 4013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR2)] = 5001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR2_WITH_MASK)] = 5013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL)] = 3003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL_NOT_HEARD)] = 3004;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL_WITH_MASK)] = 3015;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL_WITH_MASK_NOT_HEARD)] = 3016;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL)] = 3175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL_NOT_HEARD)] = 3176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL_WITH_MASK)] = 3179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 3180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL)] = 3207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL_NOT_HEARD)] = 3208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL_WITH_MASK)] = 3211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 3212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR1)] = 4003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR1_WITH_MASK)] = 4015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR2)] = 5003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR2_WITH_MASK)] = 5015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR3_WITH_MASK)] = 1;

            // Masked right free-field hearing-level codes are 3041 to 3044, the masked right air
            // codes 41 to 44 plus 3000.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL)] = 3005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL_NOT_HEARD)] = 3006;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL_WITH_MASK)] = 3041;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 3042;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL)] = 3173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL_NOT_HEARD)] = 3174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL_WITH_MASK)] = 3177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 3178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL)] = 3205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL_NOT_HEARD)] = 3206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL_WITH_MASK)] = 3209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] =3210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR1)] = 4005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR1_WITH_MASK)] = 4041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR2)] = 5005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR2_WITH_MASK)] = 5041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL)] = 3007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL_NOT_HEARD)] = 3008;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL_WITH_MASK)] = 3043;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL_WITH_MASK_NOT_HEARD)] = 3044;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL)] = 3175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL_NOT_HEARD)] = 3176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL_WITH_MASK)] = 3176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 3180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL)] = 3207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL_NOT_HEARD)] = 3208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL_WITH_MASK)] = 3211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 3212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR1)] = 4007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR1_WITH_MASK)] = 4043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR2)] = 5007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR2_WITH_MASK)] = 5043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR3_WITH_MASK)] = 1;

            // Both-ears free-field codes start at 3125 and 4125, the air codes 125 and 1125 plus
            // 3000.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL)] = 3125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_NOT_HEARD)] = 3126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_WITH_MASK)] = 3129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 3130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL)] = 3173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL_NOT_HEARD)] = 3174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL_WITH_MASK)] = 3177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 3178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL)] = 3205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL_NOT_HEARD)] = 3206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL_WITH_MASK)] = 3209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 3210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR1)] = 4125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR1_WITH_MASK)] = 4129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR2)] = 5125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR2_WITH_MASK)] = 5129;
           
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL)] = 3127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL_NOT_HEARD)] = 3128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL_WITH_MASK)] = 3131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL_WITH_MASK_NOT_HEARD)] = 3132;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL)] = 3175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL_NOT_HEARD)] = 3180;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL_WITH_MASK)] = 3179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 3180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL)] = 3207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL_NOT_HEARD)] = 3208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL_WITH_MASK)] = 3211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 3212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR1)] = 4127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR1_WITH_MASK)] = 4131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR2)] = 5127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR2_WITH_MASK)] = 5131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR3_WITH_MASK)] = 1;

            // Insert codes use the 6000, 7000 and 8000 ranges the same way: AC_L_UNAID_HL 1 pairs
            // with IP_L_UNAID_HL 6001, and AC_L_UNAID_WR1 1001 with IP_L_UNAID_WR1 7001.
            // WeltelixSetup instead gives the insert WR entries the plain air codes, such as 1001.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL)] = 6001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL_NOT_HEARD)] = 6002;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL_WITH_MASK)] = 6013;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 6014;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL)] = 6173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL_NOT_HEARD)] = 6174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL_WITH_MASK)] = 6177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL)] = 6205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL_NOT_HEARD)] = 6206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL_WITH_MASK)] = 6209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR1)] = 7001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR1_WITH_MASK)] = 7013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR2)] = 8001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR2_WITH_MASK)] = 8013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL)] = 6003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL_NOT_HEARD)] = 6004;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL_WITH_MASK)] = 6015;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL_WITH_MASK_NOT_HEARD)] = 6016;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL)] = 6175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL_NOT_HEARD)] = 6180;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL_WITH_MASK)] = 6179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 6180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL)] = 6207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL_NOT_HEARD)] = 6208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL_WITH_MASK)] = 6211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 6212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR1)] = 7003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR1_WITH_MASK)] = 7015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR2)] = 8003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR2_WITH_MASK)] = 8015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL)] = 6005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL_NOT_HEARD)] = 6006;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL_WITH_MASK)] = 6041;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 6042;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL)] = 6173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL_NOT_HEARD)] = 6174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL_WITH_MASK)] = 6177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL)] = 6205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL_NOT_HEARD)] = 6206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL_WITH_MASK)] = 6209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR1)] = 7005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR1_WITH_MASK)] = 7041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR2)] = 8005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR2_WITH_MASK)] = 8041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL)] = 6007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL_NOT_HEARD)] = 6008;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL_WITH_MASK)] = 6043;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL_WITH_MASK_NOT_HEARD)] = 6044;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL)] = 6175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL_NOT_HEARD)] = 6176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL_WITH_MASK)] = 6179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 6180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL)] = 6207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL_NOT_HEARD)] = 6208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL_WITH_MASK)] = 6211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 6212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR1)] = 7007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR1_WITH_MASK)] = 7043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR2)] = 8007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR2_WITH_MASK)] = 8043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR3_WITH_MASK)] = 1;


            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL)] = 6125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL_NOT_HEARD)] = 6126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL_WITH_MASK)] = 6129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 6130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL)] = 6173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL_NOT_HEARD)] = 6174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL_WITH_MASK)] = 6177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL)] = 6205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL_NOT_HEARD)] = 6206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL_WITH_MASK)] = 6209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR1)] = 7125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR1_WITH_MASK)] = 7129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR2)] = 8125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR2_WITH_MASK)] = 8129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL)] = 6127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL_NOT_HEARD)] = 6128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL_WITH_MASK)] = 6131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL_WITH_MASK_NOT_HEARD)] = 6132;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL)] = 6175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL_NOT_HEARD)] = 6176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL_WITH_MASK)] = 6179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 6180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL)] = 6207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL_NOT_HEARD)] = 6208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL_WITH_MASK)] = 6211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 6212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR1)] = 7127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR1_WITH_MASK)] = 7131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR2)] = 8127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR2_WITH_MASK)] = 8131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR3_WITH_MASK)] = 1;

            // Mask-level codes are 89 for air, free-field and insert on every side, and 90 for
            // bone.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_AC_L)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_AC_R)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_AC_B)] = 89;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_BC_L)] = 90;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_BC_R)] = 90;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_BC_B)] = 90;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_FF_1)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_FF_2)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_FF_B)] = 89;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_IP_L)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_IP_R)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_IP_B)] = 89;

            // Speech mask WR1 entries use 1005, 1007 and 1045, and WR2 uses the same codes plus
            // 1000. Speech MCL and UCL masks use 36 and 35 on every side.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR1_L_MASK)] = 1005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR1_R_MASK)] =1007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR1_B_MASK)] = 1045;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR2_L_MASK)] = 2005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR2_R_MASK)] = 2007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR2_B_MASK)] = 2045;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_MCL_L_MASK)] = 36;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_MCL_R_MASK)] = 36;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_MCL_B_MASK)] = 36;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_UCL_L_MASK)] = 35;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_UCL_R_MASK)] = 35;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_UCL_B_MASK)] = 35;
            // Protected and Weber entries close the table. Weber left gets 302, right 301 and both
            // 306, and the both-ears not-heard Weber entry gets 214.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_1)] = 229;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_1)] = 229;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_1_NOT_HEARD)] = 230;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_1_NOT_HEARD)] = 230;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_2)] = 237;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_2)] = 237;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_2_NOT_HEARD)] = 238;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_2_NOT_HEARD)] = 238;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_WEBER_NOT_HEARD)] =214;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_WEBER)] = 302;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_WEBER)] = 301;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_WEBER)] = 306;

            // A single UpdateSymbolSets covers the whole table. Nothing here saves the user
            // settings file, so persisting the set is left to a later SaveConfigFile.
            UserSettingsManager.GetInstance.UpdateSymbolSets();
        }

        /// <summary>
        /// Writes codes into the current symbol set for the same families of AST keys as
        /// Init_IntSymbols, then calls UpdateSymbolSets once. Many masked entries here reuse the
        /// unmasked code: AC_L_UNAID_HL and AC_L_UNAID_HL_WITH_MASK are both 1, where
        /// Init_IntSymbols uses 1 and 13. BritishStandardSymbols calls it after switching the
        /// default symbol set. Called directly, it has no guard and rewrites the entries every
        /// time.
        /// </summary>
        public void Init_BritishStandardSymbols()
        {
            SymbolSet symbolSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL_WITH_MASK)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 2;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL)] = 173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL_NOT_HEARD)] = 174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL_WITH_MASK)] = 177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 178;

            // Air UCL codes differ by side here. Left uses 265 and 266 unaided and 267 and 268
            // aided; right uses 261 and 262 unaided and 263 and 264 aided. Init_IntSymbols shares
            // 205 to 212 across sides.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL)] = 265;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL_NOT_HEARD)] = 266;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL_WITH_MASK)] = 265;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 266;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR1)] = 1001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR1_WITH_MASK)] = 1011;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR2)] = 2001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR2_WITH_MASK)] = 2013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL)] = 3;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL_NOT_HEARD)] = 4;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL_WITH_MASK)] = 3;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_HL_WITH_MASK_NOT_HEARD)] = 4;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL)] = 175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL_NOT_HEARD)] = 176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL_WITH_MASK)] = 178;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL)] = 267;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL_NOT_HEARD)] = 268;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL_WITH_MASK)] = 267;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 268;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR1)] = 1003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR1_WITH_MASK)] = 1015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR2)] = 2003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR2_WITH_MASK)] = 2015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_AID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL_NOT_HEARD)] = 6;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL)] = 173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL_NOT_HEARD)] = 174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL_WITH_MASK)] = 177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL)] = 261;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL_NOT_HEARD)] = 262;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL_WITH_MASK)] = 261;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 262;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR1)] = 1005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR1_WITH_MASK)] = 1041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR2)] = 2005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR2_WITH_MASK)] = 2041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_UNAID_WR3_WITH_MASK)] = 1;

            // Right aided hearing level keeps separate masked codes (43, 44), unlike the other
            // single-side air hearing-level groups in this method.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL)] = 7;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL_NOT_HEARD)] = 8;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL_WITH_MASK)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_HL_WITH_MASK_NOT_HEARD)] = 44;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL)] = 175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL_NOT_HEARD)] = 176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL_WITH_MASK)] = 179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL)] = 263;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL_NOT_HEARD)] = 264;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL_WITH_MASK)] = 263;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 264;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR1)] = 1007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR1_WITH_MASK)] = 1007;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR2)] = 2007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR2_WITH_MASK)] = 2043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_AID_WR3_WITH_MASK)] = 1;

            // The both-ears air entries match Init_IntSymbols value for value, including the
            // separate masked hearing-level codes 129 to 132.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL)] = 125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL_NOT_HEARD)] = 126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL_WITH_MASK)] = 129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL)] = 173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL_NOT_HEARD)] = 174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL_WITH_MASK)] = 177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL)] = 205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL_NOT_HEARD)] = 206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL_WITH_MASK)] = 209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR1)] = 1125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR1_WITH_MASK)] = 1129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR2)] = 2125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR2_WITH_MASK)] = 2129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL)] = 127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL_NOT_HEARD)] = 128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL_WITH_MASK)] = 131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_HL_WITH_MASK_NOT_HEARD)] = 132;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL)] = 175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL_NOT_HEARD)] = 176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL_WITH_MASK)] = 179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL)] = 207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL_NOT_HEARD)] = 208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL_WITH_MASK)] = 211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR1)] = 1127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR1_WITH_MASK)] = 1131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR2)] = 2131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR2_WITH_MASK)] = 2131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_B_AID_WR3_WITH_MASK)] = 1;

            // Bone hearing-level entries use 41 for heard and 32 for not heard, on every side,
            // with or without mask. Aided bone hearing level uses 43 and 44 in the same way.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_NOT_HEARD)] = 32;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_WITH_MASK)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 32;

            // The bone MCL and UCL entries, unaided and aided, match the values in
            // Init_IntSymbols.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL)] = 125; 
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL_NOT_HEARD)] = 126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL_WITH_MASK)] = 129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL_NOT_HEARD)] = 44;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL_WITH_MASK)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_HL_WITH_MASK_NOT_HEARD)] = 44;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL)] = 127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL_NOT_HEARD)] = 128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL_WITH_MASK)] = 131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 132;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 40;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_NOT_HEARD)] = 32;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_WITH_MASK)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 32;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL_NOT_HEARD)] = 44;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL_WITH_MASK)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_HL_WITH_MASK_NOT_HEARD)] = 44;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 40;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 40;


            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL_NOT_HEARD)] = 32;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL_WITH_MASK)] = 41;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 32;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL_NOT_HEARD)] = 2;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL_WITH_MASK)] = 5;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_HL)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_HL_NOT_HEARD)] = 44;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_HL_WITH_MASK)] = 43;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_HL_WITH_MASK_NOT_HEARD)] = 44;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 40;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL_NOT_HEARD)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL_WITH_MASK)] = 40;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 40;


            // Left and right free-field hearing-level entries reuse the unmasked code for the
            // masked variant (3001/3002, 3003/3004, 3005/3006, 3007/3008). Both-ears keeps 3129 to
            // 3132 as in Init_IntSymbols.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL)] = 3001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL_NOT_HEARD)] = 3002;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL_WITH_MASK)] = 3001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 3002;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL)] = 3173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL_NOT_HEARD)] = 3174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL_WITH_MASK)] = 3177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 3178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL)] = 3205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL_NOT_HEARD)] = 3206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL_WITH_MASK)] = 3209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 3210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR1)] = 4001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR1_WITH_MASK)] = 4013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR2)] = 5001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR2_WITH_MASK)] = 5013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL)] = 3003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL_NOT_HEARD)] = 3004;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL_WITH_MASK)] = 3003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_HL_WITH_MASK_NOT_HEARD)] = 3004;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL)] = 3175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL_NOT_HEARD)] = 3176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL_WITH_MASK)] = 3179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 3180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL)] = 3207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL_NOT_HEARD)] = 3208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL_WITH_MASK)] = 3211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 3212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR1)] = 4003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR1_WITH_MASK)] = 4015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR2)] = 5003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR2_WITH_MASK)] = 5015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_L_AID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL)] = 3005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL_NOT_HEARD)] = 3006;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL_WITH_MASK)] = 3005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 3006;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL)] = 3173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL_NOT_HEARD)] = 3174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL_WITH_MASK)] = 3177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 3178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL)] = 3205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL_NOT_HEARD)] = 3206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL_WITH_MASK)] = 3209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 3210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR1)] = 4005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR1_WITH_MASK)] = 4041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR2)] = 5005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR2_WITH_MASK)] = 5041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL)] = 3007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL_NOT_HEARD)] = 3008;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL_WITH_MASK)] = 3007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_HL_WITH_MASK_NOT_HEARD)] = 3008;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL)] = 3175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL_NOT_HEARD)] = 3176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL_WITH_MASK)] = 3176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 3180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL)] = 3207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL_NOT_HEARD)] = 3208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL_WITH_MASK)] = 3211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 3212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR1)] = 4007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR1_WITH_MASK)] = 4043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR2)] = 5007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR2_WITH_MASK)] = 5043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_R_AID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL)] = 3125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_NOT_HEARD)] = 3126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_WITH_MASK)] = 3129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 3130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL)] = 3173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL_NOT_HEARD)] = 3174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL_WITH_MASK)] = 3177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 3178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL)] = 3205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL_NOT_HEARD)] = 3206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL_WITH_MASK)] = 3209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 3210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR1)] = 4125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR1_WITH_MASK)] = 4129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR2)] = 5125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR2_WITH_MASK)] = 5129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL)] = 3127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL_NOT_HEARD)] = 3128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL_WITH_MASK)] = 3131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_HL_WITH_MASK_NOT_HEARD)] = 3132;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL)] = 3175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL_NOT_HEARD)] = 3180;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL_WITH_MASK)] = 3179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 3180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL)] = 3207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL_NOT_HEARD)] = 3208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL_WITH_MASK)] = 3211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 3212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR1)] = 4127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR1_WITH_MASK)] = 4131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR2)] = 5127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR2_WITH_MASK)] = 5131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_AID_WR3_WITH_MASK)] = 1;

            // Left insert hearing-level entries keep separate masked codes (6013 to 6016), but
            // right insert ones reuse the unmasked codes (6005/6006 and 6007/6008).
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL)] = 6001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL_NOT_HEARD)] = 6002;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL_WITH_MASK)] = 6013;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 6014;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL)] = 6173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL_NOT_HEARD)] = 6174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL_WITH_MASK)] = 6177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL)] = 6205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL_NOT_HEARD)] = 6206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL_WITH_MASK)] = 6209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR1)] = 7001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR1_WITH_MASK)] = 7013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR2)] = 8001;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR2_WITH_MASK)] = 8013;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL)] = 6003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL_NOT_HEARD)] = 6004;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL_WITH_MASK)] = 6015;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_HL_WITH_MASK_NOT_HEARD)] = 6016;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL)] = 6175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL_NOT_HEARD)] = 6180;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL_WITH_MASK)] = 6179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_MCL_WITH_MASK_NOT_HEARD)] = 6180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL)] = 6207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL_NOT_HEARD)] = 6208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL_WITH_MASK)] = 6211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_UCL_WITH_MASK_NOT_HEARD)] = 6212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR1)] = 7003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR1_WITH_MASK)] = 7015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR2)] = 8003;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR2_WITH_MASK)] = 8015;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_L_AID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL)] = 6005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL_NOT_HEARD)] = 6006;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL_WITH_MASK)] = 6005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 6006;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL)] = 6173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL_NOT_HEARD)] = 6174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL_WITH_MASK)] = 6177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL)] = 6205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL_NOT_HEARD)] = 6206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL_WITH_MASK)] = 6209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR1)] = 7005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR1_WITH_MASK)] = 7041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR2)] = 8005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR2_WITH_MASK)] = 8041;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL)] = 6007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL_NOT_HEARD)] = 6008;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL_WITH_MASK)] = 6007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_HL_WITH_MASK_NOT_HEARD)] = 6008;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL)] = 6175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL_NOT_HEARD)] = 6176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL_WITH_MASK)] = 6179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_MCL_WITH_MASK_NOT_HEARD)] = 6180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL)] = 6207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL_NOT_HEARD)] = 6208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL_WITH_MASK)] = 6211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_UCL_WITH_MASK_NOT_HEARD)] = 6212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR1)] = 7007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR1_WITH_MASK)] = 7043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR2)] = 8007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR2_WITH_MASK)] = 8043;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_R_AID_WR3_WITH_MASK)] = 1;


            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL)] = 6125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL_NOT_HEARD)] = 6126;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL_WITH_MASK)] = 6129;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 6130;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL)] = 6173;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL_NOT_HEARD)] = 6174;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL_WITH_MASK)] = 6177;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_MCL_WITH_MASK_NOT_HEARD)] = 6178;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL)] = 6205;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL_NOT_HEARD)] = 6206;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL_WITH_MASK)] = 6209;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_UCL_WITH_MASK_NOT_HEARD)] = 6210;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR1)] = 7125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR1_WITH_MASK)] = 7129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR2)] = 8125;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR2_WITH_MASK)] = 8129;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_UNAID_WR3_WITH_MASK)] = 1;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL)] = 6127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL_NOT_HEARD)] = 6128;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL_WITH_MASK)] = 6131;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_HL_WITH_MASK_NOT_HEARD)] = 6132;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL)] = 6175;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL_NOT_HEARD)] = 6176;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL_WITH_MASK)] = 6179;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_MCL_WITH_MASK_NOT_HEARD)] = 6180;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL)] = 6207;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL_NOT_HEARD)] = 6208;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL_WITH_MASK)] = 6211;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_UCL_WITH_MASK_NOT_HEARD)] = 6212;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR1)] = 7127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR1_WITH_MASK)] = 7131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR2)] = 8127;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR2_WITH_MASK)] = 8131;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR3)] = 1;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.IP_B_AID_WR3_WITH_MASK)] = 1;

            // From here to the end, the mask-level, speech mask, protected and Weber values are
            // the same as at the end of Init_IntSymbols.
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_AC_L)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_AC_R)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_AC_B)] = 89;
                    
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_BC_L)] = 90;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_BC_R)] = 90;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_BC_B)] = 90;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_FF_1)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_FF_2)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_FF_B)] = 89;
                    
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_IP_L)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_IP_R)] = 89;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.MASK_LEVEL_IP_B)] = 89;

            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR1_L_MASK)] = 1005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR1_R_MASK)] = 1007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR1_B_MASK)] = 1045;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR2_L_MASK)] = 2005;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR2_R_MASK)] = 2007;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_WR2_B_MASK)] = 2045;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_MCL_L_MASK)] = 36;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_MCL_R_MASK)] = 36;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_MCL_B_MASK)] = 36;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_UCL_L_MASK)] = 35;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_UCL_R_MASK)] = 35;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.SPEECH_UCL_B_MASK)] = 35;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_1)] = 229;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_1)] = 229;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_1_NOT_HEARD)] = 230;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_1_NOT_HEARD)] = 230;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_2)] = 237;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_2)] = 237;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_L_PROTECTED_2_NOT_HEARD)] = 238;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.AC_R_PROTECTED_2_NOT_HEARD)] = 238;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_WEBER_NOT_HEARD)] =214;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_WEBER)] = 302;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_WEBER)] = 301;
            symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_B_WEBER)] = 306;

            // As in Init_IntSymbols, only UpdateSymbolSets runs. No save happens here or in
            // BritishStandardSymbols.
            UserSettingsManager.GetInstance.UpdateSymbolSets();
        }

        /// <summary>
        /// Runs once, guarded by the same CustomizationComplete flag as the customization block in
        /// WeltelixSetup. The flag is set and passed to UpdateAdvancedSettings before the symbols
        /// are written. A failure inside Init_BritishStandardSymbols is therefore not retried on
        /// the next call.
        /// </summary>
        public void BritishStandardSymbols()
        {
            if (!SetupManager.GetInstance.AdvancedSettings.CustomizationComplete)
            {
                // DefaultSymbolSet is changed before any symbol is written.
                // Init_BritishStandardSymbols then writes into whichever set GetCurrentSymbolSet
                // returns at that moment.
                SetupManager.GetInstance.AdvancedSettings.DefaultSymbolSet = (int)DefaultSymbolSets.DF_British_Standard;

                SetupManager.GetInstance.AdvancedSettings.CustomizationComplete = true;
                SetupManager.GetInstance.UpdateAdvancedSettings();

                Init_BritishStandardSymbols();
            }
            
        }

        /// <summary>
        /// Applies the DF_MELDADOR preset. The guarded block runs while
        /// AdvancedSettings.SpecialConfig holds any other value. It rewrites some symbols, layout,
        /// manual-test, speech and advanced settings, the default automatic test, two report files
        /// and a set of language strings. The feature flags, the automatic test definition and
        /// NoResponseValue after the block are set on every call, whether or not the block ran.
        /// </summary>
        public void GNUSSetup()
        {
            if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig != (int)SpecialConfigs.DF_MELDADOR)
            {
                // The field is set first and the setting copies it, so both hold DF_MELDADOR. The
                // marker is in place before any other step, so a throw later in the block still
                // leaves this session treating the preset as applied.
                _specialConfig = (int)SpecialConfigs.DF_MELDADOR;
                SetupManager.GetInstance.AdvancedSettings.SpecialConfig = _specialConfig;

                SymbolSet symbolSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

                // These bone-conduction and free-field-both codes match those in the customization
                // block of WeltelixSetup.
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL)] = 65;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_NOT_HEARD)] = 66;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_WITH_MASK)] = 33;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_L_UNAID_HL_WITH_MASK_NOT_HEARD)] = 34;

                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL)] = 69;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_NOT_HEARD)] = 70;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_WITH_MASK)] = 37;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.BC_R_UNAID_HL_WITH_MASK_NOT_HEARD)] = 38;

                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL)] = 189;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_NOT_HEARD)] = 190;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_WITH_MASK)] = 193;
                symbolSet.Symbols[Enum.GetName(typeof(AST), AST.FF_B_UNAID_HL_WITH_MASK_NOT_HEARD)] = 194;

                // One UpdateSymbolSets pushes all three symbol groups. They are saved by the
                // single UserSettingsManager.SaveConfigFile near the end of the block.
                UserSettingsManager.GetInstance.UpdateSymbolSets();

                // The Weber, extended tables and categories tabs are hidden, the screening button
                // is shown and IncreasedTableSize is turned on. All of this is pushed in one
                // UpdateAudiogramLayout.
                UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberTab = false;
                UserSettingsManager.GetInstance.AudiogramLayout.IncreasedTableSize = true;
                UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab = false;
                UserSettingsManager.GetInstance.AudiogramLayout.ShowCategoriesTab = false;
                UserSettingsManager.GetInstance.AudiogramLayout.ShowScreeningButton = true;
                UserSettingsManager.GetInstance.UpdateAudiogramLayout();

                // Two manual-test flags are turned on and pushed right away with UpdateManualTest.
                UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually = true;
                UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB = true;
                UserSettingsManager.GetInstance.UpdateManualTest();

                UserSettingsManager.GetInstance.SpeechAudiogramLayout.ShowSpeechAudioGram = false;
                UserSettingsManager.GetInstance.UpdateSpeechAudiogramLayout();

                // Three of the eleven PTA flags end up true, at indices 2, 4 and 6. If
                // PTAFrequencies holds fewer than eleven entries, the write to index 10 throws
                // before UpdateSpeechSettings runs.
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[0] = false; // 125
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[1] = false; // 250
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[2] = true; // 500
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[3] = false; // 750
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[4] = true; // 1kHz
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[5] = false; // 1,5kHz
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[6] = true; // 2kHz
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[7] = false; // 3kHz
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[8] = false; // 4kHz
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[9] = false; // 6kHz
                UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[10] = false; // 8kHz
                // SpeechTableIndex is set before UpdateSpeechSettings, so it is pushed together
                // with the PTA flags.
                UserSettingsManager.GetInstance.SpeechSettings.SpeechTableIndex = 1;

                UserSettingsManager.GetInstance.UpdateSpeechSettings();

                // The patient database row height becomes 50, and multiple operator settings and
                // the close warning are turned on. SetupManager pushes and saves these before the
                // automatic test changes below.
                SetupManager.GetInstance.AdvancedSettings.PatientDatabaseRowHeight = 50;
                SetupManager.GetInstance.AdvancedSettings.EnableMultipleOperatorSettings = true;
                SetupManager.GetInstance.AdvancedSettings.CloseWarningDialog = true;
                SetupManager.GetInstance.UpdateAdvancedSettings();

                SetupManager.GetInstance.SaveConfigFile();

                // The default automatic test becomes DF_Test4, the same entry whose definition is
                // edited after the block. UpdateAutomaticTest and
                // UserSettingsManager.SaveConfigFile follow, after all of this preset's
                // user-settings groups.
                UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = (int)AutoTestTypes.DF_Test4;

                UserSettingsManager.GetInstance.UpdateAutomaticTest();
                UserSettingsManager.GetInstance.SaveConfigFile();

                try
                {
                    // Both copies share one try. File.Copy does not overwrite, so if the first
                    // target already exists, the IOException also skips the second copy. The
                    // second copy stores a .bin file from Backup\data under a .frx report name.
                    // Relative paths resolve against the current working directory.
                    File.Copy("Backup/Reports/Audio_Report/01_Standard_US.frx", "Audio_Report/01_Standard_US.frx");
                    File.Copy("Backup/data/qs.bin", "Speech_Report/15_QuickSIN.frx");
                }
                catch (Exception)
                {

                }

                // LoadedLanguage is indexed by number. Each listed entry is replaced with a fixed
                // English text, whatever language is loaded, and unlisted entries keep their
                // loaded text.
                LanguageManager.GetInstance.LoadedLanguage[203] = "Start test";

                LanguageManager.GetInstance.LoadedLanguage[15] = "No operator";

                LanguageManager.GetInstance.LoadedLanguage[287] = "Username";

                LanguageManager.GetInstance.LoadedLanguage[300] = "Operation panel";

                LanguageManager.GetInstance.LoadedLanguage[306] = "Auto test";

                LanguageManager.GetInstance.LoadedLanguage[318] = "Pause auto test";

                LanguageManager.GetInstance.LoadedLanguage[331] = "Tone length";

                LanguageManager.GetInstance.LoadedLanguage[332] = "Random interval";

                LanguageManager.GetInstance.LoadedLanguage[345] = "Ear to be tested at start-up";

                LanguageManager.GetInstance.LoadedLanguage[347] = "Tone length in seconds";

                LanguageManager.GetInstance.LoadedLanguage[348] = "Min. random interval";

                LanguageManager.GetInstance.LoadedLanguage[355] = "Start-up settings";

                LanguageManager.GetInstance.LoadedLanguage[356] = "Shortcut for control keys";

                LanguageManager.GetInstance.LoadedLanguage[357] = "Fixed tone length";

                LanguageManager.GetInstance.LoadedLanguage[374] = "Pulsed or steady";

                LanguageManager.GetInstance.LoadedLanguage[382] = "Manual hearing test";

                LanguageManager.GetInstance.LoadedLanguage[383] = "Automatic hearing test";

                LanguageManager.GetInstance.LoadedLanguage[384] = "Masking level dB";


                LanguageManager.GetInstance.LoadedLanguage[411] = "Out of category";

                LanguageManager.GetInstance.LoadedLanguage[550] = "HSE Category";

                LanguageManager.GetInstance.LoadedLanguage[557] = "Category";

                LanguageManager.GetInstance.LoadedLanguage[560] = "Category 1: Normal hearing level";

                LanguageManager.GetInstance.LoadedLanguage[561] = "Category 2: Mild hearing loss";

                LanguageManager.GetInstance.LoadedLanguage[562] = "Category 3: Moderate hearing loss";

                LanguageManager.GetInstance.LoadedLanguage[563] = "Category 4: Moderate to severe hearing loss";

                LanguageManager.GetInstance.LoadedLanguage[697] = "Category";

                LanguageManager.GetInstance.LoadedLanguage[713] = "Pure tone";

                LanguageManager.GetInstance.LoadedLanguage[736] = "WRS";
                // Called once, after every replacement above, to write the changed language table
                // out.
                LanguageManager.GetInstance.WriteUpdatedLanguageFile();

                // SetLanguage runs on both panels after the table changes, so any text they read
                // from it comes from the replaced entries.
                MainForm.GetInstance.RightControl.OperationControlContainer.SetLanguage();
                MainForm.GetInstance.LeftControl.SetLanguage();
            }

            // activate frequency selektion
            InstrumentManager.GetInstance.Feature.FrequencySelection = true;

            // Only AutTest_XXdB_Random and AutTestSetup are on among these four. They are set
            // before SetupAutomaticTests, so that call runs with the new flags and
            // FrequencySelection already in place.
            InstrumentManager.GetInstance.Feature.AutTest_20dB = false;
            InstrumentManager.GetInstance.Feature.AutTest_XXdB = false;
            InstrumentManager.GetInstance.Feature.AutTest_XXdB_Random = true;
            InstrumentManager.GetInstance.Feature.AutTestSetup = true;

            InstrumentManager.GetInstance.SetupAutomaticTests();

            // The DF_Test4 entry is looked up after SetupAutomaticTests, and its name and
            // RandomizeFrequencies are changed on the object stored there. These edits are in
            // memory only and are repeated on every call.
            AutoTestHelperObject definition = InstrumentManager.GetInstance.AutoTests[(int)AutoTestTypes.DF_Test4];
            definition.FriendlyName = "xxdB Auto Test";
            definition.RandomizeFrequencies = false;

            // Set directly on the table control on every call, like the feature flags above.
            MainForm.GetInstance.RightControl.AudiogramTableControl.NoResponseValue = true;
        }

        /// <summary>
        /// Stores DF_ZENREVO in both the field and AdvancedSettings.SpecialConfig. Nothing else
        /// changes, and neither UpdateAdvancedSettings nor a save is called here, so pushing or
        /// persisting the value is left to the caller.
        /// </summary>
        public void GNUKSetup()
        {
            _specialConfig = (int)SpecialConfigs.DF_ZENREVO;
            SetupManager.GetInstance.AdvancedSettings.SpecialConfig = _specialConfig;
        }

        /// <summary>
        /// Applies the DF_FenvoDor preset once. It shows a logo, changes general, category, manual
        /// and layout settings, writes the marker, replaces nine custom fields, resets patient
        /// answers if a field was added, extracts report templates and refreshes the audiogram
        /// views. The marker is written only after the logo and settings steps, so a throw in those
        /// steps leaves it unset and the next call starts over. A throw in the custom field,
        /// patient or refresh steps happens after the marker is set.
        /// </summary>
        public void FenvodorSetup()
        {
            if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig != (int)SpecialConfigs.DF_FenvoDor)
            {

                // Same folder setup as WeltelixSetup's branding: Customization is created under
                // the startup path if it is missing.
                DirectoryInfo startupDir = new DirectoryInfo(Application.StartupPath);

                if (!new DirectoryInfo(Application.StartupPath + "\\Customization").Exists)
                {
                    startupDir.CreateSubdirectory("Customization");
                }

                // The logo path is the same Customization\oc_logo.png used by the branding in
                // WeltelixSetup. If that preset already copied its logo there, this check finds
                // the file and keeps it, so this preset shows that logo instead of copying its
                // own.
                if (!new FileInfo(Application.StartupPath + "\\Customization\\oc_logo.png").Exists)
                {
                    // The logo source is rfs02 rather than WeltelixSetup's rfs01, but it is copied
                    // only when no logo is there yet. CopyTo is not inside a try, so a missing
                    // source throws before any setting is changed.
                    FileInfo file = new FileInfo(startupDir.FullName + "\\Backup\\data\\rfs02.da7");

                    file.CopyTo(Application.StartupPath + "\\Customization\\oc_logo.png", true);
                }

                OperationControlContainer container = MainForm.GetInstance.RightControl.OperationControlContainer;

                // Same display steps as in WeltelixSetup. The image file stays open while shown,
                // and the box is 10 pixels wider than the image, so a 150 x 40 image gives a 160 x
                // 40 box.
                container.PictureBoxImage.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Customization", "oc_logo.png"));

                container.PictureBoxImage.Size = new System.Drawing.Size(container.PictureBoxImage.Image.Size.Width + 10, container.PictureBoxImage.Image.Size.Height);

                container.PictureBoxImage.SizeMode = PictureBoxSizeMode.CenterImage;

                container.PictureBoxImage.Top = 30;

                // Left and right are swapped with the swap button shown, the left and top side are
                // not collapsed, and no shadow is shown on a new test. All of this is pushed with
                // UpdateGeneralSettings.
                UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight = true;
                UserSettingsManager.GetInstance.GeneralSettings.ShowSwapLeftRightButton = true;
                UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide = false;
                UserSettingsManager.GetInstance.GeneralSettings.ShowShadowOnNewTest = false;
                UserSettingsManager.GetInstance.UpdateGeneralSettings();

                UserSettingsManager.GetInstance.CategorySettings.MerluzziCategory = true;
                UserSettingsManager.GetInstance.UpdateCategorySettings();

                // SetNotHeardSymbol is turned off here, the opposite of BADSetup.
                UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol = false;
                UserSettingsManager.GetInstance.UpdateManualTest();

                UserSettingsManager.GetInstance.AudiogramLayout.ShowUnevenFrequencies = true;
                UserSettingsManager.GetInstance.UpdateAudiogramLayout();
                // This save comes after the layout update but before PreserveAutotestOnCancel is
                // set below. No UpdateAutomaticTest call follows in this method.
                UserSettingsManager.GetInstance.SaveConfigFile();

                UserSettingsManager.GetInstance.AutomaticTest.PreserveAutotestOnCancel = true;

                // The marker is written here, after the logo and settings steps and before the
                // custom fields. From now on, the check at the top fails on later calls in this
                // session.
                SetupManager.GetInstance.AdvancedSettings.SpecialConfig = (int)SpecialConfigs.DF_FenvoDor;

                SetupManager.GetInstance.UpdateAdvancedSettings();

                // The nine fixed descriptions are added in order, and their position sets the key:
                // the first gets key 1 and the ninth key 9. Reordering the list changes which
                // stored field each description replaces.
                List<string> customFields = new List<string>();

                // Modifica la descrizione dei campi personalizzati
                customFields.Add("-Ha subito traumi cranici?");
                customFields.Add("-Ha usato armi da fuoco?");
                customFields.Add("-Ha frequentato ambienti rumorosi?");
                customFields.Add("-Ha praticato immersioni oltre i 4m?");
                customFields.Add("-Ha usato farmaci ototossici?");
                customFields.Add("-Acufeni?");
                customFields.Add("-Otiti?");
                customFields.Add("-Porta protesi acustiche?");
                customFields.Add("Commento");
                
                // key follows the position in the list. changed records whether any field was
                // added, and that decides whether patient records are rewritten below.
                int key = 1;
                bool changed = false;
                
                CustomField cf;
                foreach(string fieldDescription in customFields)
                {  
                    // Trace for position 3: a field stored under key 3 is removed if its Key
                    // differs from the third description. If no field with the third description
                    // exists anywhere, a new one with key 3 is added and changed becomes true. A
                    // field already holding the right text is left alone. A matching description
                    // stored under another key is also kept, after the mismatched field at key 3
                    // has been removed.
                    cf = SetupManager.GetInstance.CustomFields.GetCustomField(key); 
                    if (cf != null)
                    {
                        if (cf.Key != fieldDescription)
                        {
                            SetupManager.GetInstance.CustomFields.RemoveCustomField(cf);
                        }
                    }

                    if (SetupManager.GetInstance.CustomFields.GetCustomField(fieldDescription) == null)
                    {
                        // A new field gets an empty value and true as its last constructor
                        // argument. Only additions set changed; removals alone do not.
                        SetupManager.GetInstance.CustomFields.AddCustomField(new CustomField(key,fieldDescription, "", true));
                        changed = true;
                    }

                    key++;
                }
  
                // Custom fields are pushed and saved whether or not anything changed.
                SetupManager.GetInstance.UpdateCustomFields();
                SetupManager.GetInstance.SaveConfigFile();


                // aggiorna il campo dei rispettivi pazienti con quello nuovo ...
                if (changed)
                {
                    // Runs only when a field was added. Each patient row is mapped, edited and
                    // written back one at a time, so a failure partway leaves earlier patients
                    // already updated.
                    foreach (DataRow pdr in PersistenceManager.GetInstance.GetPatientDBGateway().GetPatients().Rows)
                    {
                        Patient patient = PersistenceManager.GetInstance.GetPatientDBGateway().MapDataRowToPatient(pdr);

                        // The bound is Count - 1, so the last item in each patient's list keeps
                        // its value. With nine items, indices 0 to 7 become "No" and index 8 is
                        // left as it was. A patient with no items is skipped, since 0 < -1 is
                        // false. Earlier answers in the reset items are overwritten.
                        for (int i = 0; i < patient.CustomFields.Items.Count - 1; i++)
                            patient.CustomFields.Items[i].Value = "No";
                        
                        PersistenceManager.GetInstance.GetPatientDBGateway().UpdatePatient(patient);
                    }
                }


                // Extraction failures, such as a missing archive or a wrong password, are caught
                // and ignored, so the refresh below runs either way. The archive path is relative
                // and resolves against the current working directory.
                try
                {
                    FastZip fastZip = new FastZip();
                    fastZip.Password = "<zip-password>";

                    fastZip.ExtractZip("Backup/data/blntbrF.bin", "Audio_Report", null);
                }
                catch (Exception)
                {

                }

                // The audiogram display and table are refreshed last, after the settings and
                // category changes above.
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.RefreshAll();
                MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
            }
        }
    }
}
