/*
 * Exercises persistence, CSV and XML3 import, and the GDT, WEBAPI, XML and command.xml interface
 * jobs against a real SQLite database file. The static constructor points DBManager at a new file
 * in a per-run temp folder before any gateway is requested. Every test then reaches the database
 * through PersistenceManager's gateways, and tests stay apart through their own patient IDs and
 * random operator IDs rather than by clearing tables. Several tests set shared singletons
 * (SetupManager interface settings, SessionManager fields, WEBAPI statics) before calling a
 * gateway; only the WEBAPI test restores what it changes.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.DataImport;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Persistence.Gateways.DB.SQLite;
using AudioConsole.Persistence.Gateways.Interface;
using Xunit;

namespace AudioConsole.Data.Tests
{
    /// <summary>
    /// The database, import and interface jobs on a SQLite database that the tests make. The
    /// gateways choose their database engine once, so all jobs share one database file; each job
    /// uses its own patient IDs.
    /// </summary>
    [Collection("database")]
    public class DataJobsTests
    {
        /// <summary>
        /// A new GUID in the folder name gives each test run its own folder, so the database file
        /// starts empty and runs share no data.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "acdata_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Must run before the first gateway is requested, because the engine type and data source
        /// are set here once for the whole class.
        /// </summary>
        static DataJobsTests()
        {
            Directory.CreateDirectory(Folder);
            DBManager.GetInstance.Type = RDBMS.SQLite;
            DBManager.GetInstance.Datasource = Path.Combine(Folder, "AudioConsole.db");
        }

        /// <summary>
        /// Fetches the gateway on each access rather than caching it.
        /// </summary>
        private static IPatientDBGateway Patients { get { return PersistenceManager.GetInstance.GetPatientDBGateway(); } }

        private static Patient NewPatient(string id, string lastName)
        {
            Patient p = new Patient(id);
            p.Name = new Name("", "Anna", "", lastName);
            p.Address = new Address("Main Street 1", "8000", "Aarhus", "DK");
            p.BirthDate = new DateTime(1980, 5, 3);
            p.Sex = "F";
            return p;
        }

        /// <summary>
        /// Fails the test unless CreatePatient reports 1, then reads the patient back by its ID so
        /// later calls have its RecID.
        /// </summary>
        private static Patient StoredPatient(string id, string lastName)
        {
            Assert.Equal(1, Patients.CreatePatient(NewPatient(id, lastName)));
            return Patients.GetPatient(id);
        }

        private static Operator StoredOperator()
        {
            // Six hex characters of a new GUID give each call its own operator ID, so tests can
            // store operators without clashing.
            Operator o = new Operator("OP-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            o.Name = new Name("Dr.", "Hans", "", "Berg");
            o.Address = new Address("Clinic Road 2", "8200", "Aarhus N", "DK");
            Assert.Equal(1, PersistenceManager.GetInstance.GetOperatorDBGateway().CreateOperator(o));
            return PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator(o.ID);
        }

        [Fact]
        public void PatientIsCreatedFoundEditedAndDeleted()
        {
            Patient p = StoredPatient("P-100", "Hansen");
            Assert.NotNull(p);
            Assert.True(Patients.PatientExists("P-100"));
            Assert.Equal("Hansen", p.Name.LastName);
            Assert.Equal(new DateTime(1980, 5, 3), p.BirthDate);

            p.Name.LastName = "Jensen";
            p.Address.City = "Odense";
            Assert.Equal(1, Patients.UpdatePatient(p));
            // Reads the patient back by RecID this time, not by the string ID used in
            // StoredPatient.
            Patient edited = Patients.GetPatient(p.RecID);
            Assert.Equal("Jensen", edited.Name.LastName);
            Assert.Equal("Odense", edited.Address.City);
            // The patient list is a DataTable whose ID column holds the string ID.
            Assert.Contains(Patients.GetPatients().Rows.Cast<DataRow>(), r => r["ID"].ToString() == "P-100");

            Assert.Equal(1, Patients.DeletePatient(p.RecID));
            Assert.False(Patients.PatientExists("P-100"));
        }

        [Fact]
        public void OperatorIsCreated()
        {
            Operator o = StoredOperator();
            Assert.NotNull(o);
            Assert.Equal("Berg", o.Name.LastName);
            Assert.Equal("Aarhus N", o.Address.City);
        }

        [Fact]
        public void OperatorSignatureIsLoadedBack()
        {
            Operator o = new Operator("OP-SIG");
            o.Name = new Name("", "Eva", "", "Sig");
            o.Address = new Address("", "", "", "");
            // A blank 40 × 12 bitmap; only its size is checked after the round trip.
            o.Signature = new System.Drawing.Bitmap(40, 12);
            Assert.Equal(1, PersistenceManager.GetInstance.GetOperatorDBGateway().CreateOperator(o));
            Operator loaded = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("OP-SIG");
            Assert.Equal(new System.Drawing.Size(40, 12), loaded.Signature.Size);
        }

        [Fact]
        public void AudiogramIsStoredForAPatientAndLoadedBack()
        {
            Patient p = StoredPatient("P-200", "Audio");
            AudioSession a = new AudioSession();
            a.Patient = p;
            a.Operator = StoredOperator();
            a.DateAndTime = new DateTime(2026, 3, 4, 10, 11, 12);
            a.Notes = "left ear";
            a.CustomFields.AddCustomField(new CustomField(7, "Ref", "A|B#C", true));
            PureToneAudiogram left = a.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            // Index 4 of the left air curve gets 35 dB, Heard and Enabled; it is the only point
            // read back.
            left.Curve[4].SetdBLevel = 35;
            left.Curve[4].Status = AudioPointStatus.Heard;
            left.Curve[4].Enabled = true;

            // Only a positive return is required here; the exact row ID is compared with a.ID
            // below.
            Assert.True(PersistenceManager.GetInstance.GetAudioSessionDBGateway().CreateAudioSession(a) > 0);

            DataTable rows = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(p.RecID);
            Assert.Equal(1, rows.Rows.Count);
            // The session keeps the ID of its row, so later updates find it.
            Assert.Equal(Convert.ToInt32(rows.Rows[0]["ID"]), a.ID);
            // Mapping the DataRow gives a new AudioSession, separate from a, whose fields are then
            // compared one by one.
            AudioSession loaded = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(rows.Rows[0]);
            Assert.Equal(a.DateAndTime, loaded.DateAndTime);
            Assert.Equal("left ear", loaded.Notes);
            // A custom field value keeps the separators '|' and '#' it holds.
            Assert.Equal("A|B#C", loaded.CustomFields.GetCustomField(7).Value);
            PureToneAudiogram back = loaded.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            Assert.Equal(35, back.Curve[4].dBLevel);
            Assert.Equal(AudioPointStatus.Heard, back.Curve[4].Status);
            // The patient carries the date of the last audiogram.
            Assert.Equal(a.DateAndTime, Patients.GetPatients().Rows.Cast<DataRow>()
                .Where(r => r["ID"].ToString() == "P-200").Select(r => Convert.ToDateTime(r["lastAudiogramDateTime"])).Single());
        }

        [Fact]
        public void AudiogramThatCannotBeEncodedIsNotStored()
        {
            Patient p = StoredPatient("P-210", "Unencoded");
            AudioSession a = new AudioSession();
            a.Patient = p;
            a.Operator = StoredOperator();
            // Adds 21 QuickSIN tests on ear 1; the test expects CreateAudioSession to return -1
            // for this session and to store no row.
            for (int i = 0; i < 21; i++)
                a.QuickSINTests.Add(new QuickSINTest("Test " + i) { EarIndex = 1 });
            // The error boxes are closed as soon as they are shown.
            EventHandler close = (s, e) => { for (int i = System.Windows.Forms.Application.OpenForms.Count - 1; i >= 0; i--) System.Windows.Forms.Application.OpenForms[i].Close(); };
            // Walks OpenForms from the end because each Close removes a form from that list.
            // Hooked to Idle, the handler runs whenever the message loop of a shown box goes idle.
            // It is unhooked in finally so later tests keep their forms.
            System.Windows.Forms.Application.Idle += close;
            try { Assert.Equal(-1, PersistenceManager.GetInstance.GetAudioSessionDBGateway().CreateAudioSession(a)); }
            finally { System.Windows.Forms.Application.Idle -= close; }
            // Zero rows for the patient: a failed encoding leaves nothing behind.
            Assert.Equal(0, PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(p.RecID).Rows.Count);
        }

        [Fact]
        public void TympanogramIsStoredForAPatientAndLoadedBack()
        {
            Patient p = StoredPatient("P-300", "Tymp");
            Tympanogram t = new Tympanogram();
            t.Patient = p;
            t.Operator = StoredOperator();
            t.DateAndTime = new DateTime(2026, 3, 5, 9, 0, 0);
            // Only the left ear's compliance, ear volume and pressure are set; the comparisons
            // below allow 3 decimal places for the doubles.
            t.LeftCompl.Compliance = 0.8;
            t.LeftCompl.EarVolume = 1.2;
            t.LeftCompl.Pressure = -25;

            // This gateway is expected to return exactly 1, unlike CreateAudioSession above.
            Assert.Equal(1, PersistenceManager.GetInstance.GetTympanogramDBGateway().CreateTympanogram(t));

            DataTable rows = PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(p.RecID);
            Assert.Equal(1, rows.Rows.Count);
            Tympanogram loaded = PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(rows.Rows[0]);
            Assert.Equal(t.DateAndTime, loaded.DateAndTime);
            Assert.Equal(0.8, loaded.LeftCompl.Compliance, 3);
            Assert.Equal(1.2, loaded.LeftCompl.EarVolume, 3);
            Assert.Equal((short)-25, loaded.LeftCompl.Pressure);
            // The tympanogram is listed among the patient's measures.
            Assert.Contains(Patients.GetMeasuresToList(p.RecID).Rows.Cast<DataRow>(), r => r["measureType"].ToString() == "2");
        }

        [Fact]
        public void OldSpeechSessionIsListedAndLoaded()
        {
            Patient p = StoredPatient("P-310", "Speech");
            Operator o = StoredOperator();
            // The loaded session's operator is compared with Assert.Same, so the test expects the
            // mapper to hand back this very object from SessionManager.Operators.
            SessionManager.GetInstance.Operators = new object[] { o };
            using (SQLiteConnection cn = new SQLiteConnection(DBManager.GetInstance.GetConnectionString))
            {
                cn.Open();
                // Writes a row straight into SpeechSession with SQL: the date and time are split
                // over six integer columns and the data is a 3-byte blob.
                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO SpeechSession (dateYear, dateMonth, dateDay, timeHour, timeMinute, timeSecond, patientRecID, patientID, operatorID, notes, data) " +
                    "VALUES (2009, 6, 7, 8, 9, 10, @recID, 'P-310', @operatorID, 'old speech', @data)", cn);
                cmd.Parameters.AddWithValue("@recID", p.RecID);
                cmd.Parameters.AddWithValue("@operatorID", o.ID);
                cmd.Parameters.AddWithValue("@data", new byte[] { 1, 2, 3 });
                Assert.Equal(1, cmd.ExecuteNonQuery());
            }

            // Single fails the test if the old-session list holds no row, or more than one, for
            // this patient ID.
            DataRow row = SQLiteAudioSessionGateway.GetInstance.GetOldSpeechSessions().Rows.Cast<DataRow>().Single(r => r["patientID"].ToString() == "P-310");
            AudioSession loaded = SQLiteAudioSessionGateway.GetInstance.MapDataRowToOldSpeechSessionObject(row);
            Assert.NotNull(loaded);
            // The six date and time columns come back as one DateTime.
            Assert.Equal(new DateTime(2009, 6, 7, 8, 9, 10), loaded.DateAndTime);
            Assert.Equal("old speech", loaded.Notes);
            Assert.Same(o, loaded.Operator);
            Assert.Equal(new byte[] { 1, 2, 3 }, loaded.Data);
        }

        // ---- CSV import ----

        /// <summary>The import object ImportExportDataForm takes for a database that is not Access.</summary>
        private static IDataImportObject CsvImport()
        {
            // Takes an empty string; each test that imports through this helper gets a new object.
            return new ImportMethodsFrom3xxAccessTo3xxMSSQL("");
        }

        private static string WriteFile(string name, string text)
        {
            string file = Path.Combine(Folder, name);
            // Written with Encoding.Default, the same encoding the GDT result is read back with
            // below.
            File.WriteAllText(file, text, Encoding.Default);
            return file;
        }

        private static string AudioConsoleLine(string id, string last, params string[] extra)
        {
            // Seventeen comma-separated fields in the header's order, with the birthdate as
            // yyyy-MM-dd; any extra values are joined on after a comma.
            string line = id + ",F,1990-01-02,Ms,Eva,,"+ last + ",Street 3,9000,Aalborg,DK,12345678,eva@example.com,note,Nurse,Clinic,Ear";
            return extra.Length > 0 ? line + "," + string.Join(",", extra) : line;
        }

        [Fact]
        public void PatientsAreImportedFromAnAudioConsoleCsvFile()
        {
            // The first line names the format and the second is the header; two data rows follow,
            // the last without a line break.
            string file = WriteFile("ac401.csv",
                "[AudioConsole/4.0.1 Format]\r\n" +
                "ID,Sex,Birthdate,Title,FirstName,MiddleName,LastName,Street,PostalCode,City,Country,Phone,Email,Notes,Job,FirmSchool,Department\r\n" +
                AudioConsoleLine("C-401", "Csv") + "\r\n" +
                AudioConsoleLine("C-402", "Csv2"));
            IDataImportObject import = CsvImport();

            // Across four lines, GetNumberOfPatientsCSV counts 2, leaving out the format and
            // header lines.
            Assert.Equal("AudioConsole 4.0.1", import.GetDataFormatCSV(file));
            Assert.Equal(2, import.GetNumberOfPatientsCSV(file));
            Assert.True(import.ImportPatientsFromCsv(file));

            Patient p = Patients.GetPatient("C-401");
            Assert.Equal("Csv", p.Name.LastName);
            Assert.Equal("Aalborg", p.Address.City);
            Assert.Equal(new DateTime(1990, 1, 2), p.BirthDate);
            Assert.True(Patients.PatientExists("C-402"));
            Assert.Equal(2, import.ImportedCSVRows);
        }

        [Fact]
        public void PatientsAndAudiogramsAreImportedFromAnAuditbaseCsvFile()
        {
            // Starts from 155 empty columns and fills only those the test needs. Column 0 is the
            // ID, 1 the last name, 2 the given names, 3 and 4 the test day and time, 6 the
            // birthdate and 12 the sex. The assertions read column 35 as the left air level at
            // index 4.
            string[] columns = new string[155];
            for (int i = 0; i < columns.Length; i++) columns[i] = "";
            columns[0] = "AB-52"; columns[1] = "Base"; columns[2] = "Ole Peter"; columns[3] = "15/06/2020"; columns[4] = "10:30:00";
            columns[6] = "01/02/1970"; columns[12] = "Male"; columns[13] = "Tester"; columns[20] = "Manual";
            columns[35] = "20"; columns[44] = "30";
            string file = WriteFile("adb52.csv",
                "[ADB/5.2 Format]\r\nheader," + string.Join(",", new string[154]) + "\r\n" + string.Join(",", columns) + "\r\n");
            IDataImportObject import = CsvImport();

            Assert.Equal("Amplivox Auditbase 5.2", import.GetDataFormatCSV(file));
            Assert.Equal(1, import.GetNumberOfAudiogramsCSV(file));
            Assert.True(import.ImportPatientsFromCsv(file));

            Patient p = Patients.GetPatient("AB-52");
            // Only the first word of the given-names column becomes FirstName, and Male is stored
            // as M.
            Assert.Equal("Ole", p.Name.FirstName);
            Assert.Equal("M", p.Sex);
            DataTable audiograms = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(p.RecID);
            Assert.Equal(1, audiograms.Rows.Count);
            AudioSession a = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(audiograms.Rows[0]);
            // The day column, read as dd/MM/yyyy, and the time column combine into one DateTime.
            Assert.Equal(new DateTime(2020, 6, 15, 10, 30, 0), a.DateAndTime);
            // Column 35's value "20" ends up at index 4 of the left air HL curve.
            Assert.Equal(20, a.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided).Curve[4].dBLevel);
        }

        [Fact]
        public void AuditbaseTestOfAStoredPatientRefersToThatPatient()
        {
            Patient p = StoredPatient("AB-54", "Stored");
            string[] columns = Enumerable.Repeat("", 155).ToArray();
            columns[0] = "AB-54"; columns[1] = "Stored"; columns[2] = "Anna"; columns[3] = "15/06/2020"; columns[6] = "03/05/1980"; columns[20] = "Manual";
            string file = WriteFile("adb52_stored.csv",
                "[ADB/5.2 Format]\r\nheader," + string.Join(",", new string[154]) + "\r\n" + string.Join(",", columns) + "\r\n");
            // Clone copies only the schema, so both tables start empty; any rows
            // GetPatientAudioSessions(-1) returns are dropped by Clone.
            DataTable patients = Patients.GetPatients().Clone();
            DataTable audiograms = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(-1).Clone();
            // CSVParser fills the two given tables; HandleCSVMetadata runs before ParseCSVFile.
            CSVParser parser = new CSVParser(file, patients, audiograms);
            parser.HandleCSVMetadata();
            parser.ParseCSVFile();

            // No patient row is added for an ID already in the database, and the audiogram row
            // points at the stored patient's RecID.
            Assert.Equal(0, patients.Rows.Count);
            Assert.Equal(p.RecID, Convert.ToInt32(audiograms.Rows[0]["patientRecID"]));
        }

        [Fact]
        public void LastAuditbaseLineWithoutANewlineIsImported()
        {
            string[] columns = Enumerable.Repeat("", 155).ToArray();
            columns[0] = "AB-53"; columns[1] = "Last"; columns[2] = "Line"; columns[3] = "15/06/2020"; columns[6] = "01/02/1970";
            // Unlike the files above, the data row is not followed by "\r\n".
            string file = WriteFile("adb52_last.csv",
                "[ADB/5.2 Format]\r\nheader," + string.Join(",", new string[154]) + "\r\n" + string.Join(",", columns));
            IDataImportObject import = CsvImport();

            Assert.Equal(1, import.GetNumberOfPatientsCSV(file));
            Assert.True(import.ImportPatientsFromCsv(file));
            Assert.True(Patients.PatientExists("AB-53"));
        }

        [Fact]
        public void CsvLineWithAFieldMissingIsNotImported()
        {
            // Take(16) drops the last of the seventeen fields, so this row has one field fewer
            // than a full line.
            string shortLine = string.Join(",", AudioConsoleLine("C-501", "Short").Split(',').Take(16));
            string file = WriteFile("ac401_missing.csv",
                "[AudioConsole/4.0.1 Format]\r\nheader,a\r\n" + AudioConsoleLine("C-500", "Full") + "\r\n" + shortLine);
            IDataImportObject import = CsvImport();

            // The import as a whole still reports success; only the short row is left out.
            Assert.True(import.ImportPatientsFromCsv(file));

            Assert.True(Patients.PatientExists("C-500"));
            Assert.False(Patients.PatientExists("C-501"));
        }

        // ---- GDT ----

        private static GDTInterfaceSettings GdtSettings(string input, string output)
        {
            // Turns StoreDataInLocalDB on and GeneratePDF off. The settings go under "GDT" in the
            // shared SetupManager before the gateway is made, and stay there afterwards.
            GDTInterfaceSettings settings = new GDTInterfaceSettings();
            settings.InputFilename = input;
            settings.OutputFilename = output;
            settings.StoreDataInLocalDB = true;
            settings.GeneratePDF = false;
            SetupManager.GetInstance.InterfaceSettings["GDT"] = settings;
            return settings;
        }

        private static string GdtLine(string id, string value)
        {
            // Each line is a three-digit length, the four-digit field ID, the value and CRLF. The
            // length counts all of them, so it is 9 plus the value's length: GdtLine("3000",
            // "G-630") gives the 14 characters "0143000G-630\r\n".
            return (9 + value.Length).ToString("000") + id + value + "\r\n";
        }

        [Fact]
        public void GdtRequestIsReadAndTheResultWritten()
        {
            // Builds a 6302 request with 8402 TYMP01, which IsReceiverTymp is expected to accept.
            // Field 3000 is the patient ID, 3101 and 3102 the last and first name, and 3103 the
            // birthdate as ddMMyyyy. Field 3106 holds the postal code and city, and 3110 the sex,
            // with 1 read as M.
            string request6302 = GdtLine("8000", "6302") + GdtLine("8402", "TYMP01") + GdtLine("3000", "G-630") +
                GdtLine("3101", "Schmidt") + GdtLine("3102", "Karl") + GdtLine("3103", "24121965") +
                GdtLine("3106", "10115 Berlin Mitte") + GdtLine("3110", "1");
            string input = WriteFile("request.gdt", request6302);
            string output = Path.Combine(Folder, "result.gdt");
            GdtSettings(input, output);
            GDTInterfaceGateway gdt = new GDTInterfaceGateway();

            Assert.Equal("6302", gdt.GetGdtType(input));
            Assert.True(gdt.IsReceiverTymp(input));
            Patient p = gdt.GetPatient(input);
            Assert.Equal("Schmidt", p.Name.LastName);
            Assert.Equal(new DateTime(1965, 12, 24), p.BirthDate);
            // The city keeps everything after the postal code.
            Assert.Equal("Berlin Mitte", p.Address.City);
            Assert.Equal("M", p.Sex);
            // The patient is then read back from the database, so t refers to the stored record.
            gdt.CreatePatientInLocalDatabase(p);
            p = Patients.GetPatient("G-630");

            Tympanogram t = new Tympanogram();
            t.Patient = p;
            t.Operator = StoredOperator();
            t.DateAndTime = new DateTime(2026, 1, 2, 3, 4, 5);
            SessionManager.GetInstance.T1 = t;
            Assert.True(gdt.ExportTympanogram(t));

            // Read with the same Encoding.Default and split on CRLF, so each line lacks the two
            // line-break characters its length field counts.
            string[] lines = File.ReadAllText(output, Encoding.Default).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // First line: length 013, field 8000, value 6310.
            Assert.Equal("01380006310", lines[0]);
            Assert.Contains("0143000G-630", lines);
            // Field 6200 holds the test day as ddMMyyyy.
            Assert.Contains("0176200" + "02012026", lines);
            Assert.Contains("0158402TYMP01", lines);
            int total = File.ReadAllText(output, Encoding.Default).Length;
            // Field 8100 holds the total file length in five digits, line breaks included.
            Assert.Contains("0148100" + total.ToString("00000"), lines);
            foreach (string line in lines)
                Assert.Equal(int.Parse(line.Substring(0, 3)), line.Length + 2);

            // 6301 is the other new-test request; 6311 asks to show a stored test by its time.
            string input6311 = WriteFile("request6311.gdt", GdtLine("8000", "6311") + GdtLine("3000", "G-630") +
                GdtLine("6200", "02012026") + GdtLine("6201", "030405"));
            Assert.Equal("6311", gdt.GetGdtType(input6311));
            // GetTestDateTime combines 6200 (ddMMyyyy) and 6201 (HHmmss) into one GDTDateTime with
            // separate fields.
            GDTDateTime when = gdt.GetTestDateTime(input6311);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), new DateTime(when.year, when.month, when.day, when.hour, when.minute, when.second));
            Assert.Equal("6301", gdt.GetGdtType(WriteFile("request6301.gdt", GdtLine("8000", "6301") + GdtLine("3000", "G-631"))));
        }

        /// <summary>
        /// WEBAPI version 2: a packed audiogram in the last field (type "A") is unpacked into the tag
        /// fields, the protection curves included, and the shadow audiogram is read from them.
        /// </summary>
        [Fact]
        public void WebApi2PackedAudiogramIsUnpacked()
        {
            // The header fields are separated by '|'; the 16th, "A", marks the last field as a
            // packed audiogram.
            string leading = "0|http://127.0.0.1:9/results/|X-Token|abc|REC1|W-900|Eva|Lund|Clinic|19800101|F|Dr Web|Provider|1|20100101_120000|A|";
            // One type character and eleven hex bytes per curve (dB+10; FF unset): left air 20 dB at
            // 1 kHz and 25 at 2 kHz, the first left protection curve and the second right one at 50 dB.
            string packed = "0" + "FFFFFFFF1EFF23FFFFFFFF" + "8" + string.Concat(Enumerable.Repeat("3C", 11)) + "B" + string.Concat(Enumerable.Repeat("3C", 11));
            // Program.WebString and WebApiVersion are static, so the old string is saved here and
            // restored in finally along with version 1 for later tests.
            string[] webString = Program.WebString;
            WEBAPIInterfaceGateway.WebApiVersion = 2;
            try
            {
                string[] web = WEBAPIInterfaceGateway.CreateWebStringFromRawInput(leading + packed);
                string[] tags = WEBAPIInterfaceGateway.Tags2;
                // The unpacked array has one value per entry of Tags2, so each value is found by
                // the index of its tag.
                Assert.Equal(tags.Length, web.Length);
                Assert.Equal("Provider", web[Array.IndexOf(tags, "provider")]);
                Assert.Equal("-3276", web[Array.IndexOf(tags, "AIR_L_125")]);
                // Byte 4 of the left air curve is 0x1E = 30, which less the offset 10 gives 20;
                // byte 6 is 0x23 = 35, which gives 25.
                Assert.Equal("20", web[Array.IndexOf(tags, "AIR_L_1000")]);
                Assert.Equal("25", web[Array.IndexOf(tags, "AIR_L_2000")]);
                // No right air curve is in the packed data, so its tag stays empty.
                Assert.Equal("", web[Array.IndexOf(tags, "AIR_R_1000")]);
                // 0x3C = 60, less 10, gives 50 at every frequency of both protection curves.
                Assert.Equal("50", web[Array.IndexOf(tags, "PROTECTION1_L125")]);
                Assert.Equal("50", web[Array.IndexOf(tags, "PROTECTION2_R8000")]);

                Program.WebString = web;
                // With Program.WebString set to the unpacked values, the shadow audiogram in
                // SessionManager.SA1 is expected to hold 20 dB at index 4 of AIR_L.
                new WEBAPIInterfaceGateway().GetShadowAudiogram(null);
                Assert.Equal(20, SessionManager.GetInstance.SA1.GetAudiogramFromOldACType("AIR_L")[4].dBLevel);
            }
            finally
            {
                WEBAPIInterfaceGateway.WebApiVersion = 1;
                Program.WebString = webString;
            }
        }

        // ---- XML interface ----

        [Fact]
        public void XmlInterfaceFileIsReadAndItsResultWritten()
        {
            // A minimal XML interface file holding the ID, given name, last name, firm/school and
            // birthdate.
            string input = WriteFile("patient.xml",
                "<?xml version=\"1.0\"?><Patient><Cpr_id>X-700</Cpr_id><Name>Lise</Name><Lastname>Holm</Lastname>" +
                "<Firm_school>Works</Firm_school><Date_of_birth>1975-04-03</Date_of_birth></Patient>");
            string output = Path.Combine(Folder, "result.xml");
            GenericInterfaceSettings settings = new GenericInterfaceSettings();
            settings.InputFilename = input;
            settings.OutputFilename = output;
            settings.StoreDataInLocalDB = true;
            SetupManager.GetInstance.InterfaceSettings["XML"] = settings;
            // XML is chosen as ProgramInterface before GetInterfaceGateway is called.
            SetupManager.GetInstance.ProgramInterface = ProgramInterfaces.XML;
            IInterfaceGateway xml = PersistenceManager.GetInstance.GetInterfaceGateway();

            Patient p = xml.GetPatient(input);
            Assert.Equal("Holm", p.Name.LastName);
            Assert.Equal("Works", p.FirmSchool);
            // With StoreDataInLocalDB on, reading the file has already stored the patient.
            Assert.True(Patients.PatientExists("X-700"));

            AudioSession a = new AudioSession();
            a.Patient = Patients.GetPatient("X-700");
            a.Operator = StoredOperator();
            a.DateAndTime = new DateTime(2026, 2, 3, 4, 5, 6);
            PureToneAudiogram right = a.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            right.Curve[4].SetdBLevel = 40;
            right.Curve[4].Status = AudioPointStatus.Heard;
            right.Curve[4].Enabled = true;
            // Before exporting, the session is also made SessionManager's A1 and its patient the
            // current patient.
            SessionManager.GetInstance.A1 = a;
            SessionManager.GetInstance.CurrentPatient = a.Patient;
            Assert.True(xml.ExportAudiogram(a, false));

            XmlDocument result = new XmlDocument();
            result.Load(output);
            // Only checks that the ID and the 40 dB value appear somewhere in the written XML.
            Assert.Contains("X-700", result.OuterXml);
            Assert.Contains("40", result.OuterXml);
        }

        // ---- XML3 ----

        [Fact]
        public void Xml3FileIsWrittenAndImportedOnce()
        {
            // The patient is not stored first; it travels only inside the XML3 file.
            Patient p = NewPatient("X3-800", "Export");
            Tympanogram t = new Tympanogram();
            t.Patient = p;
            t.Operator = StoredOperator();
            t.DateAndTime = new DateTime(2026, 4, 5, 6, 7, 8);
            t.LeftCompl.Compliance = 0.6;
            SessionManager.GetInstance.CurrentPatient = p;
            string file = Path.Combine(Folder, "xml3.xml");
            // The object array is "READ", "IMP" and the list of measures; GetData below puts the
            // same layout into SessionManager.XML3InterfaceData.
            Assert.True(XML3InterfaceGateway.GetInstance.ExportData(file, new object[] { "READ", "IMP", new System.Collections.Generic.List<Measure> { t } }));

            Assert.True(XML3InterfaceGateway.GetInstance.GetData(file));
            object[] data = SessionManager.GetInstance.XML3InterfaceData;
            Assert.Equal("READ", data[0]);
            Measure read = Assert.Single((System.Collections.Generic.List<Measure>)data[2]);
            Assert.Equal("Export", read.Patient.Name.LastName);
            Assert.Equal(0.6, ((Tympanogram)read).LeftCompl.Compliance, 3);
            // The unmeasured ear volume comes back as unmeasured.
            Assert.Equal(-32767, ((Tympanogram)read).LeftCompl.EarVolume);

            IDataImportObject import = CsvImport();
            // The import object counts one tympanogram in the file before importing it.
            Assert.Equal(1, import.GetTympanogramNumberXML3(file));
            Assert.True(import.ImportPatientFromXML3(file));
            Patient stored = Patients.GetPatient("X3-800");
            Assert.Equal(1, PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(stored.RecID).Rows.Count);
            // A second import of the same file stores nothing new.
            Assert.True(import.ImportPatientFromXML3(file));
            // The second import finds the patient and the tympanogram already stored and counts
            // each as a duplicate.
            Assert.Equal(1, import.XML3PatientDuplicates);
            Assert.Equal(1, import.XML3TympanogramDuplicates);
            Assert.Equal(1, PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(stored.RecID).Rows.Count);
        }

        // ---- command.xml ----

        [Fact]
        public void CommandXmlCommandIsReadAndAnswered()
        {
            // The handler is a singleton; the settings under "XML2/XML3" point into the temp
            // folder, where command.xml is also written.
            GenericInterfaceSettings settings = new GenericInterfaceSettings();
            settings.InputFilename = Path.Combine(Folder, "xml3in.xml");
            SetupManager.GetInstance.InterfaceSettings["XML2/XML3"] = settings;
            CommandXmlHandler handler = CommandXmlHandler.GetInstance;
            // The handler names the file with a backslash (MONO_IOMAP=all maps it).
            string commandFile = Path.Combine(Folder, "command.xml");
            // A random partner UUID, so the answer below can be told apart by its own UUID.
            Guid partnerId = Guid.NewGuid();
            File.WriteAllText(commandFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><LiveCommands><UUID>" + partnerId +
                "</UUID><Commands><StartTest>1</StartTest><!-- SaveCommand --></Commands></LiveCommands>");

            // The first call returns the children of Commands, with StartTest first.
            XmlNodeList commands = handler.GetLiveCommands();
            Assert.Equal("StartTest", commands[0].Name);
            // The same command file is not handled twice.
            Assert.Null(handler.GetLiveCommands());

            // Polling is switched on before SendSaveCommand; afterwards the command file holds a
            // SaveCommand node and a UUID other than the partner's.
            handler.SetPollForLiveCommands(true);
            handler.SendSaveCommand();
            XmlDocument answer = new XmlDocument();
            answer.Load(commandFile);
            Assert.NotNull(answer.SelectSingleNode("/LiveCommands/Commands/SaveCommand"));
            Assert.NotEqual(partnerId.ToString(), answer.SelectSingleNode("/LiveCommands/UUID").InnerText);
        }
    }
}
