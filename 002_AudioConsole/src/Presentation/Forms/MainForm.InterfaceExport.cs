/*
 * Exports PDF reports and writes interface data back to external programs, and also holds the main
 * form's layout, threading and toolbar plumbing. ExportPDFFromInterface picks the tympanogram or
 * audiogram measure held by SessionManager and reads PDF options from either the per-interface
 * GenericInterfaceSettings or the global AdvancedSettings. For each configured report it reloads
 * the report combobox, finds the item whose text matches, and has ReportManager export it under a
 * name built from the patient ID, MakeDateFormat and GetDateAndTimeOfMeasure. HandleXML2Close and
 * HandleXML3Close write the session's interface data arrays to the shared XML2/XML3 output file;
 * the XML2 path first stamps instrument details into the measures. The rest of the file rescales
 * controls for DPI, repositions buttons on resize, marshals button enabling onto the UI thread,
 * exposes controls and runs toolbar commands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.UserControls;
using Quadetor.Common;
using AudioConsole.Properties;
using Himsa.Noah.Modules;
using Patient = AudioConsole.BusinessLogic.Concepts.Patient;
using Action = Himsa.Noah.Modules.Action;
using AudioConsole.BusinessLogic;
using Quadetor;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using AudioConsole.BusinessLogic.Commands;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.Forms
{
    public partial class MainForm : Form, AudioConsole.Interfaces.IMultiLanguage, Himsa.Noah.Modules.ICallbackHandler
    {
        public void ExportPDFFromInterface()
        {
            // measure stays null when neither session has usable data, and then the method does
            // nothing at all.
            AudioConsole.BusinessLogic.Concepts.Measure measure = null;
            // The tympanogram path is taken when XML3 interface data slot 1 holds "Imp" or the
            // session started as an impedance test. Slot 1 is compared by string value, ignoring case
            // as the other XML3 test-kind checks do, so "IMP" from an input file matches.
            if (SessionManager.GetInstance.T1 != null && SessionManager.GetInstance.T1.HasData && (string.Equals(SessionManager.GetInstance.XML3InterfaceData[1] as string, "Imp", StringComparison.OrdinalIgnoreCase) ||
                                                             SessionManager.GetInstance.StartNewTestType == MeasureTypes.ImpedanceSession))
            {
                measure = SessionManager.GetInstance.T1;
            }
            else if (SessionManager.GetInstance.A1 != null && SessionManager.GetInstance.A1.HasData() && SessionManager.GetInstance.StartNewTestType == MeasureTypes.AudioSession)
            {
                // The audiogram is chosen only when the tympanogram branch did not match, A1 has
                // data and the session was started as an audio test. An audio session whose T1
                // also has data and whose XML3 slot 1 says "Imp" therefore exports the tympanogram
                // instead.
                measure = SessionManager.GetInstance.A1;
            }

            if (measure != null)
            {
                // With these defaults, isNeedToGeneratePdf stays false unless one of the branches
                // below sets it, and then no export happens.
                bool isNeedToGeneratePdf = false;
                string pdfFilepath = "";
                List<string> reportsToAutoGenerate = new List<string>();
                List<string> speechReportsToAutoGenerate = new List<string>();
                // DEFAULT, NOAH and TXT take their PDF options from the global AdvancedSettings.
                // Every other interface reads its own GenericInterfaceSettings entry.
                if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.DEFAULT &&
                    SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH &&
                    SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.TXT)
                {
                    // XML2 and XML3 share the single entry under the key "XML2/XML3". Any other
                    // interface is looked up by its enum name, so GDT uses the key "GDT".
                    string settingsObjKey = SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3
                    ? "XML2/XML3" : SetupManager.GetInstance.ProgramInterface.ToString();
                    // The as cast yields null when the entry is of another type, and the member
                    // reads below then throw NullReferenceException.
                    GenericInterfaceSettings settings = SetupManager.GetInstance.InterfaceSettings[settingsObjKey] as GenericInterfaceSettings;
                    // Settings are read only when A1 exists. With A1 null, even a tympanogram
                    // measure leaves isNeedToGeneratePdf false in this branch.
                    if (SessionManager.GetInstance.A1 != null)
                    {
                        // && binds tighter than ||. A PDF is generated when GeneratePDF is set, or
                        // on GDT whenever the audiogram has speech data, even if GeneratePDF is
                        // off.
                        isNeedToGeneratePdf = settings.GeneratePDF || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT && SessionManager.GetInstance.A1.HasSpeechData();
                        pdfFilepath = settings.PdfFilepath;
                        // The report list is chosen by the measure's type, so audiogram and
                        // tympanogram sessions can have different lists.
                        reportsToAutoGenerate = settings.GetReportsToAutoGenerateByType(measure.Type);
                        speechReportsToAutoGenerate = settings.SpeechReportsToAutoGenerate;
                    }

                }
                else
                {
                    isNeedToGeneratePdf = SetupManager.GetInstance.AdvancedSettings.GeneratePDFFile;
                    pdfFilepath = SetupManager.GetInstance.AdvancedSettings.PDFOutput;
                    reportsToAutoGenerate = SetupManager.GetInstance.AdvancedSettings.GetReportsToAutoGenerateByType(measure.Type);
                    speechReportsToAutoGenerate = SetupManager.GetInstance.AdvancedSettings.SpeechReportsToAutoGenerate;
                }


                if (isNeedToGeneratePdf)
                {
                    // After CreateDirectory the folder is checked again. If it still does not
                    // exist, a message is shown and the method returns with nothing exported.
                    if (!System.IO.Directory.Exists(pdfFilepath))
                    {

                        System.IO.Directory.CreateDirectory(pdfFilepath);
                        if (!System.IO.Directory.Exists(pdfFilepath))
                        {
                            System.Windows.Forms.MessageBox.Show("AudioConsole was not able to create directory: " + pdfFilepath);
                            return;
                        }
                    }

                    // Measure types other than audio and impedance keep an empty code and the
                    // "01_Standard" report name.
                    string code = "";
                    string standardReportName = "01_Standard";
                    if (measure.Type == MeasureTypes.AudioSession)
                        code = "_Audiogram_";
                    else if (measure.Type == MeasureTypes.ImpedanceSession)
                    {
                        code = "_Tympanogram_";
                        standardReportName = "01_Tymp";
                    }

                    // Fills ReportCombobox with the reports for this measure type. The loop
                    // reloads it again for every report name.
                    GetInstance.LoadReports(measure.Type);
                    // A new list is built instead of adding to the one obtained from settings, so
                    // the settings' list is not modified here.
                    if (reportsToAutoGenerate.Count == 0)
                    {
                        reportsToAutoGenerate = new List<string>();
                        reportsToAutoGenerate.Add(standardReportName);
                    }
                    // Speech reports are exported only from the audiogram branch, so this default
                    // is in effect always "01_Standard".
                    if (speechReportsToAutoGenerate.Count == 0)
                    {
                        speechReportsToAutoGenerate = new List<string>();
                        speechReportsToAutoGenerate.Add(standardReportName);
                    }


                    // Export PDF files
                    foreach (string reportName in reportsToAutoGenerate)
                    {
                        // This reload is needed because the speech loop below replaces the
                        // combobox items with speech reports. Without it, the next report name
                        // would be searched among speech reports.
                        GetInstance.LoadReports(measure.Type);

                        // Substring(3) drops the first three characters, so "01_Standard" becomes
                        // "Standard.pdf". A name shorter than three characters throws
                        // ArgumentOutOfRangeException outside the try blocks, which ends the
                        // export. The full name is pdfFilepath + ID + "_" + ddMMyyyy + "_" +
                        // HHmmss + code + that file name. Nothing is inserted after pdfFilepath,
                        // so the folder path needs its own trailing separator for the file to land
                        // inside it.
                        string outputFilename = reportName.Substring(3) + ".pdf";
                        //Create filename
                        string exportFileName = pdfFilepath + SessionManager.GetInstance.CurrentPatient.ID + "_" + MakeDateFormat(measure.DateAndTime) + "_" + GetDateAndTimeOfMeasure(measure.DateAndTime)
                        + code + outputFilename;
                        //save the filename we are currently exporting
                        ReportManager.GetInstance.ExportFilename = exportFileName;
                        // The placeholder new item is replaced by the first item whose Text equals
                        // the report name exactly. The cast in the loop assumes every item in the
                        // combobox is a ComboBoxExItem.
                        AudioConsole.Presentation.UserControls.ComboBoxExItem currentReportCbItem = new AudioConsole.Presentation.UserControls.ComboBoxExItem();
                        foreach (object o in GetInstance.ReportCombobox.Items)
                        {
                            AudioConsole.Presentation.UserControls.ComboBoxExItem cbItem = (AudioConsole.Presentation.UserControls.ComboBoxExItem)o;
                            if (cbItem.Text == reportName)
                            {
                                currentReportCbItem = cbItem;
                                break;
                            }
                        }

                        // Only audio and impedance measures have cases here. For any other type
                        // nothing is exported for this report.
                        switch (measure.Type)
                        {
                            // An exception in either branch is shown in a message box, and the
                            // loop then moves on to the next report name.
                            case MeasureTypes.AudioSession:
                                //Audiogram Test

                                try
                                {
                                    ReportManager.GetInstance.ExportFilename = exportFileName;

                                    // Export happens only when a matching item with non-empty text
                                    // was found.
                                    if (currentReportCbItem != null && currentReportCbItem.Text != string.Empty)
                                    {
                                        // Every interface listed here exports the report. GDT is
                                        // the only one with an extra condition.
                                        switch (SetupManager.GetInstance.ProgramInterface)
                                        {
                                            case ProgramInterfaces.DEFAULT:
                                            case ProgramInterfaces.XML:
                                            case ProgramInterfaces.TXT:
                                            case ProgramInterfaces.VAL:
                                            case ProgramInterfaces.IDS:
                                            case ProgramInterfaces.NOAH:
                                            case ProgramInterfaces.WEBAPI:
                                                ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                break;
                                            case ProgramInterfaces.GDT:

                                                // For GDT type "6311" the main audiogram report is
                                                // skipped. The speech reports below are still
                                                // exported.
                                                if (GdtType != "6311")
                                                {
                                                    ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                }

                                                break;
                                            case ProgramInterfaces.XML2:

                                                ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                break;
                                            case ProgramInterfaces.XML3:
                                                ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                break;
                                        }
                                    }

                                    // Speech reports are produced only for audiogram measures that
                                    // carry speech data, and always after the main report.
                                    if (SessionManager.GetInstance.A1.HasSpeechData())
                                    {
                                        foreach (string speechReportName in speechReportsToAutoGenerate)
                                        {
                                            // This name uses measure.Patient.ID rather than
                                            // CurrentPatient. "Speech_" follows the time directly
                                            // with no underscore, so time 090507 gives
                                            // "...090507Speech_Standard.pdf".
                                            outputFilename = speechReportName.Substring(3) + ".pdf";
                                            //Create filename
                                            exportFileName = pdfFilepath + measure.Patient.ID + "_" + MakeDateFormat(measure.DateAndTime) + "_" +
                                            GetDateAndTimeOfMeasure(measure.DateAndTime) + "Speech_" +
                                            outputFilename;
                                            //save the filename we are currently exporting
                                            ReportManager.GetInstance.ExportFilename = exportFileName;
                                            // Replaces the combobox items with the speech reports
                                            // before searching them. Because of this, the outer
                                            // loop must reload the measure's reports on its next
                                            // pass.
                                            GetInstance.LoadReports(MeasureTypes.SpeechSession);
                                            AudioConsole.Presentation.UserControls.ComboBoxExItem currentSpeechReportCbItem = new AudioConsole.Presentation.UserControls.ComboBoxExItem();
                                            foreach (object o in GetInstance.ReportCombobox.Items)
                                            {
                                                AudioConsole.Presentation.UserControls.ComboBoxExItem cbItem = (AudioConsole.Presentation.UserControls.ComboBoxExItem)o;
                                                if (cbItem.Text == speechReportName)
                                                {
                                                    currentSpeechReportCbItem = cbItem;
                                                    break;
                                                }
                                            }
                                            // Speech exports do not go through the GDT "6311"
                                            // check.
                                            if (currentSpeechReportCbItem != null && currentSpeechReportCbItem.Text != string.Empty)
                                                ReportManager.GetInstance.HandleReport(currentSpeechReportCbItem, ReportAction.Export);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                break;
                            // The impedance branch dispatches the same way as the audio branch but
                            // exports no speech reports.
                            case MeasureTypes.ImpedanceSession:
                                //Tympanogram Test
                                try
                                {
                                    ReportManager.GetInstance.ExportFilename = exportFileName;

                                    // Only Text is checked here. The item is never null because it
                                    // starts as a new instance.
                                    if (currentReportCbItem.Text != string.Empty)
                                    {
                                        switch (SetupManager.GetInstance.ProgramInterface)
                                        {
                                            case ProgramInterfaces.DEFAULT:
                                            case ProgramInterfaces.XML:
                                            case ProgramInterfaces.TXT:
                                            case ProgramInterfaces.VAL:
                                            case ProgramInterfaces.IDS:
                                            case ProgramInterfaces.NOAH:
                                            case ProgramInterfaces.WEBAPI:
                                                ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                break;
                                            case ProgramInterfaces.GDT:

                                                // Same GDT rule as for audiograms: type "6311" skips
                                                // the export.
                                                if (GdtType != "6311")
                                                {
                                                    ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                }

                                                break;
                                            case ProgramInterfaces.XML2:

                                                ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                break;
                                            case ProgramInterfaces.XML3:
                                                ReportManager.GetInstance.HandleReport(currentReportCbItem, ReportAction.Export);
                                                break;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                break;
                        }

                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(ReportManager.GetInstance.ExportFilename);

                    }

                }
            }
        }

        /// <summary>
        /// Writes the XML2 session data back to the interface output file, but only when the
        /// request in slot 0 contains "CREATE". Otherwise nothing is exported.
        /// </summary>
        private void HandleXML2Close()
        {

            // Device information is filled first, so the SM and Quadetor branches below can
            // overwrite A1's instrument fields afterwards.
            AC_HelpFunctions.GetInstance.FillDeviceInformation(SessionManager.GetInstance.A1);
            object[] objArr = SessionManager.GetInstance.XML2InterfaceData;
            // data refers to the same array as XML2InterfaceData, so the writes to slots 3, 5 and
            // 7 change the session's array itself.
            object[] data = objArr;
            string XmlTransmittedFile = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).OutputFilename;
            bool SMdeviceFilled = false;
            // This is a case-sensitive substring test. A null slot 0 or slot 1 throws
            // NullReferenceException.
            if (data[0].ToString().IndexOf("CREATE") != -1)
            {

                // "AUDIOGRAM" is matched after upper-casing, while the "TYMPANOGRAM" branch below
                // only matches that exact upper-case text.
                if (data[1].ToString().ToUpperInvariant() == "AUDIOGRAM")
                {

                    if (InstrumentManager.GetInstance.SMxxxDeviceType != null)
                    {
                        string SMxxx = InstrumentManager.GetInstance.SMxxxDeviceType;
                        // An SM device type wins when it is non-empty and contains "SM". A value
                        // "SM1" becomes "SM1 Audiometer", with serial number and calibration date
                        // set to "N/A".
                        if (SMxxx != "" && SMxxx.IndexOf("SM") != -1)
                        {
                            SessionManager.GetInstance.A1.InstrumentType = SMxxx + " Audiometer";
                            SessionManager.GetInstance.A1.InstrumentSerialNumber = "N/A";
                            SessionManager.GetInstance.A1.InstrumentCalibrationDate = "N/A";
                            SMdeviceFilled = true;
                        }
                    }

                    // The Quadetor panel's type, serial number and calibration date are used only
                    // when no SM device filled the fields and the USB device is ready.
                    if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && !SMdeviceFilled)
                    {
                        SessionManager.GetInstance.A1.InstrumentType = MainForm.GetInstance.RightControl.PureToneControlPanel.QuadetorDeviceType;
                        SessionManager.GetInstance.A1.InstrumentSerialNumber = MainForm.GetInstance.RightControl.PureToneControlPanel.Quadetor_Serielnumber;
                        SessionManager.GetInstance.A1.InstrumentCalibrationDate = MainForm.GetInstance.RightControl.PureToneControlPanel.Quadetor_CalibrationDate;
                    }

                }
                else if (data[1].ToString() == "TYMPANOGRAM")
                {
                    // Tympanogram requests get "N/A" for all three instrument fields.
                    SessionManager.GetInstance.T1.InstrumentType = "N/A";
                    SessionManager.GetInstance.T1.InstrumentSerialNumber = "N/A";
                    SessionManager.GetInstance.T1.InstrumentCalibrationDate = "N/A";
                }

                // Slots 3 and 5 always get A1 and slot 7 gets T1, whichever kind of test was
                // requested.
                data[3] = SessionManager.GetInstance.A1;
                data[5] = SessionManager.GetInstance.A1;
                data[7] = SessionManager.GetInstance.T1;

                // The whole array is written to the output filename taken from the shared
                // "XML2/XML3" settings.
                PersistenceManager.GetInstance.GetInterfaceGateway2().ExportData(XmlTransmittedFile, data);
            }
        }
        /// <summary>
        /// Close function to use when XML3 interface setting is active
        /// </summary>
        public void HandleXML3Close(bool handleReportingOperations = true)
        {

            // HandleXml3Export's result gates everything. When it returns false, nothing is
            // written and no report is printed or previewed.
            if (SessionManager.GetInstance.HandleXml3Export())
            {

                if (LogManager.GetInstance.LoggingEnabled) LogManager.GetInstance.AppendLineToLog("Closing XML...");
                string XmlTransmittedFile = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).OutputFilename;
                // XML3InterfaceData is written to the same output file that the XML2 path uses.
                PersistenceManager.GetInstance.GetInterfaceGateway2().ExportData(XmlTransmittedFile, SessionManager.GetInstance.XML3InterfaceData);

                // Callers pass false to write the data without any printing or preview.
                if (handleReportingOperations)
                {
                    // Print and preview are independent flags. When both are ON, the report prints
                    // first and then opens in preview, each time using the item currently selected
                    // in ReportCombobox.
                    if (AudioConsole.Persistence.Gateways.Interface.XMLParameters.GetInstance.TestReportPrint ==
                        Persistence.Gateways.Interface.XMLParameter.ON)
                        ReportManager.GetInstance.HandleReport(ReportCombobox.SelectedItem,
                            ReportAction.PrintNoDialog);
                    if (AudioConsole.Persistence.Gateways.Interface.XMLParameters.GetInstance.TestReportShow ==
                        Persistence.Gateways.Interface.XMLParameter.ON)
                        ReportManager.GetInstance.HandleReport(ReportCombobox.SelectedItem, ReportAction.Preview);
                }
            }

        }
        /// <summary>
        /// Builds ddMMyyyy with day and month padded to two digits and the year appended as is. Day
        /// 7 and month 11 give "0711" followed by the year digits. A year below 1000 gives fewer
        /// than four digits.
        /// </summary>
        private string MakeDateFormat(DateTime indate)
        {
            string strOut;
            string strDate = indate.Day.ToString();
            if (strDate.Length == 1) strDate = "0" + strDate;
            string strMonth = indate.Month.ToString();
            if (strMonth.Length == 1) strMonth = "0" + strMonth;
            string strYear = indate.Year.ToString();
            strOut = strDate + strMonth + strYear;
            return strOut;
        }
        /// <summary>
        /// Returns only the time of day as HHmmss, on the 24-hour clock of DateTime.Hour. For
        /// example, 9:05:07 gives "090507" and 21:30:00 gives "213000".
        /// </summary>
        private string GetDateAndTimeOfMeasure(DateTime datetime)
        {
            StringBuilder dateTimeString = new StringBuilder();



            dateTimeString.Append(datetime.Hour < 10 ? "0" + datetime.Hour.ToString() : datetime.Hour.ToString());
            dateTimeString.Append(datetime.Minute < 10 ? "0" + datetime.Minute.ToString() : datetime.Minute.ToString());
            dateTimeString.Append(datetime.Second < 10 ? "0" + datetime.Second.ToString() : datetime.Second.ToString());

            return dateTimeString.ToString();
        }
        /// <summary>
        /// A new style is created on every call, so a caller that changes it does not affect other
        /// grids.
        /// </summary>
        public DataGridViewCellStyle GetDefaultCellStyleForDataGridViews()
        {
            return new DataGridViewCellStyle
            {
                BackColor = Color.White,
                ForeColor = Color.Black,
                SelectionBackColor = Color.RoyalBlue,
                SelectionForeColor = Color.White
            };
        }
        public AudioConsole.BusinessLogic.Concepts.Operator GetSelectedOperator()
        {
            return (AudioConsole.BusinessLogic.Concepts.Operator)tsbOperator.SelectedItem;
        }
        public void RefreshEnvironment()
        {
            SettingsForm.GetInstance.LoadSettings();
        }
        public void EnableDisableStartStopTestButton(bool flag)
        {
            // From a non-UI thread, Invoke runs the work on the form's thread and blocks until it
            // finishes. On the UI thread the button is set directly.
            if (btnStopTest.InvokeRequired)
            {
                EnableDisableButtonsStartStopButtonCallback d = new EnableDisableButtonsStartStopButtonCallback(EnableDisableStartStopTestButtonDoWork);
                this.Invoke(d, new object[] { flag});
            }
            else
            {
                this.EnableDisableStartStopTestButtonDoWork(flag);
            }

        }

        private void EnableDisableStartStopTestButtonDoWork(bool flag)
        {
            this.btnStopTest.Enabled = flag;
        }
        /// <summary>
        /// Design-size pixel values are passed through GetDPICorrectedVal and GetDPICorrectedSize,
        /// so the toolbar, combos and buttons scale with the display DPI.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            int comboWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(150);
            int reportComboWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(121);
            int ButtonIconSize = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
            int toolbarheight = GeneralHelper.GetInstance.GetDPICorrectedVal(27);

            Size btnLeftRightSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(13), GeneralHelper.GetInstance.GetDPICorrectedVal(38));
            btnLeftRight.Size = btnLeftRightSize;

            // The button size must be set before the image resize below, because the image is
            // scaled to btnStopTest.Size.
            Size btnStopTestTestSize = GeneralHelper.GetInstance.GetDPICorrectedSize(136, 33);
            btnStopTest.Size = btnStopTestTestSize;
            btnStopTest.BackgroundImage = btnStopTest.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_BigStopButton3, btnStopTest.Size, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            // All six menu icons below are resized to this one corrected 22x22 size.
            Size SizeIcons = GeneralHelper.GetInstance.GetDPICorrectedSize(22, 22);

            // The toolbar spans the form's current width, and its icons scale to the corrected
            // 20-pixel size.
            _toolMenu.Size = new Size(this.Width, toolbarheight);
            _toolMenu.ImageScalingSize = new Size(ButtonIconSize, ButtonIconSize);

            tsbOperator.Size = new Size(comboWidth, tsbOperator.Height);
            tsbReports.Size = new Size(reportComboWidth, tsbReports.Height);

            miPrintPreview.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.print_preview2, SizeIcons, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            miPrint.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.print_icon2, SizeIcons, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            miManageOperators.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.nurse, SizeIcons, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            miPatientDatabase.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.patientdatabase, SizeIcons, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            miSetup.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.settings, SizeIcons, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            tsmManageAudiograms.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.audiogram, SizeIcons, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;

        }
        public LeftControl LeftControl
        {
            get
            {
                return _leftControl;
            }

            set
            {
                _leftControl = value;
            }
        }

        public RightControl RightControl
        {
            get
            {
                return _rightControl;
            }

            set
            {
                _rightControl = value;
            }
        }


        public ToolStripComboBox Operators
        {
            get
            {
                return this.tsbOperator;
            }
        }



        public ManageAudiograms ManageAudiogramForm
        {
            get
            {
                return _manageAudiogramsForm;
            }

            set
            {
                _manageAudiogramsForm = value;
            }
        }

        /// <summary>
        /// The setter replaces the field that ExportPDFFromInterface and HandleXML3Close read, so
        /// they search and use whichever combobox was assigned last.
        /// </summary>
        public ToolStripComboBox ReportCombobox
        {
            get
            {
                return tsbReports;
            }
            set
            {
                tsbReports = value;
            }
        }
        public TableLayoutPanel TableLayoutPanel
        {
            get
            {
                return tableLayoutPanel1;
            }
        }
        public System.Windows.Forms.Button StopButton { get { return btnStopTest; } }

        public ToolStrip ToolMenu { get { return _toolMenu; } }
        public ToolStripMenuItem MITools { get { return miTools; } }
        public ToolStripMenuItem MIPrintPreview { get { return miPrintPreview; } }
        public ToolStripMenuItem MIPrint { get { return miPrint; } }
        public Action CurrentAction { get { return _currentAction; } }
        public ModuleAPI ModuleAPI { get { return _moduleAPI; } }

        private void afslutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();


        }

        private void nyElementToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// In tablet mode TopMost is lowered while the command runs, because a topmost form stays
        /// above windows that are not topmost. It is restored after Execute returns.
        /// </summary>
        private void patientDatabaseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) this.TopMost = false;
            ICommand cmd = new AudioConsole.BusinessLogic.Commands.StartPatientDatabaseCommand(this);
            cmd.Execute();
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) this.TopMost = true;


        }

        /// <summary>
        /// Runs the same patient database command, without the tablet-mode TopMost handling.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ICommand cmd = new AudioConsole.BusinessLogic.Commands.StartPatientDatabaseCommand(this);
            cmd.Execute();
        }

        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same tablet-mode TopMost lowering and restoring as the patient database item, here
            // around the settings dialog.
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) this.TopMost = false;

            // When BlockAudioConsoleSettings is set, a warning built from language items 926
            // (text) and 927 (caption) is shown instead of the dialog.
            if (!SetupManager.GetInstance.AdvancedSettings.BlockAudioConsoleSettings)
            {
                SettingsForm.GetInstance.StartPosition = FormStartPosition.CenterParent;
                SettingsForm.GetInstance.ShowDialog();
            }
            else
            {
                MessageBox.Show(this, LanguageManager.GetInstance.GetItem(926), 
                    LanguageManager.GetInstance.GetItem(927), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
            }
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) this.TopMost = true;
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Layout is recalculated only while the form is visible.
            if (this.Visible)
            {
                // The top of btnLeftRight is placed at the vertical middle of the right tab
                // control. Its X position is unchanged.
                this.btnLeftRight.Location = new Point(this.btnLeftRight.Location.X, this.RightControl.TabControl.Location.Y + this.RightControl.TabControl.Size.Height / 2);
                // Centres the stop button between the right edge of RightControl and btnLeftRight,
                // then shifts it right. RightControl at X 0 with width 600 and btnLeftRight at X
                // 620 give 610; minus half of a 136-wide button gives 542, plus the corrected 20.
                int x = (this.RightControl.Location.X + this.RightControl.Size.Width + btnLeftRight.Location.X) / 2 - this.btnStopTest.Size.Width / 2 + GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                // The button's bottom is aligned with the bottom of the tab header strip and then
                // moved down by the corrected 3 pixels.
                this.btnStopTest.Location = new System.Drawing.Point(x, this.RightControl.TabControl.Location.Y + this.RightControl.TabControl.ItemSize.Height - btnStopTest.Height + GeneralHelper.GetInstance.GetDPICorrectedVal(3));
                // All three display engines are flagged for resizing on every visible size change.
                _rightControl.NeedToResizeAudiogramDisplayEngine = true;
                _rightControl.NeedToResizeTympanogramDisplayEngine = true;
                _rightControl.NeedToResizeSpeechSessionDisplayEngine = true;
                // UpdateControlSize runs only when both side panels exist.
                if (this._rightControl != null && _leftControl != null)
                {
                    _rightControl.UpdateControlSize();
                    _leftControl.UpdateControlSize();
                }
            }
        }

        private void initDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ICommand cmd = new InitDatabaseCommand("");
            cmd.Execute();
        }

        private void testImageToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
