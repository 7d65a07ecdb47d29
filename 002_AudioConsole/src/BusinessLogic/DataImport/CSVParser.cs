using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;

namespace AudioConsole.BusinessLogic.DataImport
{
    public class CSVParser
    {
        string _filename;

        string[] _csvContents;
        char _separator;

        CSVDataFormat _csvDataFormat;

        Dictionary<string, CSVDataFormat> _dataFormatsAndHeaders;
        int _indexOfFirstDataLine;
        int _numberOfPatients;
        int _numberOfAudiograms;

        DataTable _patientTable;
        DataTable _audiogramTable;

        int _importedCSVRows;

        public CSVParser(string filename) : this(filename, new DataTable(), new DataTable()){}

        /// <summary>
        /// A missing file throws. A read failure leaves _csvContents null, which ParseCSVFile then
        /// treats as nothing to parse.
        /// </summary>
        public CSVParser(string filename, DataTable patientTable, DataTable audiogramTable)
        {
            if (!File.Exists(filename))
                throw new Exception("No CSV file found at the path specified.");

            try
            {
                // Encoding.Default is the system's ANSI code page, so non-ASCII names decode only
                // as the source machine wrote them in that code page.
                TextReader reader = new StreamReader(filename, Encoding.Default);
                // Splitting on '\n' alone leaves a trailing '\r' on each line of a CRLF file,
                // which is why later code trims lines before matching or splitting. A file ending
                // in a newline also yields an empty last element.
                _csvContents = reader.ReadToEnd().Split('\n');
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            _filename = filename;
            _patientTable = patientTable;
            _audiogramTable = audiogramTable;

            _separator = ',';

            _csvDataFormat = CSVDataFormat.UNDETERMINED;
            _dataFormatsAndHeaders = new Dictionary<string, CSVDataFormat>();
            _indexOfFirstDataLine = -1;

            _importedCSVRows = 0;

            InitDataFormatAndHeaderDictionary();
        }

        #region properties
        public int NumberOfPatients
        {
            get { return _numberOfPatients; }
        }

        public int NumberOfAudiograms
        {
            get { return _numberOfAudiograms; }
        }

        public DataTable PatientTable
        {
            get { return _patientTable; }
            set { _patientTable = value; }
        }

        public DataTable AudiogramTable
        {
            get { return _audiogramTable; }
            set { _audiogramTable = value; }
        }

        public int ImportedCSVRows
        {
            get { return _importedCSVRows; }
        }
        #endregion

        /// <summary>
        /// Does nothing when the file could not be read or its first line is empty. An UNDETERMINED
        /// format throws.
        /// </summary>
        public void ParseCSVFile()
        {
            if (_csvContents != null && _csvContents.Length > 0 && _csvContents[0] != string.Empty)
            {
                switch (_csvDataFormat)
                {
                    case CSVDataFormat.AUDITBASE_52:
                        ParseAuditbase52();
                        break;

                    case CSVDataFormat.AUDIOCONSOLE_401:
                        ParseAudioConsole401();
                        break;

                    case CSVDataFormat.UNDETERMINED:
                        throw new Exception("The data in the provided CSV file is not in a valid format, and could not be read.");
                }
            }
        }

        public string GetCSVDataFormatString()
        {
            switch (_csvDataFormat)
            {
                case CSVDataFormat.AUDIOCONSOLE_401:
                    return "AudioConsole 4.0.1";
                case CSVDataFormat.AUDITBASE_52:
                    return "Amplivox Auditbase 5.2";
                default:
                    return string.Empty;
            }
        }

        #region private methods
        /// <summary>
        /// Maps the exact bracketed tag text, as trimmed in HandleCSVMetadata, to its format.
        /// </summary>
        void InitDataFormatAndHeaderDictionary()
        {
            _dataFormatsAndHeaders.Clear();

            // Add Formats.
            _dataFormatsAndHeaders.Add("[AudioConsole/4.0.1 Format]", CSVDataFormat.AUDIOCONSOLE_401);
            _dataFormatsAndHeaders.Add("[ADB/5.2 Format]", CSVDataFormat.AUDITBASE_52);
        }

        /// <summary>
        /// Must run before ParseCSVFile. Until it runs, the format stays UNDETERMINED and
        /// ParseCSVFile throws; the counts and _indexOfFirstDataLine are also only set here.
        /// </summary>
        public void HandleCSVMetadata()
        {
            // Matches the first bracketed token such as "[ADB/5.2 Format]". The trimmed line is
            // then cut after its last ']' so that trailing separators or text do not spoil the
            // dictionary lookup.
            Regex metadataLineRegex = new Regex(@"\[{1}[^\]]*\]{1}");
            string dataFormatAndHeaderLine = string.Empty;
            int dataFormatAndHeaderLineIndex = 0;

            // determine index of first line containing CSV data.
            // and determine index of line containing data format and header metadata description
            for (int i = 0; i < _csvContents.Length - 1; i++)
            {
                string currentLine = _csvContents[i];

                if (metadataLineRegex.IsMatch(currentLine.Trim()))
                {
                    dataFormatAndHeaderLine = currentLine.Trim();

                    if (!dataFormatAndHeaderLine.EndsWith("]"))
                        dataFormatAndHeaderLine = dataFormatAndHeaderLine.Substring(0, dataFormatAndHeaderLine.LastIndexOf(']') + 1);

                    // The line after the format tag holds the column headers, and data starts on
                    // the line after that.
                    dataFormatAndHeaderLineIndex = i + 1;
                    _indexOfFirstDataLine = dataFormatAndHeaderLineIndex + 1;
                    break;
                }
            }

            // find the data format of the CSV.
            _dataFormatsAndHeaders.TryGetValue(dataFormatAndHeaderLine, out _csvDataFormat);

            // find char separator used...
            if (_csvContents[0].StartsWith("sep="))
                _separator = _csvContents[0][4];
            else
            {
                // Order matters here: the first candidate that splits the header line into more
                // than one field wins. If none does, the separator stays ','.
                char[] seps = { ',', ';', CultureInfo.CurrentCulture.TextInfo.ListSeparator[0] };

                foreach (char sep in seps)
                {
                    string[] data = _csvContents[dataFormatAndHeaderLineIndex].Trim().Split(sep);
                    if (data.Length > 1)
                    {
                        _separator = sep;
                        break;
                    }
                }
            }

            // calculate the numbers of patients and audiograms...
            _numberOfPatients = 0;
            _numberOfAudiograms = 0;

            if (_csvDataFormat == CSVDataFormat.AUDITBASE_52)
            {
                // Blank lines, such as the empty string left after a final newline, are skipped.
                for (int i = _indexOfFirstDataLine; i < _csvContents.Length; i++)
                {
                    string currentLine = _csvContents[i];
                    if (currentLine.Trim() == string.Empty)
                        continue;
                    string[] columns = currentLine.Split(_separator);

                    // Column 0 holds the patient ID and column 20 holds WaveSPL. An empty cell or
                    // "-" means no patient or no test on that line.
                    if (columns[0] != string.Empty && columns[0].Trim() != "-")
                        _numberOfPatients++;

                    if (columns[20] != string.Empty && columns[20].Trim() != "-")
                        _numberOfAudiograms++;
                }
            }
            else if (_csvDataFormat == CSVDataFormat.AUDIOCONSOLE_401)
            {
                // Every line from the first data line onward counts as one patient, including the
                // last element of the split.
                for (int i = _indexOfFirstDataLine; i < _csvContents.Length; i++){ _numberOfPatients++; }
            }
        }

        /// <summary>
        /// Age in whole years at the test date. It drops by one if the birthday has not yet come
        /// that year. Example: born 2000-06-15, tested 2020-06-14 gives 19; tested 2020-06-15 gives
        /// 20.
        /// </summary>
        public int CalculatePatientAgeBasedOnTestDate(DateTime birthDate, DateTime testDate)
        {
            int calculatedAge = testDate.Year - birthDate.Year;
            if (testDate.Month < birthDate.Month || (testDate.Month == birthDate.Month && testDate.Day < birthDate.Day))
                calculatedAge--;

            return calculatedAge;
        }

        void ParseAuditbase52()
        {
            try
            {
                // New recIDs continue from the highest recID already stored, or start at 1 for an
                // empty database.
                DataView recIDSorter = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatients().DefaultView;
                recIDSorter.Sort = "recID desc";

                DataTable sortedPatients = recIDSorter.ToTable();
                int recID = sortedPatients.Rows.Count > 0 ? Convert.ToInt32(sortedPatients.Rows[0]["recID"]) : 0;

                for (int i = _indexOfFirstDataLine; i < _csvContents.Length; i++)
                {                    
                    // The row is created from the table schema, so the table must already have the
                    // columns written below.
                    DataRow row = _patientTable.NewRow();
                    DataRow testRow = _audiogramTable.NewRow();

                    string currentLine = _csvContents[i].Trim();
                    if (currentLine == string.Empty)
                        continue;

                    string[] columns = currentLine.Split(_separator);
                    string PatientExtID = columns[0];
                    string lname = columns[1];
                    string fname = columns[2];
                    string admtimeday = columns[3];
                    string admtimetime = columns[4];
                    string race = columns[5];
                    string dobday = columns[6];
                    string phone = columns[7];
                    string job = columns[8];
                    string department = columns[9];
                    string firm = columns[10];
                    string fax = columns[11];
                    string sex = columns[12];
                    string Operator = columns[13];
                    string jobspecifier = columns[14];
                    string PatientRecID = columns[15];
                    string WaveSFL = columns[16];
                    string SiteName = columns[17];
                    string ClientName = columns[18];
                    string state = columns[19];
                    string WaveSPL = columns[20];
                    string SiteID = columns[21];
                    string SiteAuditMethodCode = columns[22];
                    string SiteStreet = columns[23];
                    string SiteCity = columns[24];
                    string SiteState = columns[25];
                    string comment = columns[26];
                    string street = columns[27];
                    string city = columns[28];
                    string zip = columns[29];
                    string SiteZip = columns[30];
                    string SitePhone = columns[31];
                    string SiteFax = columns[32];


                    // recID advances for every data line, even when the patient already exists and
                    // the row is not added. Such a row then takes the stored patient's recID below.
                    row["recID"] = recID + 1;
                    recID++;
                    row["ID"] = PatientExtID;
                    string gender = "M";
                    // Any value other than "female" in any casing is stored as "M".
                    if (sex.ToUpperInvariant() == "FEMALE")
                        gender = "F";

                    row["sex"] = gender;

                    DateTime lastchangeddate = DateTime.Now;

                    // Dates are day/month/year. For example, "15/06/2020" becomes year 2020, month
                    // 6, day 15.
                    string[] lastchangeDate = admtimeday.Split('/');
                    lastchangeddate = new DateTime(Convert.ToInt32(lastchangeDate[2]), Convert.ToInt32(lastchangeDate[1]), Convert.ToInt32(lastchangeDate[0]));
                    if (admtimetime != string.Empty)
                    {
                        // Time is h:m:s, and all three parts are required once the cell is not
                        // empty.
                        string[] timeOfDay = admtimetime.Split(':');
                        lastchangeddate = lastchangeddate.AddHours(Convert.ToInt32(timeOfDay[0]));
                        lastchangeddate = lastchangeddate.AddMinutes(Convert.ToInt32(timeOfDay[1]));
                        lastchangeddate = lastchangeddate.AddSeconds(Convert.ToInt32(timeOfDay[2]));
                    }

                    row["lastAudiogramYear"] = lastchangeddate.Year;
                    row["lastAudiogramMonth"] = lastchangeddate.Month;
                    row["lastAudiogramDay"] = lastchangeddate.Day;
                    row["lastAudiogramHour"] = lastchangeddate.Hour;
                    row["lastAudiogramMinute"] = lastchangeddate.Minute;
                    row["lastAudiogramSecond"] = lastchangeddate.Second;


                    string[] dob = dobday.Split('/');
                    DateTime birthdate = new DateTime(Convert.ToInt32(dob[2]), Convert.ToInt32(dob[1]), Convert.ToInt32(dob[0]));

                    row["birthDate"] = birthdate;
                    row["birthDateYear"] = birthdate.Year;
                    row["birthDateMonth"] = birthdate.Month;
                    row["birthDateDay"] = birthdate.Day;

                    // The first word is the first name, and the remaining words form the middle
                    // name, each with a leading space. For example, "Anna Maria Lee" gives first
                    // name "Anna" and middle name " Maria Lee".
                    string[] FirstNamePlusMiddleName = fname.Split(' ');
                    row["firstname"] = FirstNamePlusMiddleName[0];
                    row["middlename"] = "";

                    if(FirstNamePlusMiddleName.Length>1)
                    {
                        StringBuilder MiddleName = new StringBuilder();
                        for (int ii = 1; ii < FirstNamePlusMiddleName.Length; ii++)
                        MiddleName.Append(" " + FirstNamePlusMiddleName[ii]);
                        row["middlename"] = MiddleName.ToString();
                    }

                    row["lastname"] = lname;
                    row["street"] = street;
                    row["postalcode"] = zip;
                    row["city"] = city;
                    row["country"] = "";
                    row["phone"] = "";
                    row["email"] = "";
                    row["notes"] = comment;
                    row["job"] = job;
                    row["firmSchool"] = firm;
                    row["department"] = department;

                    // Patients whose external ID is already in the database are not added. Their
                    // test rows are still built and added, referring to the stored patient.
                    if (!PersistenceManager.GetInstance.GetPatientDBGateway().PatientExists(PatientExtID))
                        _patientTable.Rows.Add(row);
                    else
                        row["recID"] = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(PatientExtID).RecID;

                    // A non-empty WaveSPL other than "-" marks that this line carries a test.
                    bool unpopulatedElement = (WaveSPL.Trim() != string.Empty && WaveSPL.Trim() != "-");

                    if (unpopulatedElement)
                    {
                        string LeftHz250_db = columns[33];
                        string LeftHz500_db = columns[34];
                        string LeftHz1000_db = columns[35];
                        string LeftHz1500_db = columns[36];
                        string LeftHz2000_db = columns[37];
                        string LeftHz3000_db = columns[38];
                        string LeftHz4000_db = columns[39];
                        string LeftHz6000_db = columns[40];
                        string LeftHz8000_db = columns[41];
                        string RightHz250_db = columns[42];
                        string RightHz500_db = columns[43];
                        string RightHz1000_db = columns[44];
                        string RightHz1500_db = columns[45];
                        string RightHz2000_db = columns[46];
                        string RightHz3000_db = columns[47];
                        string RightHz4000_db = columns[48];
                        string RightHz6000_db = columns[49];
                        string RightHz8000_db = columns[50];
                        // The 125 Hz and 750 Hz thresholds sit far after the other frequencies, at
                        // columns 151 to 154, so a test line must have at least 155 columns.
                        string LeftHz125_db = columns[151];
                        string LeftHz750_db = columns[152];
                        string RightHz125_db = columns[153];
                        string RightHz750_db = columns[154];

                        testRow["dateYear"] = lastchangeddate.Year;
                        testRow["dateMonth"] = lastchangeddate.Month;
                        testRow["dateDay"] = lastchangeddate.Day;
                        testRow["timeHour"] = lastchangeddate.Hour;
                        testRow["timeMinute"] = lastchangeddate.Minute;
                        testRow["timeSecond"] = lastchangeddate.Second;

                        testRow["patientRecID"] = Convert.ToInt32(row["recID"]);
                        testRow["patientID"] = row["ID"];
                        testRow["patientAge"] = CalculatePatientAgeBasedOnTestDate(birthdate, lastchangeddate);

                        testRow["operatorID"] = 999;
                        testRow["operatorName"] = Operator;
                        testRow["operatorPhone"] = "";
                        testRow["operatorStreet"] = "";
                        testRow["operatorCity"] = "";
                        testRow["operatorPostalCode"] = "";
                        testRow["operatorCountry"] = "";
                        testRow["operatorClinic"] = "";

                        testRow["sisiTestRecID"] = -1;
                        testRow["testMethod"] = WaveSPL;
                        testRow["notes"] = comment;

                        testRow["measureType"] = 1;
                        testRow["firmSchool"] = firm;
                        testRow["department"] = department;

                        testRow["ATYPE"] = "Amplivox";
                        testRow["SERIAL_NUMBER"] = SiteID;
                        DateTime caldate = DateTime.Now;
                        // When TryParse fails, it sets caldate to DateTime.MinValue, so the
                        // DateTime.Now start value does not survive a failed parse.
                        DateTime.TryParse(SiteAuditMethodCode, out caldate);
                        testRow["CALIBRATION_DATE"] = caldate.Date.ToString();

                        // An empty cell is stored as -32767 with STATUS 0. A filled cell is stored
                        // as its integer value with STATUS 1.
                        testRow["L125"] = LeftHz125_db != string.Empty ? System.Convert.ToInt32(LeftHz125_db) : -32767;
                        testRow["L250"] = LeftHz250_db != string.Empty ? System.Convert.ToInt32(LeftHz250_db) : -32767;
                        testRow["L500"] = LeftHz500_db != string.Empty ? System.Convert.ToInt32(LeftHz500_db) : -32767;
                        testRow["L750"] = LeftHz750_db != string.Empty ? System.Convert.ToInt32(LeftHz750_db) : -32767;
                        testRow["L1000"] = LeftHz1000_db != string.Empty ? System.Convert.ToInt32(LeftHz1000_db) : -32767;
                        testRow["L1500"] = LeftHz1500_db != string.Empty ? System.Convert.ToInt32(LeftHz1500_db) : -32767;
                        testRow["L2000"] = LeftHz2000_db != string.Empty ? System.Convert.ToInt32(LeftHz2000_db) : -32767;
                        testRow["L3000"] = LeftHz3000_db != string.Empty ? System.Convert.ToInt32(LeftHz3000_db) : -32767;
                        testRow["L4000"] = LeftHz4000_db != string.Empty ? System.Convert.ToInt32(LeftHz4000_db) : -32767;
                        testRow["L6000"] = LeftHz6000_db != string.Empty ? System.Convert.ToInt32(LeftHz6000_db) : -32767;
                        testRow["L8000"] = LeftHz8000_db != string.Empty ? System.Convert.ToInt32(LeftHz8000_db) : -32767;

                        testRow["R125"] = RightHz125_db != string.Empty ? System.Convert.ToInt32(RightHz125_db) : -32767;
                        testRow["R250"] = RightHz250_db != string.Empty ? System.Convert.ToInt32(RightHz250_db) : -32767;
                        testRow["R500"] = RightHz500_db != string.Empty ? System.Convert.ToInt32(RightHz500_db) : -32767;
                        testRow["R750"] = RightHz750_db != string.Empty ? System.Convert.ToInt32(RightHz750_db) : -32767;
                        testRow["R1000"] = RightHz1000_db != string.Empty ? System.Convert.ToInt32(RightHz1000_db) : -32767;
                        testRow["R1500"] = RightHz1500_db != string.Empty ? System.Convert.ToInt32(RightHz1500_db) : -32767;
                        testRow["R2000"] = RightHz2000_db != string.Empty ? System.Convert.ToInt32(RightHz2000_db) : -32767;
                        testRow["R3000"] = RightHz3000_db != string.Empty ? System.Convert.ToInt32(RightHz3000_db) : -32767;
                        testRow["R4000"] = RightHz4000_db != string.Empty ? System.Convert.ToInt32(RightHz4000_db) : -32767;
                        testRow["R6000"] = RightHz6000_db != string.Empty ? System.Convert.ToInt32(RightHz6000_db) : -32767;
                        testRow["R8000"] = RightHz8000_db != string.Empty ? System.Convert.ToInt32(RightHz8000_db) : -32767;

                        testRow["L125_STATUS"] = LeftHz125_db != string.Empty ? 1 : 0;
                        testRow["L250_STATUS"] = LeftHz250_db != string.Empty ? 1 : 0;
                        testRow["L500_STATUS"] = LeftHz500_db != string.Empty ? 1 : 0;
                        testRow["L750_STATUS"] = LeftHz750_db != string.Empty ? 1 : 0;
                        testRow["L1000_STATUS"] = LeftHz1000_db != string.Empty ? 1 : 0;
                        testRow["L1500_STATUS"] = LeftHz1500_db != string.Empty ? 1 : 0;
                        testRow["L2000_STATUS"] = LeftHz2000_db != string.Empty ? 1 : 0;
                        testRow["L3000_STATUS"] = LeftHz3000_db != string.Empty ? 1 : 0;
                        testRow["L4000_STATUS"] = LeftHz4000_db != string.Empty ? 1 : 0;
                        testRow["L6000_STATUS"] = LeftHz6000_db != string.Empty ? 1 : 0;
                        testRow["L8000_STATUS"] = LeftHz8000_db != string.Empty ? 1 : 0;

                        testRow["R125_STATUS"] = RightHz125_db != string.Empty ? 1 : 0;
                        testRow["R250_STATUS"] = RightHz250_db != string.Empty ? 1 : 0;
                        testRow["R500_STATUS"] = RightHz500_db != string.Empty ? 1 : 0;
                        testRow["R750_STATUS"] = RightHz750_db != string.Empty ? 1 : 0;
                        testRow["R1000_STATUS"] = RightHz1000_db != string.Empty ? 1 : 0;
                        testRow["R1500_STATUS"] = RightHz1500_db != string.Empty ? 1 : 0;
                        testRow["R2000_STATUS"] = RightHz2000_db != string.Empty ? 1 : 0;
                        testRow["R3000_STATUS"] = RightHz3000_db != string.Empty ? 1 : 0;
                        testRow["R4000_STATUS"] = RightHz4000_db != string.Empty ? 1 : 0;
                        testRow["R6000_STATUS"] = RightHz6000_db != string.Empty ? 1 : 0;
                        testRow["R8000_STATUS"] = RightHz8000_db != string.Empty ? 1 : 0;

                        testRow["hasBLOB"] = "0";

                        if (unpopulatedElement)
                            _audiogramTable.Rows.Add(testRow);
                    }
                    // Counts every processed data line, whether or not the patient or test was
                    // added.
                    _importedCSVRows++;
                }
            }
            catch (Exception)
            {
            }
        }

        void ParseAudioConsole401()
        {
            try
            {
                // Like the Auditbase loop, this loop runs to the last element of the split. A line
                // with fewer than 17 columns, such as a blank line, is skipped.
                for (int i = _indexOfFirstDataLine; i < _csvContents.Length; i++)
                {
                    string[] columns = _csvContents[i].Trim().Split(_separator);
                    if (columns.Length < 17)
                        continue;

                    DataRow row = _patientTable.NewRow();

                    // Columns 17 and 18 are optional custom fields. They are written only when
                    // present, so a 17-column line leaves both untouched.
                    bool hasOptionalCustomField1 = columns.Length > 17;
                    bool hasOptionalCustomField2 = columns.Length > 18;

                    string ID = columns[0];
                    string sex = columns[1];
                    string dateOfBirth = columns[2];
                    string title = columns[3];
                    string firstName = columns[4];
                    string middleName = columns[5];
                    string lastName = columns[6];
                    string street = columns[7];
                    string postalCode = columns[8];
                    string city = columns[9];
                    string country = columns[10];
                    string phoneNumber = columns[11];
                    string email = columns[12];
                    string notes = columns[13];
                    string job = columns[14];
                    string firmSchool = columns[15];
                    string department = columns[16];
                    string optionalField1 = string.Empty;
                    string optionalField2 = string.Empty;

                    if (hasOptionalCustomField1)
                        optionalField1 = columns[17];

                    if (hasOptionalCustomField2)
                        optionalField2 = columns[18];

                    row["ID"] = ID;
                    row["sex"] = sex;

                    // DateTime.Now is kept only when the cell is empty or not 10 characters long.
                    // A 10-character value that fails to parse yields DateTime.MinValue.
                    DateTime dob = DateTime.Now;
                    if (dateOfBirth != string.Empty && dateOfBirth.Length == 10)
                        DateTime.TryParse(dateOfBirth, out dob);

                    row["birthDate"] = dob;
                    row["birthDateYear"] = dob.Year;
                    row["birthDateMonth"] = dob.Month;
                    row["birthDateDay"] = dob.Day;
                    row["title"] = title;
                    row["firstname"] = firstName;
                    row["middlename"] = middleName;
                    row["lastname"] = lastName;
                    row["street"] = street;
                    row["postalcode"] = postalCode;
                    row["city"] = city;
                    row["country"] = country;
                    row["phone"] = phoneNumber;
                    row["email"] = email;
                    row["notes"] = notes;
                    row["job"] = job;
                    row["firmSchool"] = firmSchool;
                    row["department"] = department;

                    if(hasOptionalCustomField1)
                        row["customFieldValue1"] = optionalField1;

                    if(hasOptionalCustomField2)
                        row["customFieldValue2"] = optionalField2;

                    // In this format, _importedCSVRows counts only the patients actually added.
                    if (!PersistenceManager.GetInstance.GetPatientDBGateway().PatientExists(ID))
                    {
                        _patientTable.Rows.Add(row);
                        _importedCSVRows++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
