using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Quadetor.Common;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// What every stored measurement (audio session, tympanogram) shares: identity, time, patient,
    /// operator, instrument and the free-text fields of its database row.
    /// </summary>
    public class Measure
    {
        /// <summary>
        /// Columns of the shared part of a measurement row, in the order AddMetaDataParameters
        /// adds their values.
        /// </summary>
        private static readonly string[] MetaDataColumns = new string[]
        {
            "dateYear", "dateMonth", "dateDay", "timeHour", "timeMinute", "timeSecond",
            "patientRecID", "patientID", "patientAge",
            "operatorID", "operatorName", "operatorPhone", "operatorStreet", "operatorCity", "operatorPostalCode", "operatorCountry", "operatorClinic",
            "testMethod", "testReliability", "notes", "measureType", "firmSchool", "department", "customFieldData", "anamneseData"
        };

        private static readonly string[] ThresholdFrequencies = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };

        protected Measure(MeasureTypes type)
        {
            Type = type;
            DateAndTime = DateTime.Now;
        }

        protected Measure(int id, MeasureTypes type) : this(type)
        {
            ID = id;
        }

        /// <summary>
        /// A measurement as a list row names it (the lists build one for the selected row before
        /// the full session is loaded by its ID).
        /// </summary>
        public Measure(int id, DateTime dateAndTime, bool isShadow, MeasureTypes type) : this(id, type)
        {
            DateAndTime = dateAndTime;
            IsShadow = isShadow;
        }

        public int ID { get; set; }
        public MeasureTypes Type { get; set; }
        /// <summary>0 = new, 1 = loaded from the database.</summary>
        public int Status { get; set; }
        public DateTime DateAndTime { get; set; }
        /// <summary>The measurement is the shadow (reference) shown behind the current one.</summary>
        public bool IsShadow { get; set; }
        /// <summary>A new measure holds an empty patient: the reports read the default shadow
        /// tympanogram's (SessionManager.ST1) patient names.</summary>
        public Patient Patient { get; set; } = new Patient();
        public int PatientAge { get; set; }
        public Operator Operator { get; set; }
        public string OperatorName { get; set; } = "";
        public string OperatorPhone { get; set; } = "";
        public string OperatorStreet { get; set; } = "";
        public string OperatorPostalCode { get; set; } = "";
        public string OperatorCity { get; set; } = "";
        public string OperatorCountry { get; set; } = "";
        public string OperatorClinic { get; set; } = "";
        public string InstrumentType { get; set; } = "N/A";
        public string InstrumentSerialNumber { get; set; } = "N/A";
        public string InstrumentCalibrationDate { get; set; } = "N/A";
        public string TestMethod { get; set; } = "";
        public string TestReliability { get; set; } = "";
        public string Notes { get; set; } = "";
        public string FirmSchool { get; set; } = "";
        public string Department { get; set; } = "";
        public CustomFieldObject CustomFields { get; set; } = new CustomFieldObject();
        public Anamnese_class AnamneseData { get; set; } = new Anamnese_class();

        /// <summary>
        /// Fills the shared fields from a row of the Audiogram or Tympanogram table. The patient
        /// object itself is set by the caller.
        /// </summary>
        public void MapMetaData(DataRow dr)
        {
            GeneralHelper gh = GeneralHelper.GetInstance;
            ID = gh.ConvertFromStringToInt(dr["ID"].ToString());
            DateAndTime = new DateTime(
                gh.ConvertFromStringToInt(dr["dateYear"].ToString()),
                gh.ConvertFromStringToInt(dr["dateMonth"].ToString()),
                gh.ConvertFromStringToInt(dr["dateDay"].ToString()),
                gh.ConvertFromStringToInt(dr["timeHour"].ToString()),
                gh.ConvertFromStringToInt(dr["timeMinute"].ToString()),
                gh.ConvertFromStringToInt(dr["timeSecond"].ToString()));
            PatientAge = gh.ConvertFromStringToInt(Column(dr, "patientAge"));
            OperatorName = Column(dr, "operatorName");
            OperatorPhone = Column(dr, "operatorPhone");
            OperatorStreet = Column(dr, "operatorStreet");
            OperatorPostalCode = Column(dr, "operatorPostalCode");
            OperatorCity = Column(dr, "operatorCity");
            OperatorCountry = Column(dr, "operatorCountry");
            OperatorClinic = Column(dr, "operatorClinic");
            TestMethod = Column(dr, "testMethod");
            TestReliability = Column(dr, "testReliability");
            Notes = Column(dr, "notes");
            FirmSchool = Column(dr, "firmSchool");
            Department = Column(dr, "department");
            AnamneseData = new serialize_class().StrToObj(Column(dr, "anamneseData"));
        }

        private static string Column(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name) || dr[name] == DBNull.Value) return "";
            return dr[name].ToString().Trim();
        }

        /// <summary>
        /// Adds the values of the shared columns as positional parameters, in the column order of
        /// GetInsertString and of the gateways' UPDATE statements.
        /// </summary>
        public void AddMetaDataParameters(DbCommand cmd)
        {
            object[] values = new object[]
            {
                DateAndTime.Year, DateAndTime.Month, DateAndTime.Day, DateAndTime.Hour, DateAndTime.Minute, DateAndTime.Second,
                Patient != null ? Patient.RecID : 0,
                Patient != null ? Patient.ID : "",
                Patient != null ? Patient.CalculateAge() : PatientAge,
                Operator != null ? Operator.ID : "",
                Operator != null ? Operator.Name.ToString() : OperatorName,
                Operator != null ? Operator.PhoneNumber : OperatorPhone,
                Operator != null ? Operator.Address.Street : OperatorStreet,
                Operator != null ? Operator.Address.City : OperatorCity,
                Operator != null ? Operator.Address.PostalCode : OperatorPostalCode,
                Operator != null ? Operator.Address.Country : OperatorCountry,
                Operator != null ? Operator.FirmSchool : OperatorClinic,
                TestMethod, TestReliability, Notes, (int)Type, FirmSchool, Department,
                CustomFieldData(),
                new serialize_class().ObjToStr(AnamneseData)
            };
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@" + MetaDataColumns[i];
                p.Value = values[i] ?? "";
                cmd.Parameters.Add(p);
            }
        }

        /// <summary>Custom field values as stored in customFieldData: "#id|key|value#id|key|value#".</summary>
        private string CustomFieldData()
        {
            StringBuilder data = new StringBuilder();
            foreach (CustomField field in CustomFields.Items)
                data.Append("#").Append(field.ID).Append("|").Append(field.Key).Append("|").Append(field.Value);
            return data.Append("#").ToString();
        }

        /// <summary>
        /// INSERT text with positional markers: the shared columns, the instrument columns, the
        /// blob columns, and for the Audiogram table the 176 per-frequency threshold columns in
        /// the order the Access gateway adds them (air level, status, mask, mask status for left
        /// then right; then the same for bone).
        /// </summary>
        public string GetInsertString(string table)
        {
            StringBuilder columns = new StringBuilder(string.Join(", ", MetaDataColumns));
            bool audiogram = table == "Audiogram";
            columns.Append(audiogram ? ", ATYPE" : ", TTYPE");
            columns.Append(", SERIAL_NUMBER, CALIBRATION_DATE, hasBLOB, data");
            if (audiogram)
            {
                columns.Append(", privateData");
                foreach (string prefix in new string[] { "", "BONE_" })
                {
                    foreach (string group in new string[] { "{0}{1}{2}", "{0}{1}{2}_STATUS", "{0}MASK_{1}{2}", "{0}MASK_{1}{2}_STATUS" })
                        foreach (string side in new string[] { "L", "R" })
                            foreach (string freq in ThresholdFrequencies)
                                columns.Append(", ").Append(string.Format(group, prefix, side, freq));
                }
            }
            int count = columns.ToString().Split(',').Length;
            StringBuilder marks = new StringBuilder();
            for (int i = 0; i < count; i++)
                marks.Append(i == 0 ? "?" : ", ?");
            return "INSERT INTO " + table + " (" + columns + ") VALUES (" + marks + ")";
        }
    }
}
