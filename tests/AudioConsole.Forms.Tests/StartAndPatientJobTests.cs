/*
 * A static constructor prepares the program as at start. It loads the setup and user settings from
 * the output folder and creates one SQLite database that all tests in the class share through the
 * DBManager, PersistenceManager, SessionManager and MainForm singletons. The tests check that the
 * new database holds operator 999, that a patient typed into the patient form is stored, and that
 * the speech panel can be stopped without a device. They also check that an audiogram chosen for a
 * patient is exported to PDF. Patients use distinct IDs because the database is not reset between
 * tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Presentation.Forms;
using Xunit;

namespace AudioConsole.Forms.Tests
{
    public class StartAndPatientJobTests
    {
        /// <summary>
        /// One GUID-named file per test process, shared by every test in the class.
        /// </summary>
        private static readonly string Db = Path.Combine(Path.GetTempPath(), "acforms_" + Guid.NewGuid().ToString("N") + ".db");

        static StartAndPatientJobTests()
        {
            // As the program's start does, from the folder that holds the setup files.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            SetupManager.GetInstance.LoadSetup();
            UserSettingsManager.GetInstance.SetupFile = Path.Combine(Environment.CurrentDirectory, "UserSettings.xml");
            UserSettingsManager.GetInstance.LoadSetup();
            // The database is created before it is made the current SQLite data source.
            DBManager.GetInstance.CreateSQLiteDatabase(Db);
            DBManager.GetInstance.Type = RDBMS.SQLite;
            DBManager.GetInstance.Datasource = Db;
        }

        /// <summary>GDT, WEBAPI and TEST starts take operator "999": a new database holds it.</summary>
        [Fact]
        public void InterfaceStartFindsOperator999InANewDatabase()
        {
            Operator o = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
            Assert.Equal("999", o.ID);
            // Operator 999 is the first record of a new database, so its RecID is 1.
            Assert.Equal(1, o.RecID);
        }

        /// <summary>A patient typed into the patient form is stored, and OK ends the dialog.</summary>
        [Fact]
        public void CreateAPatientInThePatientForm()
        {
            PatientDatabaseForm database = new PatientDatabaseForm();
            database.SetDataSource();
            // Create mode with index -1 opens an empty form for a new patient.
            PatientDataForm form = new PatientDataForm(database, FormBehaviour.Create, -1);
            string id = null;
            form.Shown += (s, e) =>
            {
                // The birth date is typed as separate day, month and year boxes, and is checked as
                // 24 December 1965 after storing.
                foreach (string[] f in new[] { new[] { "txtDay", "24" }, new[] { "txtMonth", "12" }, new[] { "txtYear", "1965" },
                                               new[] { "firstName", "Karl" }, new[] { "lastName", "Olsen" } })
                    form.Controls.Find(f[0], true)[0].Text = f[1];
                ((RadioButton)form.Controls.Find("rbSexMale", true)[0]).Checked = true;
                // A blank ID is filled with F-100, while an ID the form proposes is kept; either
                // way it is read back for the lookup below.
                if (form.Controls.Find("ID", true)[0].Text == "") form.Controls.Find("ID", true)[0].Text = "F-100";
                id = form.Controls.Find("ID", true)[0].Text;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
                // If OK left the form open, it is closed so ShowDialog returns, and the assert on
                // OK then fails.
                if (form.Visible) form.Close();
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Patient p = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(id);
            Assert.Equal("Olsen", p.Name.LastName);
            Assert.Equal(new DateTime(1965, 12, 24), p.BirthDate);
        }

        /// <summary>Without an audiometer, leaving the speech test (tab change, exit) does not throw.</summary>
        [Fact]
        public void SpeechPanelStopsWithoutADevice()
        {
            // Setting the flag must not throw without an audiometer, and it must read back false.
            MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SpeechTestRunning = false;
            Assert.False(MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SpeechTestRunning);
        }

        /// <summary>The audiogram shown for the chosen patient is exported to PDF as the PDF button's dialog does.</summary>
        [Fact]
        public void ExportTheShownAudiogramToPdf()
        {
            Patient p = new Patient("F-200");
            p.Name = new Name("", "Ingrid", "", "Halvorsen");
            p.Address = new Address("Main Street 1", "8000", "Aarhus", "DK");
            p.BirthDate = new DateTime(1970, 2, 3);
            PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(p);
            AudioSession a = new AudioSession();
            a.Patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient("F-200");
            a.Operator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
            a.DateAndTime = new DateTime(2026, 3, 4, 10, 0, 0);
            // The audio session is stored with no audiograms.
            PersistenceManager.GetInstance.GetAudioSessionDBGateway().CreateAudioSession(a);

            PatientDatabaseForm database = new PatientDatabaseForm();
            database.SetDataSource();
            database.Shown += (s, e) =>
            {
                foreach (DataGridViewRow row in database.GetDataGrid.Rows)
                    row.Selected = row.Cells["ID"].Value.ToString() == "F-200";
                ((Button)database.Controls.Find("btnReturn", true)[0]).PerformClick();
            };
            database.ShowDialog();
            DataGridView measures = (DataGridView)MainForm.GetInstance.LeftControl.Controls.Find("tgvMeasures", true)[0];
            // The first click on the measure as Mono delivers it: CellClick before the grid selects the row.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(measures, new object[] { new DataGridViewCellEventArgs(1, 0) });

            // After the cell click, the session's A1 is the very audiogram stored under the
            // session's ID string.
            Assert.Same(SessionManager.GetInstance.PatientAudiograms[a.ID.ToString()], SessionManager.GetInstance.A1);
            Assert.Equal("Halvorsen", SessionManager.GetInstance.A1.Patient.Name.LastName);
            // Application.StartupPath is the test host's folder: the reports are listed from the tests' one.
            MainForm.GetInstance.LoadReports(MainForm.GetInstance.ReportCombobox.ComboBox, "*.frx",
                new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Audio_Report")), "", MeasureTypes.AudioSession, 0, true);
            string pdf = Path.Combine(Path.GetTempPath(), "acforms_" + Guid.NewGuid().ToString("N") + ".pdf");
            ReportManager.GetInstance.ExportFilename = pdf;
            ReportManager.GetInstance.HandleReport(MainForm.GetInstance.ReportCombobox.SelectedItem, ReportAction.Export);
            // The exported PDF must contain the patient's last name.
            Assert.Contains("Halvorsen", File.ReadAllText(pdf));
        }
    }
}
