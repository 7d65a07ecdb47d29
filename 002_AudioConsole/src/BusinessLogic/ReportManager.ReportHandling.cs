/*
 * Builds the data that FastReport templates read and routes each report menu choice to preview,
 * print or design. Label rows are filled from LanguageManager captions under a caller-chosen
 * column prefix, and device type strings are turned into display names. A selected menu item is
 * sent by its tag either to the combined handlers or to the single-measurement .frx handlers. Each
 * handler first fills the shared audio or impedance DataSet through CreateDataForFastReport, then
 * registers it with a ReportingForm and enables the data sources the template may bind to. The
 * combined path renames clashing columns and merges both datasets into one row per table. It then
 * rebuilds the shared datasets so later calls find the original column names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using FastReport.Data;
using FastReport;
using System.IO;
using System.Collections;
using System.Linq;
using AudioConsole.Presentation.UserControls;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// 1. Fill subject, operator and device fields in the datasets below
    /// 2. Fill the disc fields according to type of audiogram
    /// 3. Register the correct datasets with the report file
    /// </summary>
    public partial class ReportManager
    {

        /// <summary>
        /// Builds a new list on every call, so a caller can change the result without affecting
        /// later calls. The entries are column names: ID first, then calibration category, HSE and
        /// NR07 names.
        /// </summary>
        private ArrayList AddCategoryColumns()
        {
            return new ArrayList
            {
                "ID",
                "CAL_1_NAME",
                "CAL_2_NAME",
                "CAL_3_NAME",
                "CAL_4_NAME",
                "CAL_5_NAME",
                "CAL_1_L",
                "CAL_1_R",
                "CAL_2_L",
                "CAL_2_R",
                "CAL_3_L",
                "CAL_3_R",
                "CAL_4_L",
                "CAL_4_R",
                "CAL_5_L",
                "CAL_5_R",
                "CAL_1_ENABLE",
                "CAL_2_ENABLE",
                "CAL_3_ENABLE",
                "CAL_4_ENABLE",
                "CAL_5_ENABLE",
                "CAL_NA_description",
                "CAL_OverheadText",
                "KUU_Categoristring",
                "KUU_OverheadText",
                "HSE_NIHL_LEFT",
                "HSE_NIHL_RIGHT",
                "HSE_LEFT_3_4_6K",
                "HSE_RIGHT_3_4_6K",
                "HSE_PREVIOUS_3_4_6K_LEFT",
                "HSE_PREVIOUS_3_4_6K_RIGHT",
                "HSE_PREVIOUS_DATE_TIME",
                "HSE_NIHL_WARNINGLEVEL",
                "HSE_NIHL_REFERALLEVEL",
                "HSE_VALUE",
                "HSE_MSG",
                "PAT_DEPARTMENT",
                "TXT_DEPARTMENT",
                "HSE_PreviousAudiogramFound",
                "HSE_Text_Cat_1",
                "HSE_Text_Cat_2",
                "HSE_Text_Cat_3",
                "HSE_Text_Cat_4",
                "HSE_Text_Current_Audiogram",
                "HSE_Text_Previous_Audiogram",
                "HSE_Text_Description",
                "HSE_Text_HSE_Cat",
                "NR07_int_Cat",
                "NR07_int_Cat_right",
                "NR07_PREVIOUS_DATE_TIME",
                "NR07_Header_text",
                "NR07_Cat_1_text",
                "NR07_Cat_2_text",
                "NR07_Cat_3_text",
                "NR07_Cat_4_text",
                "NR07_Cat_NA_text"
            };
        }

        /// <summary>
        /// Writes localized captions into the row, putting the comparison prefix before every
        /// column name, so the same code can fill differently prefixed column sets. The row must
        /// already have each prefixed column; the DataRow indexer throws for an unknown name. The
        /// name values must be filled before this call, because the full-name columns are built
        /// from them.
        /// </summary>
        private void FillInfoSupportStrings(DataRow dr, string comparison)
        {
            dr[comparison + "TXT_FIRST_NAME"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_FIRST_NAME);
            dr[comparison + "TXT_SECOND_NAME"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_MIDDLE_NAME);
            dr[comparison + "TXT_LAST_NAME"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_LAST_NAME);
            // A DBNull part turns into an empty string when concatenated, so a missing middle name
            // gives two spaces: "Ann", DBNull, "Lee" becomes "Ann  Lee". FULL_NAME_2 is built the
            // same way on the next line and holds the same text.
            dr[comparison + "FULL_NAME_1"] = dr[comparison + "FIRST_NAME"] + " " + dr[comparison + "SECOND_NAME"] + " " + dr[comparison + "LAST_NAME"];
            dr[comparison + "FULL_NAME_2"] = dr[comparison + "FIRST_NAME"] + " " + dr[comparison + "SECOND_NAME"] + " " + dr[comparison + "LAST_NAME"];
            dr[comparison + "TXT_ADRESS"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_ADDRESS);
            dr[comparison + "TXT_TEST_MEMO"] = LanguageManager.GetInstance.GetItem((long)LangKeys.HEADING_TEST_MEMO);
            dr[comparison + "TXT_ID"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_ID);
            dr[comparison + "TXT_ZIP"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_POSTAL_CODE);
            dr[comparison + "TXT_SEX"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_GENDER);
            dr[comparison + "TXT_CITY"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_CITY);
            dr[comparison + "TXT_BIRTHDATE"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_BIRTHDATE);
            dr[comparison + "TXT_AGE"] = LanguageManager.GetInstance.GetItem((long)LangKeys.MESSAGE_AGE);
            dr[comparison + "TXT_PHONE"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_PHONE);
            // Uses the same language key as TXT_TEST_MEMO, so both columns carry the same caption.
            dr[comparison + "TXT_NOTE"] = LanguageManager.GetInstance.GetItem((long)LangKeys.HEADING_TEST_MEMO);
            dr[comparison + "TXT_COMPANY_SCHOOL"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_INSURANCE_COMPANY);
            dr[comparison + "TXT_DEPARTMENT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_DEPARTMENT);
            dr[comparison + "TXT_OP_NAME"] = LanguageManager.GetInstance.GetItem((long)LangKeys.HEADING_TESTED_BY);
            dr[comparison + "TXT_EAR_PROTECTION"] = LanguageManager.GetInstance.GetItem((long)LangKeys.MESSAGE_EAR_PROTECTION);
            dr[comparison + "TXT_PASSED"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_PASSED);
            dr[comparison + "TXT_INSULATION"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_INSULATION);
            dr[comparison + "TXT_PROTECTED"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_PROTECTED);
            dr[comparison + "TXT_REFERENCE"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_REFERENCE);
        }


        /// <summary>
        /// Fills the caption columns that only one measurement type's template uses. Any type not
        /// listed in the switch writes nothing, and each listed type needs its own prefixed columns
        /// to exist in the row.
        /// </summary>
        private void FillSupportStrings(MeasureTypes type, DataRow dr, string comparison)
        {
            switch (type)
            {
                case MeasureTypes.AudioSession:
                    dr[comparison + "TXT_AIDED"] = LanguageManager.GetInstance.GetItem((long)LangKeys.MESSAGE_AIDED);
                    dr[comparison + "TXT_UNAIDED"] = LanguageManager.GetInstance.GetItem((long)LangKeys.MESSAGE_UNAIDED);
                    dr[comparison + "TXT_AIR_LEFT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_AIR_LEFT);
                    dr[comparison + "TXT_AIR_RIGHT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_AIR_RIGHT);
                    dr[comparison + "TXT_AIR_MASK_LEFT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_AIR_MASK_LEFT);
                    dr[comparison + "TXT_AIR_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_AIR_MASK_RIGHT);
                    dr[comparison + "TXT_BONE_LEFT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_BONE_LEFT);
                    dr[comparison + "TXT_BONE_RIGHT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_BONE_RIGHT);
                    dr[comparison + "TXT_BONE_MASK_LEFT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_BONE_MASK_LEFT);
                    dr[comparison + "TXT_BONE_MASK_RIGHT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_BONE_MASK_RIGHT);
                    dr[comparison + "TXT_FF_LEFT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_FITTING_LEFT);
                    dr[comparison + "TXT_FF_RIGHT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_FITTING_RIGHT);
                    // Takes the first space-separated word of the left fitting caption and adds
                    // the masking caption to it. For a caption "FF Left" and masking caption
                    // "Masking" the result is "FF Masking". The two lines below then add the
                    // localized left or right word to it. A caption with no space is used whole,
                    // because Split then returns one element.
                    var txtFF = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_FITTING_LEFT).Split(' ')[0] + " " + LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_MASKING);
                    dr[comparison + "TXT_FF_MASK_LEFT"] = txtFF + " " + LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_LEFT);
                    dr[comparison + "TXT_FF_MASK_RIGHT"] = txtFF + " " + LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_RIGHT);
                    // The SISI labels keep a fixed "SISI" prefix, and only the threshold word and
                    // the side word are localized.
                    dr[comparison + "TXT_SISI_1DB_LEFT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_LEFT);
                    dr[comparison + "TXT_SISI_1DB_RIGHT"] = "SISI 1dB " + LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_RIGHT);
                    dr[comparison + "TXT_SISI_Threshold_LEFT"] = "SISI " + LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_THRESHOLD) + " " + LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_LEFT);
                    dr[comparison + "TXT_SISI_Threshold_RIGHT"] = "SISI " + LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_THRESHOLD) + " " + LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_RIGHT);
                    break;

                case MeasureTypes.ImpedanceSession:
                    dr[comparison + "TXT_LEFT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_LEFT);
                    dr[comparison + "TXT_RIGHT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_RIGHT);
                    dr[comparison + "TXT_MEP"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_MEP);
                    dr[comparison + "TXT_PVO"] = LanguageManager.GetInstance.GetItem((long)LangKeys.PRESSURE_VENT_OFFSET);
                    dr[comparison + "TXT_TWI"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_TYMPANOGRAM_WIDTH);
                    dr[comparison + "TXT_COM"] = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_COMPENSATED);
                    break;

                case MeasureTypes.SpeechSession:
                    dr[comparison + "TXT_LEFT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_LEFT);
                    dr[comparison + "TXT_RIGHT"] = LanguageManager.GetInstance.GetItem((long)LangKeys.REPORT_RIGHT);
                    // Apart from left and right, the speech captions are fixed English text and do
                    // not pass through LanguageManager.
                    dr[comparison + "TXT_BINAURAL"] = "Binaural";
                    dr[comparison + "TXT_PTA"] = "PTA";
                    dr[comparison + "TXT_SRT"] = "SRT";
                    dr[comparison + "TXT_DS/WRS"] = "DS/WRS";
                    dr[comparison + "TXT_MCL"] = "MCL";
                    dr[comparison + "TXT_UCL"] = "UCL";
                    break;
            }
        }

        /// <summary>
        /// Builds a display name from the brand string and the part of the type string after the
        /// first marker found. TSM is tested before SM because any string with "TSM" also contains
        /// "SM"; with the order swapped, "TSM200" would become "SM-200". Examples: "USB3" gives
        /// "USB3", "xTSM200" gives "TSM-200", "SM50" gives "SM-50". With no marker, id stays empty
        /// and the result is the brand string followed by a space. A null type throws at the first
        /// IndexOf.
        /// </summary>
        private string GetFriendlyType(string type)
        {
            string id = "";
            if (type.IndexOf("USB") != -1)           
                id = "USB" + type.Substring(type.IndexOf("USB") + 3);
            else if (type.IndexOf("TSM") != -1)          
                id = "TSM-" + type.Substring(type.IndexOf("TSM") + 3);
            else if (type.IndexOf("SM") != -1)           
                id = "SM-" + type.Substring(type.IndexOf("SM") + 2);
            return SetupManager.GetInstance.BrandString + " " + id;
        }

        /// <summary>
        /// Handle all reports from menu bar
        /// </summary>
        /// <param name="item">File to show in correct browser according to ComboBoxExItem.Tag or ComboBoxExItem.Value</param>
        /// <param name="action">Preview or print</param>
        public bool HandleReport(Object item, ReportAction action)
        {
            // Only ComboBoxExItem selections trigger any work. Every path, including an unhandled
            // item or extension, returns true.
            if (item is ComboBoxExItem)
            {
                ComboBoxExItem ceItem = (ComboBoxExItem)item;
                string itemTag = ceItem.Tag;
                // Keeps the extension with its dot, for example "Audio.frx" gives ".frx". The tag
                // must contain a dot, because LastIndexOf returns -1 for none and Substring(-1)
                // throws.
                string type = itemTag.Substring(itemTag.LastIndexOf("."));
                MeasureTypes sessiontype = (MeasureTypes)ceItem.ItemObject;
                // The check is case-insensitive and matches "combi" anywhere in the tag. It runs
                // before the extension check, so a combined template goes to the combined handlers
                // whatever its extension.
                if (itemTag.ToUpperInvariant().Contains("combi".ToUpperInvariant()))
                {
                    if (action != ReportAction.Design)
                        HandleCombinedReport(itemTag, action);
                    else
                        HandleCombinedReportDesign(itemTag);
                    return true;
                }
                // This comparison is case-sensitive, so a tag ending in ".FRX" matches no branch
                // and nothing is shown.
                if (type == ".frx")
                {
                    if (action == ReportAction.Design)
                        HandleNewStyleDesign(itemTag, sessiontype);
                    else
                        HandleNewStyle(itemTag, action, sessiontype);
                }

            }
            return true;
        }

        /// <summary>
        /// Handle all bi measurement reports
        /// </summary> 
        /// <param name="filename">Filename of the report to handle</param>
        /// <param name="action">Action of the report, preview or print</param>
        /// <returns>True</returns>
        bool HandleNewStyle(string filename, ReportAction action, MeasureTypes type)
        {
            // Fills the shared dataset for the chosen type, registers it with a new form, runs the
            // action and then clears the report. The wait cursor stays until the action has
            // returned.
            Cursor.Current = Cursors.WaitCursor;
            ReportingForm reportForm = null;

            // Audio and speech templates share the audio dataset. Impedance templates get the
            // impedance dataset in the branch below.
            if (type == MeasureTypes.AudioSession || type == MeasureTypes.SpeechSession)
            {
                reportForm = new ReportingForm(filename, action);

                // The two sessions go in a fixed order, and CreateDataForFastReport builds the
                // report data from this list.
                List<AudioSession> sessions = new List<AudioSession>();
                sessions.Add(SessionManager.GetInstance.A1);
                sessions.Add(SessionManager.GetInstance.SA1);
                // The dataset must be filled before RegisterData, or the report binds to whatever
                // the dataset held from the previous call.
                GetInstance.CreateDataForFastReport(sessions);

                reportForm.Report.RegisterData(GetInstance.DatasetAudioSession);

                // A registered table can be bound only once its data source is enabled. This path
                // enables fewer sources than the design path: the speech and QuickSIN sources are
                // not enabled here.
                reportForm.Report.GetDataSource(INFO).Enabled = true;
                reportForm.Report.GetDataSource(CURRENT_PURETONE).Enabled = true;
                reportForm.Report.GetDataSource(CURRENT_DEVICE_INFO).Enabled = true;
                reportForm.Report.GetDataSource(SHADOW_INFO).Enabled = true;
                reportForm.Report.GetDataSource(SHADOW_PURETONE).Enabled = true;
                reportForm.Report.GetDataSource(SHADOW_DEVICE_INFO).Enabled = true;
                reportForm.Report.GetDataSource(CATEGORIES).Enabled = true;
            }
            else if (type == MeasureTypes.ImpedanceSession)
            {
                reportForm = new ReportingForm(filename, action);

                List<Tympanogram> sessions = new List<Tympanogram>();
                sessions.Add(SessionManager.GetInstance.T1);
                sessions.Add(SessionManager.GetInstance.ST1);
                GetInstance.CreateDataForFastReport(sessions);

                reportForm.Report.RegisterData(GetInstance.DatasetImpedanceSession);

                reportForm.Report.GetDataSource(CURRENT_IMPEDANCE).Enabled = true;
                reportForm.Report.GetDataSource(SHADOW_IMPEDANCE).Enabled = true;
            }

            // HandleAction carries out the preview or print on the form. Clear runs only after it
            // returns, so the report is emptied once the action is done.
            HandleAction(reportForm, action);
            reportForm.Report.Clear();
            Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Design new fastreport report
        /// </summary>
        /// <param name="filename">Filename of report to be designed</param>
        /// <param name="type">Measurement type whose data is registered with the report</param>
        public void HandleNewStyleDesign(string filename, MeasureTypes type)
        {
            // The designer form is created before any data exists. Data is registered on its
            // DesignControl's report rather than on the form's Report property.
            ReportingForm panel = new ReportingForm(filename, ReportAction.Design);

            if (type == MeasureTypes.AudioSession || type == MeasureTypes.SpeechSession)
            {
                List<AudioSession> sessions = new List<AudioSession>();
                sessions.Add(SessionManager.GetInstance.A1);
                sessions.Add(SessionManager.GetInstance.SA1);
                CreateDataForFastReport(sessions);

                panel.DesignControl.Report.RegisterData(DatasetAudioSession);

                panel.DesignControl.Report.GetDataSource(INFO).Enabled = true;
                panel.DesignControl.Report.GetDataSource(CURRENT_PURETONE).Enabled = true;
                // The speech and QuickSIN sources are enabled here so a designer can bind to them,
                // even though the preview and print path does not enable them.
                panel.DesignControl.Report.GetDataSource(CURRENT_SPEECH).Enabled = true;
                panel.DesignControl.Report.GetDataSource(CURRENT_QUICKSIN).Enabled = true;
                panel.DesignControl.Report.GetDataSource(CURRENT_DEVICE_INFO).Enabled = true;
                panel.DesignControl.Report.GetDataSource(SHADOW_INFO).Enabled = true;
                panel.DesignControl.Report.GetDataSource(SHADOW_PURETONE).Enabled = true;
                panel.DesignControl.Report.GetDataSource(SHADOW_SPEECH).Enabled = true;
                panel.DesignControl.Report.GetDataSource(SHADOW_DEVICE_INFO).Enabled = true;
                panel.DesignControl.Report.GetDataSource(CATEGORIES).Enabled = true;
            }
            else if (type == MeasureTypes.ImpedanceSession)
            {
                List<Tympanogram> sessions = new List<Tympanogram>();
                sessions.Add(SessionManager.GetInstance.T1);
                sessions.Add(SessionManager.GetInstance.ST1);
                CreateDataForFastReport(sessions);

                panel.DesignControl.Report.RegisterData(DatasetImpedanceSession);

                panel.DesignControl.Report.GetDataSource(CURRENT_IMPEDANCE).Enabled = true;
                panel.DesignControl.Report.GetDataSource(SHADOW_IMPEDANCE).Enabled = true;
            }

            // Show is non-modal, so this method returns while the designer is still open. For that
            // reason the report is not cleared here.
            panel.WindowState = FormWindowState.Maximized;
            panel.Show();
            // The layout and report are refreshed after Show so the designer displays the data
            // that was just registered.
            panel.DesignControl.RefreshLayout();
            panel.DesignControl.Report.Refresh();
        }

        /// <summary>
        /// Fills both shared datasets, renames their clashing columns, merges them, collapses each
        /// merged table to one row, and registers the result under "Data". The datasets are rebuilt
        /// at the end because the renames change the shared objects themselves.
        /// </summary>
        private bool HandleCombinedReport(string filename, ReportAction action)
        {
            Cursor.Current = Cursors.WaitCursor;
            ReportingForm reportForm = new ReportingForm(filename, action);
            // Both datasets start empty so the renames below meet the original column names, even
            // if an earlier call left other data behind.
            CreateEmptyFastReportDataSetForAudioSession();
            CreateEmptyFastReportDataSetForImpedanceSession();

            //Add audio session data
            List<AudioSession> sessions = new List<AudioSession>();
            sessions.Add(SessionManager.GetInstance.A1);
            sessions.Add(SessionManager.GetInstance.SA1);

            // Add impedance session data
            List<Tympanogram> sessions2 = new List<Tympanogram>();
            sessions2.Add(SessionManager.GetInstance.T1);
            sessions2.Add(SessionManager.GetInstance.ST1);

            // Both fills must finish before the renames, because the column lookups below need the
            // tables these calls populate.
            CreateDataForFastReport(sessions);
            CreateDataForFastReport(sessions2);

            // Both datasets have TEST_DATE, TEST_TIME and TEST_MEMO.
            datasetAudioSession.Tables[INFO].Columns["TEST_DATE"].ColumnName = "AUDIO_TEST_DATE";
            // DataSet.Merge matches tables and columns by name. Without these renames, the audio
            // and impedance test dates would land in one shared TEST_DATE column instead of two
            // separate ones.
            datasetImpedanceSession.Tables[INFO].Columns["TEST_DATE"].ColumnName = "TYMP_TEST_DATE";

            datasetAudioSession.Tables[INFO].Columns["TEST_TIME"].ColumnName = "AUDIO_TEST_TIME";
            datasetImpedanceSession.Tables[INFO].Columns["TEST_TIME"].ColumnName = "TYMP_TEST_TIME";

            datasetAudioSession.Tables[INFO].Columns["TEST_MEMO"].ColumnName = "AUDIO_TEST_MEMO";
            datasetImpedanceSession.Tables[INFO].Columns["TEST_MEMO"].ColumnName = "TYMP_TEST_MEMO";

            // The device columns of the CURRENT_DEVICE_INFO table are renamed per instrument for
            // the same reason, so that the audiometer and tympanometer values survive the merge
            // side by side.
            datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_CALIBRATION_DATE"].ColumnName = "AUDIOMETER_CALIBRATION_DATE";
            datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_CALIBRATION_DATE"].ColumnName = "TYMPANOMETER_CALIBRATION_DATE"; ;

            datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_SERIAL_NUMBER"].ColumnName = "AUDIOMETER_SERIAL_NUMBER";
            datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_SERIAL_NUMBER"].ColumnName = "TYMPANOMETER_SERIAL_NUMBER";

            datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_TYPE"].ColumnName = "AUDIOMETER_TYPE";
            datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["DEVICE_TYPE"].ColumnName = "TYMPANOMETER_TYPE";

            // Caption columns clash as well, so they are renamed under the same naming pattern.
            datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_INFO"].ColumnName = "TXT_AUDIOMETER_INFO";
            datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_CALIBRATION_DATE"].ColumnName = "TXT_AUDIOMETER_CALIBRATION_DATE";
            datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_TYPE"].ColumnName = "TXT_AUDIOMETER_TYPE";
            datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_SERIAL_NUMBER"].ColumnName = "TXT_AUDIOMETER_SERIAL_NUMBER";

            datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_INFO"].ColumnName = "TXT_TYMPANOMETER_INFO";
            datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_CALIBRATION_DATE"].ColumnName = "TXT_TYMPANOMETER_CALIBRATION_DATE";
            datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_TYPE"].ColumnName = "TXT_TYMPANOMETER_TYPE";
            datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Columns["TXT_DEVICE_SERIAL_NUMBER"].ColumnName = "TXT_TYMPANOMETER_SERIAL_NUMBER";

            // Merge adds rows and any missing columns from each source into the combined dataset.
            // The copying below reads row 0 of the shared tables as the audio row and row 1 as the
            // impedance row; each row leaves the other source's renamed columns empty.
            DataSet datasetCombined = new DataSet("Data");
            datasetCombined.Merge(datasetAudioSession, true);
            datasetCombined.Merge(datasetImpedanceSession, true);

            // Copies the impedance test date, time and memo into row 0, so a single row holds both
            // tests' values before row 1 is removed.
            datasetCombined.Tables[INFO].Rows[0]["TYMP_TEST_DATE"] = datasetCombined.Tables[INFO].Rows[1]["TYMP_TEST_DATE"];
            datasetCombined.Tables[INFO].Rows[0]["TYMP_TEST_TIME"] = datasetCombined.Tables[INFO].Rows[1]["TYMP_TEST_TIME"];
            datasetCombined.Tables[INFO].Rows[0]["TYMP_TEST_MEMO"] = datasetCombined.Tables[INFO].Rows[1]["TYMP_TEST_MEMO"];

            // Impedance device captions and values are moved into row 0 the same way. This lets
            // the template show both instruments from one device row.
            datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_INFO"] = datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_INFO"];
            datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_CALIBRATION_DATE"] = datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_CALIBRATION_DATE"];
            datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_SERIAL_NUMBER"] = datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_SERIAL_NUMBER"];
            datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[0]["TXT_TYMPANOMETER_TYPE"] = datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[1]["TXT_TYMPANOMETER_TYPE"];

            datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[0]["TYMPANOMETER_CALIBRATION_DATE"] = datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[1]["TYMPANOMETER_CALIBRATION_DATE"];
            datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[0]["TYMPANOMETER_SERIAL_NUMBER"] = datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[1]["TYMPANOMETER_SERIAL_NUMBER"];
            datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[0]["TYMPANOMETER_TYPE"] = datasetCombined.Tables[CURRENT_DEVICE_INFO].Rows[1]["TYMPANOMETER_TYPE"];

            // Removes only the row at index 1 of every table with more than one row, not just the
            // two tables handled above. A table with three rows keeps its old rows 0 and 2,
            // because after AcceptChanges the old row 2 moves up to index 1.
            foreach (DataTable table in datasetCombined.Tables)//this removes the second row from result, both audio and impedance
            {
                if (table.Rows.Count > 1)
                {
                    table.Rows[1].Delete();
                    table.AcceptChanges();
                }
            }

            // Adds the device table to the dataset again under the name DevCombi as a copy with
            // its schema and rows. It then removes the original, so templates bind to DevCombi
            // instead of CURRENT_DEVICE_INFO.
            DataTable modifiedDevCombi = datasetCombined.Tables[CURRENT_DEVICE_INFO].Copy();
            modifiedDevCombi.TableName = "DevCombi";
            datasetCombined.Tables.Remove(datasetCombined.Tables[CURRENT_DEVICE_INFO]);
            datasetCombined.Tables.Add(modifiedDevCombi);
            datasetCombined.AcceptChanges();

            // The whole dataset is registered first. DevCombi is then also registered on its own
            // under its table name.
            reportForm.Report.RegisterData(datasetCombined);
            reportForm.Report.RegisterData(modifiedDevCombi, modifiedDevCombi.TableName);

            // Only these five sources are enabled, so shadow tables present in the merged data
            // stay unavailable to the combined template.
            reportForm.Report.GetDataSource(INFO).Enabled = true;
            reportForm.Report.GetDataSource(CURRENT_PURETONE).Enabled = true;
            reportForm.Report.GetDataSource(modifiedDevCombi.TableName).Enabled = true;
            reportForm.Report.GetDataSource(CATEGORIES).Enabled = true;
            reportForm.Report.GetDataSource(CURRENT_IMPEDANCE).Enabled = true;

            HandleAction(reportForm, action);
            reportForm.Report.Clear();

            // Reset datasets so no one can successfully tinker with them
            datasetAudioSession.Reset();
            datasetImpedanceSession.Reset();
            datasetCombined.Reset();
            // Reset drops every table, including the ones with renamed columns. Rebuilding the
            // empty datasets restores the original names, and the next call's lookups of
            // TEST_DATE, DEVICE_TYPE and the others depend on those names.
            CreateEmptyFastReportDataSetForAudioSession();
            CreateEmptyFastReportDataSetForImpedanceSession();

            Cursor.Current = Cursors.Default;
            return true;
        }
    }





}
