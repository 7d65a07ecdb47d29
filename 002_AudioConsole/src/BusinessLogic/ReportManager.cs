/*
 * Builds the FastReport data for a group audiogram report from the ticked rows of a
 * GroupAudiogramForm grid, and turns that grid's last row into an average AudioSession for
 * display. HandleGroupAudioSessionReport opens a ReportingForm for the template path held by the
 * chosen combo item. It then calls PrepareGroupAudioSessionReport to rebuild the DT, INFO and AVG
 * tables, registers their shared dataset with the report, and enables those three sources before
 * HandleAction runs. PrepareGroupAudioSessionReport calls CreateAvgAudiogram, which also fills the
 * single AVG row when asked to.
 */
using System;
using System.Collections.Generic;
using NAudio.CoreAudioApi;
using System.Data;
using System.Timers;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using System.Windows.Forms;
using FastReport.Data;
using FastReport;

namespace AudioConsole.BusinessLogic
{
    public partial class ReportManager
    {
        /// <summary>
        /// Becomes true only after both dataset builders in the constructor return, so an exception
        /// in either leaves it false.
        /// </summary>
        private bool _initialized = false;

        public ReportManager()
        {
            // The two DataSet fields below already exist when this runs, because C# runs field
            // initializers before the constructor body wherever they are declared.
            CreateEmptyFastReportDataSetForAudioSession();
            CreateEmptyFastReportDataSetForImpedanceSession();
            _initialized = true;
        }

        private DataSet datasetAudioSession = new DataSet("Data");
        private DataSet datasetImpedanceSession = new DataSet("Data");

        private List<AudioSession> _audioSessionData = new List<AudioSession>();
        private List<Tympanogram> _impedanceData = new List<Tympanogram>();

        /// <summary>
        /// Short names held as readonly strings; the current and shadow variants differ only by the
        /// "Sh" prefix.
        /// </summary>
        readonly string INFO = "Client";
        readonly string CURRENT_PURETONE = "PT";
        readonly string CURRENT_SPEECH = "SP";
        readonly string CURRENT_DEVICE_INFO = "Dev";
        readonly string CURRENT_QUICKSIN = "QS";

        readonly string SHADOW_INFO = "ShClient";
        readonly string SHADOW_PURETONE = "ShPT";
        readonly string SHADOW_SPEECH = "ShSP";
        readonly string SHADOW_DEVICE_INFO = "ShDev";
        readonly string CATEGORIES = "Cat";

        readonly string CURRENT_IMPEDANCE = "Imp";
        readonly string SHADOW_IMPEDANCE = "ShImp";

        private string _exportFilename = "";

        AudioGraphicsEngine _activeAudioSessionDisplayEngine = null;
        public AudioGraphicsEngine ActiveAudioSessionDisplayEngine
        {
            get { return _activeAudioSessionDisplayEngine; }
            set { _activeAudioSessionDisplayEngine = value; }
        }
        MainSpeechGraphics _activeSpeechGraphicsEngine = null;
        public MainSpeechGraphics ActiveSpeechGraphicsEngine
        {
            get { return _activeSpeechGraphicsEngine; }
            set { _activeSpeechGraphicsEngine = value; }
        }

        public static ReportManager GetInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Replaces the value with "--" when it contains "327" anywhere, or when it is exactly five
        /// characters long and contains "65"; otherwise it returns the input unchanged. For
        /// example, "1327" and "ab65c" give "--", while "650" is returned as is because it has only
        /// three characters.
        /// </summary>
        public string CheckDisplayData(string s)
        {
            if (s.IndexOf("327") != -1 || (s.Length == 5 && s.IndexOf("65") != -1)) return "--"; else return s;
        }

        #region GROUP_AUDIOGRAM
        /// <summary>
        /// The DataSet object is kept for the life of the manager, but each prepare call swaps in
        /// freshly built tables under the names DT, AVG and INFO.
        /// </summary>
        DataSet groupAudiogramDataset = new DataSet();
        DataTable groupAudiogramMasterBandTable = new DataTable("DT");
        DataTable groupAudiogramAvgTable = new DataTable("AVG");
        DataTable groupAudiogramInformationTable = new DataTable("INFO");

        /// <summary>
        /// Runs with the wait cursor on. The combo item's Tag is the report template path and must
        /// contain a dot, or the Substring call throws before any form is created.
        /// </summary>
        public  void HandleGroupAudioSessionReport(object item, ReportAction action, GroupAudiogramForm parent)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ComboBoxExItem cbBaseItem = (ComboBoxExItem)item;
            string path = cbBaseItem.Tag;
            string n = path.Substring(path.LastIndexOf("."));
            ReportingForm rf;
            rf = new ReportingForm(path, action);
            Report m_inst = rf.Report;

            // Has to run before RegisterData so that the report receives the rebuilt tables
            // instead of the previous ones.
            PrepareGroupAudioSessionReport(parent);

            m_inst.RegisterData(groupAudiogramDataset);

            ((DataComponentBase)m_inst.GetDataSource("DT")).Enabled = true;
            ((DataComponentBase)m_inst.GetDataSource("AVG")).Enabled = true;
            ((DataComponentBase)m_inst.GetDataSource("INFO")).Enabled = true;

            HandleAction(rf, action);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        public void PrepareGroupAudioSessionReport(GroupAudiogramForm parent)
        {
            // DT gets 26 string columns: ID, first name, last name, age, then 11 left and 11 right
            // band columns. Their order matches grid cells 1 to 26.
            groupAudiogramMasterBandTable = new DataTable("DT");
            groupAudiogramMasterBandTable.Columns.Add("ID", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("First name", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("Last name", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("Age", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L125", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L250", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L500", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L750", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L1000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L1500", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L2000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L3000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L4000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L6000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("L8000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R125", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R250", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R500", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R750", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R1000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R1500", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R2000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R3000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R4000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R6000", typeof(string));
            groupAudiogramMasterBandTable.Columns.Add("R8000", typeof(string));
            groupAudiogramMasterBandTable.Rows.Clear();

            // INFO holds one row: translated captions (TXT_) plus the company, department and
            // notes entered on the form (AUD_). No column type is given, so each defaults to
            // string.
            groupAudiogramInformationTable = new DataTable("INFO");
            groupAudiogramInformationTable.Columns.Add("TXT_Info");
            groupAudiogramInformationTable.Columns.Add("TXT_AirLeft");
            groupAudiogramInformationTable.Columns.Add("TXT_AirRight");
            groupAudiogramInformationTable.Columns.Add("TXT_Average");
            groupAudiogramInformationTable.Columns.Add("TXT_ID");
            groupAudiogramInformationTable.Columns.Add("TXT_FirstName");
            groupAudiogramInformationTable.Columns.Add("TXT_LastName");
            groupAudiogramInformationTable.Columns.Add("TXT_Age");
            groupAudiogramInformationTable.Columns.Add("TXT_Company");
            groupAudiogramInformationTable.Columns.Add("TXT_Department");
            groupAudiogramInformationTable.Columns.Add("TXT_Notes");

            groupAudiogramInformationTable.Columns.Add("AUD_Company");
            groupAudiogramInformationTable.Columns.Add("AUD_Department");
            groupAudiogramInformationTable.Columns.Add("AUD_Notes");


            // AVG has 23 columns, age plus 22 bands. CreateAvgAudiogram fills them by position
            // from grid cells 4 to 26.
            groupAudiogramAvgTable = new DataTable("AVG");
            groupAudiogramAvgTable.Columns.Add("Age", typeof(string));  
            groupAudiogramAvgTable.Columns.Add("L125", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L250", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L500", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L750", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L1000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L1500", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L2000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L3000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L4000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L6000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("L8000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R125", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R250", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R500", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R750", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R1000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R1500", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R2000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R3000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R4000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R6000", typeof(string));
            groupAudiogramAvgTable.Columns.Add("R8000", typeof(string));


            // Old tables are removed first, since a DataSet rejects a second table with the same
            // name.
            groupAudiogramDataset.Tables.Clear();
            groupAudiogramDataset.Tables.Add(groupAudiogramMasterBandTable);
            groupAudiogramDataset.Tables.Add(groupAudiogramInformationTable);
            groupAudiogramDataset.Tables.Add(groupAudiogramAvgTable);
            groupAudiogramDataset.AcceptChanges();

            int localIndex = 0;
            // Stops one row short of the end, because the grid's last row holds the averages that
            // CreateAvgAudiogram reads. Cell 0 of every other row is cast to bool as the tick
            // flag.
            for (int i = 0; i < parent.GetDataGrid.Rows.Count - 1; i++)
            {
                DataGridViewRow dgvr = parent.GetDataGrid.Rows[i];
                if ((bool)dgvr.Cells[0].Value)
                {
                    groupAudiogramMasterBandTable.Rows.Add();
                    // Grid cells 1 to 26 fill table columns 0 to 25 in order: ID, first name, last
                    // name, age, then 11 left and 11 right thresholds. Rows[localIndex] is the row
                    // just added, because the table was recreated empty and gets one row per
                    // ticked grid row.
                    for (int j = 0; j < 26; j++) groupAudiogramMasterBandTable.Rows[localIndex][j] = dgvr.Cells[j + 1].Value;

                    localIndex++;
                }
            }
            groupAudiogramMasterBandTable.AcceptChanges();

            // When no row is ticked, the display gets an empty AudioSession and the AVG table
            // stays without rows.
            AudioSession avgAudiogram = new AudioSession();
            
            if (parent.AnyRowSelected()) avgAudiogram = CreateAvgAudiogram(parent, true);
            
            // Redraws the form's audiogram with the average before the report is shown; the AVG
            // row was written during the call above.
            parent.AudiogramDisplayControl.SetAudiogram0(avgAudiogram);
            parent.AudiogramDisplayControl.ResizeAudiogram();
            parent.AudiogramDisplayControl.RefreshAll();

            groupAudiogramAvgTable.AcceptChanges();


            // Captions come from LanguageManager by item number, so the report text follows the
            // current language.
            groupAudiogramInformationTable.Rows.Add();
            groupAudiogramInformationTable.Rows[0]["TXT_Info"] = LanguageManager.GetInstance.GetItem(669);
            groupAudiogramInformationTable.Rows[0]["TXT_AirLeft"] = LanguageManager.GetInstance.GetItem(412);
            groupAudiogramInformationTable.Rows[0]["TXT_AirRight"] = LanguageManager.GetInstance.GetItem(413);
            groupAudiogramInformationTable.Rows[0]["TXT_Average"] = LanguageManager.GetInstance.GetItem(633);
            groupAudiogramInformationTable.Rows[0]["TXT_ID"] = LanguageManager.GetInstance.GetItem(20);
            groupAudiogramInformationTable.Rows[0]["TXT_FirstName"] = LanguageManager.GetInstance.GetItem(24);
            groupAudiogramInformationTable.Rows[0]["TXT_LastName"] = LanguageManager.GetInstance.GetItem(26);
            groupAudiogramInformationTable.Rows[0]["TXT_Age"] = LanguageManager.GetInstance.GetItem(668);
            groupAudiogramInformationTable.Rows[0]["TXT_Company"] = LanguageManager.GetInstance.GetItem(34);
            groupAudiogramInformationTable.Rows[0]["TXT_Department"] = LanguageManager.GetInstance.GetItem(35);
            groupAudiogramInformationTable.Rows[0]["TXT_Notes"] = LanguageManager.GetInstance.GetItem(33);

            groupAudiogramInformationTable.Rows[0]["AUD_Company"] = parent.Company;
            groupAudiogramInformationTable.Rows[0]["AUD_Department"] = parent.Department;
            groupAudiogramInformationTable.Rows[0]["AUD_Notes"] = parent.Notes;

        }

        /// <summary>
        /// Reads the grid's last row and copies each band into an air-conducted, unaided pure-tone
        /// audiogram. With includeFastReport set, it also writes that row into AVG. In that case
        /// AVG must be empty on entry, as PrepareGroupAudioSessionReport leaves it, so that the
        /// added row is Rows[0].
        /// </summary>
        public AudioSession CreateAvgAudiogram(GroupAudiogramForm parent, bool includeFastReport)
        {
            DataGridView dgv = parent.GetDataGrid;

            int colCount = dgv.Columns.Count;

            // Create a dummy audiosession to handle the data
            AudioSession avgAudiogram = new AudioSession(1234);

            // The Average row is always the last row in the DataGridView
            DataGridViewRow dgvr = dgv.Rows[dgv.RowCount - 1];

            // Both curves come from the new session, so bands that are skipped below keep whatever
            // state the new session gives them.
            PureToneAudiogram air_left = avgAudiogram.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            PureToneAudiogram air_right = avgAudiogram.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);

            // Add Data to FastReport Data Table
            if (includeFastReport) groupAudiogramAvgTable.Rows.Add();


            // Loops over every grid column. The && order means the checkbox lookup by header text
            // happens only for columns 5 to 26.
            for (int i = 0; i < colCount; i++)
            {
                if (includeFastReport)
                {
                    // AVG column i takes grid cell i+4: for example, i=0 copies the age from cell
                    // 4, and i=1 copies the first left band from cell 5.
                    if (i < 23) groupAudiogramAvgTable.Rows[0][i] = dgvr.Cells[i + 4].Value;
                }

                // LEFT 125Hz - 8000Hz
                if (i >= 5 && i <= 15 && ((CheckBox)parent.CheckboxControlMapping[dgv.Columns[i].HeaderText]).Checked)
                {
                    if (dgvr.Cells[i].Value.ToString() != "N/A")
                    {
                        // Cell i maps to band i-5, so cell 5 sets air_left[0]. A value of "32.7"
                        // parses, using the current culture, to 32.7, and the int cast truncates
                        // it to 32.
                        air_left[i - 5].SetdBLevel = (int)Convert.ToDouble(dgvr.Cells[i].Value.ToString());
                        air_left[i - 5].Status = AudioPointStatus.Heard;
                    }
                }

                // RIGHT 125Hz - 8000Hz
                if (i >= 16 && i <= 26 && ((CheckBox)parent.CheckboxControlMapping[dgv.Columns[i].HeaderText]).Checked)
                {
                    if (dgvr.Cells[i].Value.ToString() != "N/A")
                    {
                        // Right bands start at cell 16, so cell 16 sets air_right[0] and cell 26
                        // sets air_right[10].
                        int localIndex = i - 16;
                        air_right[localIndex].SetdBLevel = (int)Convert.ToDouble(dgvr.Cells[i].Value.ToString());
                        air_right[localIndex].Status = AudioPointStatus.Heard;
                    }
                }

            }
            // Only bands whose checkbox is ticked and whose value is not "N/A" are set and marked
            // Heard.
            return avgAudiogram;
        }

        #endregion
    }
}
