// These forms list their reports from Application.StartupPath, which Mono takes from the process's
// main assembly: in the test runner that is the SDK's test-host folder. Each job therefore runs in
// a child mono process whose main assembly is a one-line runner emitted into this test's output
// folder (which holds the report folders); the runner calls Child with the job's name.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls.FilterableDataGrid;
using Xunit;

namespace AudioConsole.Forms.Tests
{
    public class AudiogramFormsJobTests
    {
        /// <summary>Runs the named job in a child process and fails with the child's error output.</summary>
        private static void InChild(string job)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            if (!File.Exists(Path.Combine(bin, "runner.exe")))
            {
                AssemblyBuilder runner = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("runner"), AssemblyBuilderAccess.Save, bin);
                MethodBuilder main = runner.DefineDynamicModule("runner.exe", "runner.exe").DefineType("Runner", TypeAttributes.Public)
                    .DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
                ILGenerator il = main.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Call, typeof(AudiogramFormsJobTests).GetMethod("Child"));
                il.Emit(OpCodes.Ret);
                ((TypeBuilder)main.DeclaringType).CreateType();
                runner.SetEntryPoint(main, PEFileKinds.WindowApplication);
                runner.Save("runner.exe");
            }
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "runner.exe") + "\" " + job)
            {
                WorkingDirectory = bin,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            psi.EnvironmentVariables["FONTCONFIG_FILE"] = Path.Combine(bin, "fonts.conf");
            using (Process child = Process.Start(psi))
            {
                child.OutputDataReceived += (s, e) => { };
                child.BeginOutputReadLine();
                string errors = child.StandardError.ReadToEnd();
                if (!child.WaitForExit(60000)) { child.Kill(); Assert.True(false, "child did not end"); }
                Assert.True(child.ExitCode == 0, errors);
            }
        }

        /// <summary>The child's work: the program's setup, then the job on this (UI) thread.</summary>
        public static void Child(string[] args)
        {
            try
            {
                SetupManager.GetInstance.LoadSetup();
                UserSettingsManager.GetInstance.SetupFile = Path.Combine(Environment.CurrentDirectory, "UserSettings.xml");
                UserSettingsManager.GetInstance.LoadSetup();
                Application.ThreadException += (s, e) => Console.Error.WriteLine("THREADEX " + e.Exception);
                typeof(AudiogramFormsJobTests).GetMethod(args[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                _exit(0);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                Console.Error.Flush();
                _exit(1);
            }
        }

        // Environment.Exit waits some 40 s for the program's device threads; the child ends at once.
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern void _exit(int status);

        /// <summary>A new SQLite database of its own, made current as the settings' OK button does.</summary>
        private static void NewDatabase()
        {
            string db = Path.Combine(Path.GetTempPath(), "acaudio_" + Guid.NewGuid().ToString("N") + ".db");
            DBManager.GetInstance.CreateSQLiteDatabase(db);
            DBManager.GetInstance.Type = RDBMS.SQLite;
            DBManager.GetInstance.Datasource = db;
        }

        /// <summary>Stores a patient with one audiogram whose air thresholds are the given level at every frequency.</summary>
        private static Patient StoreAudiogram(string id, string lastName, short level)
        {
            Patient p = new Patient(id);
            p.Name = new Name("", "Eva", "", lastName);
            p.Address = new Address("", "", "", "");
            p.BirthDate = new DateTime(1970, 5, 6);
            PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(p);
            AudioSession a = new AudioSession();
            a.Patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(id);
            a.Operator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
            a.DateAndTime = new DateTime(2026, 3, 4, 10, 0, 0);
            foreach (SignalOutput o in new[] { SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight })
            {
                PureToneAudiogram pta = a.CreatePureToneAudiogram(o, CurveType.HL_UnAided);
                for (int i = 0; i < 11; i++)
                {
                    AudioPoint ap = new AudioPoint(pta, level, false, 0, 0, 0);
                    ap.Freq1 = AbstractAudiogram._freqs[i];
                    ap.Status = AudioPointStatus.Heard;
                    pta.InsertAudioPoint(ap, i);
                }
            }
            PersistenceManager.GetInstance.GetAudioSessionDBGateway().CreateAudioSession(a);
            return a.Patient;
        }

        /// <summary>Manage audiograms on SQLite: all are listed, a name filter narrows the list, the
        /// chosen one is shown, and the group audiogram averages the selected ones.</summary>
        [Fact]
        public void ManageAudiogramsListsFiltersShowsAndGroups()
        {
            InChild(nameof(ManageAudiogramsJob));
        }

        private static void ManageAudiogramsJob()
        {
            NewDatabase();
            StoreAudiogram("G-1", "Berg", 20);
            StoreAudiogram("G-2", "Lund", 30);

            ManageAudiograms form = new ManageAudiograms();
            int listed = -1, filtered = -1;
            string shown = null, average = null;
            form.Shown += (s, e) =>
            {
                DataGridView grid = form.GetDataGrid;
                listed = grid.Rows.Count;
                FilterableDataGrid fg = (FilterableDataGrid)form.Controls.Find("_fgAudiograms", true)[0];
                fg.GetGridFilter(grid.Columns["lastname"]).FilterControl.Text = "Lund";
                filtered = grid.Rows.Count;
                ((CheckBox)form.Controls.Find("cbDisplayAudiogram", true)[0]).Checked = true;
                grid.Rows[0].Selected = true;
                shown = SessionManager.GetInstance.A1.Patient.Name.LastName;

                fg.GetGridFilter(grid.Columns["lastname"]).FilterControl.Text = "";
                grid.SelectAll();
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (ts, te) =>
                {
                    foreach (Form open in Application.OpenForms)
                        if (open is GroupAudiogramForm group)
                        {
                            timer.Stop();
                            // The last row holds the averages; grid column 9 is the left ear at 1 kHz.
                            average = group.GetDataGrid.Rows[group.GetDataGrid.Rows.Count - 1].Cells[9].Value.ToString();
                            group.Close();
                            break;
                        }
                };
                timer.Start();
                ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items["tsbGroupAudiogram"].PerformClick();
                form.BeginInvoke((Action)form.Close);
            };
            form.ShowDialog();

            Assert.Equal(2, listed);
            Assert.Equal(1, filtered);
            Assert.Equal("Lund", shown);
            Assert.Equal("25", average);
        }
    
        /// <summary>A combi report of the chosen patient's audiogram and tympanogram is exported to PDF.</summary>
        [Fact]
        public void CombiReportOfAudiogramAndTympanogram()
        {
            InChild(nameof(CombiReportJob));
        }

        private static void CombiReportJob()
        {
            NewDatabase();
            Patient p = StoreAudiogram("C-1", "Dahl", 20);
            Tympanogram t = new Tympanogram();
            t.Patient = p;
            t.Operator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
            t.DateAndTime = new DateTime(2026, 3, 4, 11, 0, 0);
            t.LeftCompl.Pressure = -25;
            PersistenceManager.GetInstance.GetTympanogramDBGateway().CreateTympanogram(t);

            // The patient is chosen in the patient database, as the main window's button opens it.
            PatientDatabaseForm database = new PatientDatabaseForm();
            database.SetDataSource();
            database.Shown += (s, e) =>
            {
                foreach (DataGridViewRow row in database.GetDataGrid.Rows)
                    row.Selected = row.Cells["ID"].Value.ToString() == "C-1";
                ((Button)database.Controls.Find("btnReturn", true)[0]).PerformClick();
            };
            database.ShowDialog();

            CombiReports combi = new CombiReports();
            string pdf = Path.Combine(Path.GetTempPath(), "accombi_" + Guid.NewGuid().ToString("N") + ".pdf");
            combi.Shown += (s, e) =>
            {
                // As the PDF button's file dialog does once a name is chosen.
                ReportManager.GetInstance.ExportFilename = pdf;
                ReportManager.GetInstance.HandleReport(((ComboBox)combi.Controls.Find("cBoxCombiReports", true)[0]).SelectedItem, ReportAction.Export);
                combi.BeginInvoke((Action)combi.Close);
            };
            combi.ShowDialog();
            Assert.Contains("Dahl", File.ReadAllText(pdf));
        }
    
        /// <summary>The migration tab runs the migration tool on the current Access database and
        /// shows its answer (under Mono: OleDb's "not implemented", no success line).</summary>
        [Fact]
        public void MigrationReportsTheToolsAnswer()
        {
            InChild(nameof(MigrationJob));
        }

        private static void MigrationJob()
        {
            string dir = Path.Combine(Path.GetTempPath(), "acmigrate_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "old.mdb"), "");
            DBManager.GetInstance.Type = RDBMS.ACCESS;
            DBManager.GetInstance.Datasource = Path.Combine(dir, "old.mdb");

            // As the patient database's import/export button opens it.
            ImportExportDataForm form = new ImportExportDataForm(null) { TotalPatientCount = 0, SelectedPatients = new DataGridView().SelectedRows };
            string status = null;
            form.Shown += (s, e) =>
            {
                ((TabControl)form.Controls.Find("tabControl", true)[0]).SelectedTab = (TabPage)form.Controls.Find("tabMigrateDB", true)[0];
                ((Button)form.Controls.Find("btnBeginWork", true)[0]).PerformClick();
                Control answer = form.Controls.Find("ImportStatus", true)[0];
                DateTime end = DateTime.Now.AddSeconds(30);
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (ts, te) =>
                {
                    // The work ends when the form shows the button that switches to the new database.
                    if (form.Controls.Find("btnChangeDb", true)[0].Visible || DateTime.Now > end)
                    {
                        timer.Stop();
                        status = answer.Text;
                        form.Close();
                    }
                };
                timer.Start();
            };
            form.ShowDialog();
            Assert.True(status.Contains("OleDb is not implemented"), status);
        }
    
        /// <summary>Export XML3 of all patients into the folder typed as destination: one file each.
        /// (The browse button opens at the saved folder's parent, so a folder is typed first.)</summary>
        [Fact]
        public void ExportXml3OfAllPatients()
        {
            InChild(nameof(ExportXml3Job));
        }

        private static void ExportXml3Job()
        {
            NewDatabase();
            StoreAudiogram("X-1", "Holm", 25);
            string dir = Path.Combine(Path.GetTempPath(), "acxml3_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);

            ImportExportDataForm form = new ImportExportDataForm(null) { TotalPatientCount = 1, SelectedPatients = new DataGridView().SelectedRows };
            form.Shown += (s, e) =>
            {
                ((TabControl)form.Controls.Find("tabControl", true)[0]).SelectedTab = (TabPage)form.Controls.Find("tabExport", true)[0];
                ((RadioButton)form.Controls.Find("rbExportAllPatients", true)[0]).Checked = true;
                form.Controls.Find("txtDestPath", true)[0].Text = dir;
                ((Button)form.Controls.Find("btnBeginWork", true)[0]).PerformClick();
                Control close = form.Controls.Find("btnClose", true)[0];
                Timer timer = new Timer { Interval = 200 };
                // The controls are enabled again when the export has finished.
                timer.Tick += (ts, te) => { if (close.Enabled) { timer.Stop(); form.Close(); } };
                timer.Start();
            };
            form.ShowDialog();

            string[] files = Directory.GetFiles(dir);
            Assert.Single(files);
            Assert.Contains("<LastName>Holm</LastName>", File.ReadAllText(files[0]));
        }
    }
}
