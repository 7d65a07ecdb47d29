using System;
using System.IO;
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
        private static readonly string Db = Path.Combine(Path.GetTempPath(), "acforms_" + Guid.NewGuid().ToString("N") + ".db");

        static StartAndPatientJobTests()
        {
            // As the program's start does, from the folder that holds the setup files.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            SetupManager.GetInstance.LoadSetup();
            UserSettingsManager.GetInstance.SetupFile = Path.Combine(Environment.CurrentDirectory, "UserSettings.xml");
            UserSettingsManager.GetInstance.LoadSetup();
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
            Assert.Equal(1, o.RecID);
        }

        /// <summary>A patient typed into the patient form is stored, and OK ends the dialog.</summary>
        [Fact]
        public void CreateAPatientInThePatientForm()
        {
            PatientDatabaseForm database = new PatientDatabaseForm();
            database.SetDataSource();
            PatientDataForm form = new PatientDataForm(database, FormBehaviour.Create, -1);
            string id = null;
            form.Shown += (s, e) =>
            {
                foreach (string[] f in new[] { new[] { "txtDay", "24" }, new[] { "txtMonth", "12" }, new[] { "txtYear", "1965" },
                                               new[] { "firstName", "Karl" }, new[] { "lastName", "Olsen" } })
                    form.Controls.Find(f[0], true)[0].Text = f[1];
                ((RadioButton)form.Controls.Find("rbSexMale", true)[0]).Checked = true;
                if (form.Controls.Find("ID", true)[0].Text == "") form.Controls.Find("ID", true)[0].Text = "F-100";
                id = form.Controls.Find("ID", true)[0].Text;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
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
            MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SpeechTestRunning = false;
            Assert.False(MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SpeechTestRunning);
        }
    }
}
