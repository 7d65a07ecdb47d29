/*
 * Reads a patient from a host's "Field=Value" file and writes a test result back in the same line
 * layout for the VAL, IDS and TXT interfaces, which differ only in the settings key they look up.
 * GetPatient parses the file through ReadFields and Field and, when the interface settings ask for
 * it, registers the patient in the local database and takes over its record id. ExportAudiogram
 * may store the session first, then writes the ID, test date and time, the heard thresholds of
 * four curves and the notes to the settings' output file. The remaining interface members return
 * false or null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways.Interface
{
    /// <summary>
    /// Shared part of the line-based host interfaces (VAL, IDS, TXT). The host writes the patient
    /// as "Field=Value" lines (ID, Title, FirstName, MiddleName, LastName, BirthDate as
    /// yyyyMMdd, Sex, Street, PostalCode, City, Country, Phone, Email); the result goes back in
    /// the same layout: the patient ID, the test date and time, and one line per heard
    /// threshold "AC_L_1000=25" (AC/BC, unmasked hearing level curves, left/right ear).
    /// </summary>
    public abstract class TextInterfaceGateway : IInterfaceGateway
    {
        /// <summary>
        /// Points are matched to frequencies by index: the point at index i is written under
        /// Frequencies[i], so a curve with more than 11 points has its extra points left out.
        /// </summary>
        private static readonly string[] Frequencies = { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };

        /// <summary>
        /// The key of this interface in SetupManager.InterfaceSettings.
        /// </summary>
        protected abstract string SettingsKey { get; }

        protected GenericInterfaceSettings Settings
        {
            // The result is null when the entry under the key is not a GenericInterfaceSettings;
            // GetPatient then skips the database step and ExportAudiogram returns false.
            get { return SetupManager.GetInstance.InterfaceSettings[SettingsKey] as GenericInterfaceSettings; }
        }

        public Patient GetPatient(string filename)
        {
            Dictionary<string, string> fields = ReadFields(filename);
            string id;
            // A missing file, or an absent or empty ID, yields no patient at all.
            if (fields == null || !fields.TryGetValue("ID", out id) || id == "")
                return null;

            Patient p = new Patient(id);
            p.Name.Title = Field(fields, "Title");
            p.Name.FirstName = Field(fields, "FirstName");
            p.Name.MiddleName = Field(fields, "MiddleName");
            p.Name.LastName = Field(fields, "LastName");
            DateTime birthDate;
            // A birth date not exactly in yyyyMMdd form, such as one written with dashes, leaves
            // BirthDate unset instead of failing the import.
            if (DateTime.TryParseExact(Field(fields, "BirthDate"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate))
                p.BirthDate = birthDate;
            p.Sex = Field(fields, "Sex");
            p.Address.Street = Field(fields, "Street");
            p.Address.PostalCode = Field(fields, "PostalCode");
            p.Address.City = Field(fields, "City");
            p.Address.Country = Field(fields, "Country");
            p.PhoneNumber = Field(fields, "Phone");
            p.Email = Field(fields, "Email");

            GenericInterfaceSettings settings = Settings;
            if (settings != null && settings.StoreDataInLocalDB)
            {
                // Creating only when the ID is absent keeps repeated imports from duplicating the
                // patient; an existing record is not updated from the file.
                if (!PersistenceManager.GetInstance.GetPatientDBGateway().PatientExists(p.ID))
                    PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(p);
                // The stored patient's record id, under which its audiograms are stored.
                p.RecID = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(p.ID).RecID;
            }
            return p;
        }

        public bool ExportAudiogram(AudioSession AudioSession, bool DoEncryption)
        {
            GenericInterfaceSettings settings = Settings;
            if (settings == null || AudioSession == null)
                return false;
            try
            {
                // The session is stored before the file is written, so a write failure afterwards
                // still leaves it in the database while the method returns false.
                if (settings.StoreDataInLocalDB)
                    PersistenceManager.GetInstance.GetAudioSessionDBGateway().CreateAudioSession(AudioSession);

                StringBuilder result = new StringBuilder();
                result.AppendLine("ID=" + (AudioSession.Patient != null ? AudioSession.Patient.ID : ""));
                // Invariant culture keeps the digits fixed whatever the machine's settings; a test
                // at 14:07:09 gives TestTime=140709.
                result.AppendLine("TestDate=" + AudioSession.DateAndTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                result.AppendLine("TestTime=" + AudioSession.DateAndTime.ToString("HHmmss", CultureInfo.InvariantCulture));
                AppendCurve(result, "AC_L", AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided));
                AppendCurve(result, "AC_R", AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided));
                AppendCurve(result, "BC_L", AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided));
                AppendCurve(result, "BC_R", AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided));
                // Line breaks in the notes become spaces so the notes stay on one line, and a
                // reader splitting by lines does not take their rest as further fields.
                result.AppendLine("Notes=" + AudioSession.Notes.Replace("\r", " ").Replace("\n", " "));
                File.WriteAllText(settings.OutputFilename, result.ToString(), Encoding.Default);
                return true;
            }
            catch (Exception e)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error writing the " + SettingsKey + " result file.", e);
                return false;
            }
        }

        public bool GetShadowAudiogram(string filename)
        {
            return false;
        }

        public bool GetDataEncryption(string filename)
        {
            return false;
        }

        public Operator GetOperator(string filename)
        {
            return null;
        }

        private void AppendCurve(StringBuilder result, string prefix, PureToneAudiogram audiogram)
        {
            if (audiogram == null || !audiogram.HasData)
                return;
            for (int i = 0; i < Frequencies.Length && i < audiogram.Curve.Count; i++)
            {
                AudioPoint point = audiogram.Curve[i];
                // Points that were not heard leave no line, so a reader finds the key missing for
                // that frequency rather than a value.
                if (point.Status == AudioPointStatus.Heard)
                    result.AppendLine(prefix + "_" + Frequencies[i] + "=" + point.dBLevel);
            }
        }

        private static Dictionary<string, string> ReadFields(string filename)
        {
            if (!File.Exists(filename))
                return null;
            // Keys are matched ignoring case, so "id=..." is found as ID; a key repeated in the
            // file keeps its last value.
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(filename, Encoding.Default))
            {
                int separator = line.IndexOf('=');
                // A separator above zero skips lines without '=' and lines starting with it, which
                // would give an empty key; only the first '=' splits, so a value may itself
                // contain '='.
                if (separator > 0)
                    fields[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
            }
            return fields;
        }

        private static string Field(Dictionary<string, string> fields, string name)
        {
            string value;
            // A missing field comes back as an empty string, never null.
            return fields.TryGetValue(name, out value) ? value : "";
        }
    }

    /// <summary>
    /// The VAL host interface (settings key "VAL").
    /// </summary>
    public class VALInterfaceGateway : TextInterfaceGateway
    {
        protected override string SettingsKey { get { return "VAL"; } }
    }

    /// <summary>
    /// The IDS host interface (settings key "IDS").
    /// </summary>
    public class IDSInterfaceGateway : TextInterfaceGateway
    {
        protected override string SettingsKey { get { return "IDS"; } }
    }

    /// <summary>
    /// The TXT host interface (settings key "TXT").
    /// </summary>
    public class TXTInterfaceGateway : TextInterfaceGateway
    {
        protected override string SettingsKey { get { return "TXT"; } }
    }
}
