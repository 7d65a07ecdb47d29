/*
 * Copies up to two tympanogram sessions into the first rows of the tables of the
 * datasetImpedanceSession field, then returns that same DataSet. The first list item fills the
 * INFO, CURRENT_IMPEDANCE and CURRENT_DEVICE_INFO tables. The second item fills the SHADOW_INFO,
 * SHADOW_IMPEDANCE and SHADOW_DEVICE_INFO tables under SHADOW_-prefixed column names. Rows are
 * overwritten in place and never added, so every table must already hold a first row. Helper calls
 * such as FillCustomFields, FillInfoSupportStrings and FillSupportStrings write into whichever row
 * the local row variable points at when they run, which makes the order of steps matter.
 * AcceptChanges runs last, so the returned rows carry no pending edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

using AudioConsole.BusinessLogic.Concepts;
using FastReport;

namespace AudioConsole.BusinessLogic
{
    public partial class ReportManager
    {
        /// <summary>
        /// data[0] is the session to report and data[1] is the comparison session. Either one may
        /// be null to skip its block, but both indexes are read, so a list with fewer than two
        /// items throws ArgumentOutOfRangeException. The result is the shared
        /// datasetImpedanceSession field, so each call overwrites values that an earlier caller may
        /// still be holding.
        /// </summary>
        public DataSet CreateDataForFastReport(List<Tympanogram> data)
        {
            Tympanogram current = null;
            Tympanogram shadow = null;
            // row is reused: it moves from one table's first row to the next. Each Fill helper
            // call below writes into whichever row row holds at that moment.
            DataRow row;

            // When data[0] is null, none of the current-session tables is touched. Nothing here
            // clears them, so they keep the values they already hold.
            if (data[0] != null)
            {
              current = data[0];

              #region Patient
              // The INFO table must already contain a row. No NewRow is called, so an empty table
              // makes this indexer throw IndexOutOfRangeException.
              row = datasetImpedanceSession.Tables[INFO].Rows[0];
              row["TEST_ID"] = current.ID.ToString();
              // Date and time go into separate string columns in the current culture's short
              // formats. For example, a session at 14:05 gives TEST_TIME "14:05" under one culture
              // and "2:05 PM" under another.
              row["TEST_DATE"] = current.DateAndTime.ToShortDateString();
              row["TEST_TIME"] = current.DateAndTime.ToShortTimeString();
              row["TEST_MEMO"] = current.Notes;
              // With HideSensitiveInfoInReport set, only the patient ID is masked with "--".
              // Names, address, phone, birth date and the Noah fields are still copied. This
              // setting masks the comparison session's patient ID the same way.
              row["ID"] = UserSettingsManager.GetInstance.GeneralSettings.
                  HideSensitiveInfoInReport ? 
                  "--" : current.Patient.ID;
              row["FIRST_NAME"] = current.Patient.Name.FirstName;
              row["SECOND_NAME"] = current.Patient.Name.MiddleName;
              row["LAST_NAME"] = current.Patient.Name.LastName;
              row["ADRESS"] = current.Patient.Address.Street;
              row["ZIP"] = current.Patient.Address.PostalCode;
              row["GENDER"] = current.Patient.Sex;
              row["CITY"] = current.Patient.Address.City;
              // BIRTHDATE uses the same culture-dependent short date. AGE comes from the session's
              // PatientAge, not from BirthDate, so the two columns are filled independently of
              // each other.
              row["BIRTHDATE"] = current.Patient.BirthDate.ToShortDateString();
              row["AGE"] = current.PatientAge.ToString();
              row["PHONE"] = current.Patient.PhoneNumber;
              // NOTE receives the same Notes value already written to TEST_MEMO, so both columns
              // show identical text.
              row["NOTE"] = current.Notes;
              row["COMPANY_SCHOOL"] = current.FirmSchool;
              row["DEPARTMENT"] = current.Department;
              row["Noah_Insurance1"] = current.Patient.Noah_Insurance1;
              row["Noah_Insurance2"] = current.Patient.Noah_Insurance2;
              row["Noah_Number"] = current.Patient.Noah_Number;
              row["Noah_Other1"] = current.Patient.Noah_Other1;
              row["Noah_Other2"] = current.Patient.Noah_Other2;
              row["Noah_Physician"] = current.Patient.Noah_Physician;
              row["Noah_SSNumber"] = current.Patient.Noah_SSNumber;
              row["Noah_Referral"] = current.Patient.Noah_Referral;
              #endregion

              #region Operator
              // OP_TITLE, OP_EMAIL and OP_SPECIALIZATION need the Operator object and are skipped
              // when it is null, which leaves those columns with whatever they held before. The
              // other operator columns come from flat properties on the session and are written
              // regardless.
              if (current.Operator != null)
                row["OP_TITLE"] = current.Operator.Name.Title;
              row["OP_NAME"] = current.OperatorName;
              row["OP_PHONE"] = current.OperatorPhone;
              if (current.Operator != null) row["OP_EMAIL"] = current.Operator.Email;
              row["OP_ADR_1"] = current.OperatorStreet;
              row["OP_ADR_2"] = current.OperatorPostalCode;
              row["OP_ADR_3"] = current.OperatorCountry;
              row["OP_CITY"] = current.OperatorCity;
              // OP_ADDRESS joins street, postal code and city with single spaces, even when some
              // of them are empty. For example, street "Main 1", postal code "12345" and city
              // "Town" give "Main 1 12345 Town".
              row["OP_ADDRESS"] = current.OperatorStreet + " " + 
                  current.OperatorPostalCode + " " + current.OperatorCity;
              // The country is appended after a comma only when it is not blank after trimming.
              // With country "X" the example becomes "Main 1 12345 Town, X"; with "  " it stays
              // unchanged. OperatorCountry must not be null here, because Trim is called on it.
              if (current.OperatorCountry.Trim() != "") 
                row["OP_ADDRESS"] = row["OP_ADDRESS"] + ", " + current.OperatorCountry;
              row["OP_Clinic/Company"] = current.OperatorClinic;
              if (current.Operator != null) 
                row["OP_SPECIALIZATION"] = current.Operator.Specialization;
              #endregion

              // Custom fields and info support strings go into the INFO row, so these two calls
              // must stay before row is switched to the impedance table. The empty prefix here
              // contrasts with the "SHADOW_" prefix passed for the comparison session.
              FillCustomFields(row, current.CustomFields, "");
              FillInfoSupportStrings(row, "");

              #region ImpedanceSession
              // From here, row points at the first row of CURRENT_IMPEDANCE, which must likewise
              // already exist.
              row = datasetImpedanceSession.Tables[CURRENT_IMPEDANCE].Rows[0];
              // Each measured value is turned into text with ToString and passed through
              // CheckDisplayData. The column stores whatever string CheckDisplayData returns, not
              // the raw value. L_ columns read LeftCompl and R_ columns read RightCompl.
              row["L_MEP"] = CheckDisplayData(
                  current.LeftCompl.Pressure.ToString());
              row["L_PVO"] = CheckDisplayData(
                  current.LeftCompl.EarVolume.ToString());
              row["L_TWI"] = CheckDisplayData(
                  current.LeftCompl.TympWidth.ToString());
              row["L_COM"] = CheckDisplayData(
                  current.LeftCompl.Compliance.ToString());
              row["R_MEP"] = CheckDisplayData(
                  current.RightCompl.Pressure.ToString());
              row["R_PVO"] = CheckDisplayData(
                  current.RightCompl.EarVolume.ToString());
              row["R_TWI"] = CheckDisplayData(
                  current.RightCompl.TympWidth.ToString());
              row["R_COM"] = CheckDisplayData(
                  current.RightCompl.Compliance.ToString());

              // For each of 500, 1000, 2000, 3000 and 4000, the L_ and R_ IpsiLevel columns read
              // ReflexLevel from the matching property; for example, L_IpsiLevel2000 reads
              // LeftIpsi2000Hz.
              row["L_IpsiLevel500"] = CheckDisplayData(
                  current.LeftIpsi500Hz.ReflexLevel.ToString());
              row["R_IpsiLevel500"] = CheckDisplayData(
                  current.RightIpsi500Hz.ReflexLevel.ToString());
              row["L_IpsiLevel1000"] = CheckDisplayData(
                  current.LeftIpsi1000Hz.ReflexLevel.ToString());
              row["R_IpsiLevel1000"] = CheckDisplayData(
                  current.RightIpsi1000Hz.ReflexLevel.ToString());
              row["L_IpsiLevel2000"] = CheckDisplayData(
                  current.LeftIpsi2000Hz.ReflexLevel.ToString());
              row["R_IpsiLevel2000"] = CheckDisplayData(
                  current.RightIpsi2000Hz.ReflexLevel.ToString());
              row["L_IpsiLevel3000"] = CheckDisplayData(
                  current.LeftIpsi3000Hz.ReflexLevel.ToString());
              row["R_IpsiLevel3000"] = CheckDisplayData(
                  current.RightIpsi3000Hz.ReflexLevel.ToString());
              row["L_IpsiLevel4000"] = CheckDisplayData(
                  current.LeftIpsi4000Hz.ReflexLevel.ToString());
              row["R_IpsiLevel4000"] = CheckDisplayData(
                  current.RightIpsi4000Hz.ReflexLevel.ToString());

              // The contra reflex levels use the same ear-by-frequency layout, reading ReflexLevel
              // from the Left and Right Contra properties.
              row["L_ContraLevel500"] = CheckDisplayData(
                  current.LeftContra500Hz.ReflexLevel.ToString());
              row["R_ContraLevel500"] = CheckDisplayData(
                  current.RightContra500Hz.ReflexLevel.ToString());
              row["L_ContraLevel1000"] = CheckDisplayData(
                  current.LeftContra1000Hz.ReflexLevel.ToString());
              row["R_ContraLevel1000"] = CheckDisplayData(
                  current.RightContra1000Hz.ReflexLevel.ToString());
              row["L_ContraLevel2000"] = CheckDisplayData(
                  current.LeftContra2000Hz.ReflexLevel.ToString());
              row["R_ContraLevel2000"] = CheckDisplayData(
                  current.RightContra2000Hz.ReflexLevel.ToString());
              row["L_ContraLevel3000"] = CheckDisplayData(
                  current.LeftContra3000Hz.ReflexLevel.ToString());
              row["R_ContraLevel3000"] = CheckDisplayData(
                  current.RightContra3000Hz.ReflexLevel.ToString());
              row["L_ContraLevel4000"] = CheckDisplayData(
                  current.LeftContra4000Hz.ReflexLevel.ToString());
              row["R_ContraLevel4000"] = CheckDisplayData(
                  current.RightContra4000Hz.ReflexLevel.ToString());

              // The Result columns repeat the ear-by-frequency grid but read ReflexResult instead
              // of ReflexLevel. Each Ipsi and Contra property therefore supplies two columns,
              // which gives 40 reflex columns in this row.
              row["L_IpsiResult500"] = CheckDisplayData(
                  current.LeftIpsi500Hz.ReflexResult.ToString());
              row["R_IpsiResult500"] = CheckDisplayData(
                  current.RightIpsi500Hz.ReflexResult.ToString());
              row["L_IpsiResult1000"] = CheckDisplayData(
                  current.LeftIpsi1000Hz.ReflexResult.ToString());
              row["R_IpsiResult1000"] = CheckDisplayData(
                  current.RightIpsi1000Hz.ReflexResult.ToString());
              row["L_IpsiResult2000"] = CheckDisplayData(
                  current.LeftIpsi2000Hz.ReflexResult.ToString());
              row["R_IpsiResult2000"] = CheckDisplayData(
                  current.RightIpsi2000Hz.ReflexResult.ToString());
              row["L_IpsiResult3000"] = CheckDisplayData(
                  current.LeftIpsi3000Hz.ReflexResult.ToString());
              row["R_IpsiResult3000"] = CheckDisplayData(
                  current.RightIpsi3000Hz.ReflexResult.ToString());
              row["L_IpsiResult4000"] = CheckDisplayData(
                  current.LeftIpsi4000Hz.ReflexResult.ToString());
              row["R_IpsiResult4000"] = CheckDisplayData(
                  current.RightIpsi4000Hz.ReflexResult.ToString());

              row["L_ContraResult500"] = CheckDisplayData(
                  current.LeftContra500Hz.ReflexResult.ToString());
              row["R_ContraResult500"] = CheckDisplayData(
                  current.RightContra500Hz.ReflexResult.ToString());
              row["L_ContraResult1000"] = CheckDisplayData(
                  current.LeftContra1000Hz.ReflexResult.ToString());
              row["R_ContraResult1000"] = CheckDisplayData(
                  current.RightContra1000Hz.ReflexResult.ToString());
              row["L_ContraResult2000"] = CheckDisplayData(
                  current.LeftContra2000Hz.ReflexResult.ToString());
              row["R_ContraResult2000"] = CheckDisplayData(
                  current.RightContra2000Hz.ReflexResult.ToString());
              row["L_ContraResult3000"] = CheckDisplayData(
                  current.LeftContra3000Hz.ReflexResult.ToString());
              row["R_ContraResult3000"] = CheckDisplayData(
                  current.RightContra3000Hz.ReflexResult.ToString());
              row["L_ContraResult4000"] = CheckDisplayData(
                  current.LeftContra4000Hz.ReflexResult.ToString());
              row["R_ContraResult4000"] = CheckDisplayData(
                  current.RightContra4000Hz.ReflexResult.ToString());
              #endregion

              // This runs while row still points at CURRENT_IMPEDANCE, so the ImpedanceSession
              // support strings go into the impedance row and not the INFO row. Moving the call
              // below the next assignment would send them to the device row instead.
              FillSupportStrings(MeasureTypes.ImpedanceSession, row, "");

              #region DeviceInfo
              // The CURRENT_DEVICE_INFO table also needs an existing first row.
              row = datasetImpedanceSession.Tables[CURRENT_DEVICE_INFO].Rows[0];
              // The calibration date is stored as InstrumentCalibrationDate holds it. It does not
              // get the short-date formatting applied to the test and birth dates.
              row["DEVICE_CALIBRATION_DATE"] = current.InstrumentCalibrationDate;
              row["DEVICE_SERIAL_NUMBER"] = current.InstrumentSerialNumber;
              // DEVICE_TYPE stores what GetFriendlyType returns for InstrumentType, not the raw
              // InstrumentType value.
              row["DEVICE_TYPE"] = GetFriendlyType(current.InstrumentType);
              // The TXT_ columns hold label texts looked up through LanguageManager by TextTags
              // value. The calibration date, type and serial number labels get a trailing colon;
              // the DeviceInfo label does not.
              row["TXT_DEVICE_INFO"] = 
                 LanguageManager.GetInstance.GetItem((int)TextTags.DeviceInfo);
              row["TXT_DEVICE_CALIBRATION_DATE"] = 
                 LanguageManager.GetInstance.GetItem((int)TextTags.LastCalibratedDate) + ":";
              row["TXT_DEVICE_TYPE"] = 
                 LanguageManager.GetInstance.GetItem((int)TextTags.DeviceType) + ":";
              row["TXT_DEVICE_SERIAL_NUMBER"] = 
                 LanguageManager.GetInstance.GetItem((int)TextTags.DeviceSerialNumber) + ":";
              #endregion
            }            

            // The comparison block does not depend on the first one: it runs even when data[0] is
            // null. When data[1] is null, the SHADOW_ tables are left untouched rather than
            // cleared.
            if (data[1] != null)
            {
              shadow = data[1];

              #region Shadow
              // SHADOW_INFO holds both the patient values and the operator values of the
              // comparison session. It follows INFO, but each column written here carries the
              // SHADOW_ prefix.
              row = datasetImpedanceSession.Tables[SHADOW_INFO].Rows[0];
              row["SHADOW_FIRST_NAME"] = shadow.Patient.Name.FirstName;
              row["SHADOW_TEST_ID"] = shadow.ID.ToString();
              row["SHADOW_TEST_DATE"] = shadow.DateAndTime.ToShortDateString();
              row["SHADOW_TEST_TIME"] = shadow.DateAndTime.ToShortTimeString();
              row["SHADOW_TEST_MEMO"] = shadow.Notes;
              // The shadow patient ID gets the same HideSensitiveInfoInReport check as the
              // current session. The shadow set also has no Noah fields.
              row["SHADOW_ID"] = UserSettingsManager.GetInstance.GeneralSettings.
                  HideSensitiveInfoInReport ? 
                  "--" : shadow.Patient.ID;
              row["SHADOW_FIRST_NAME"] = shadow.Patient.Name.FirstName;
              row["SHADOW_SECOND_NAME"] = shadow.Patient.Name.MiddleName;
              row["SHADOW_LAST_NAME"] = shadow.Patient.Name.LastName;
              row["SHADOW_ADRESS"] = shadow.Patient.Address.Street;
              row["SHADOW_ZIP"] = shadow.Patient.Address.PostalCode;
              row["SHADOW_GENDER"] = shadow.Patient.Sex;
              row["SHADOW_CITY"] = shadow.Patient.Address.City;
              row["SHADOW_BIRTHDATE"] = shadow.Patient.BirthDate.ToShortDateString();
              row["SHADOW_AGE"] = shadow.PatientAge.ToString();
              row["SHADOW_PHONE"] = shadow.Patient.PhoneNumber;
              row["SHADOW_NOTE"] = shadow.Notes;
              row["SHADOW_COMPANY_SCHOOL"] = shadow.FirmSchool;
              row["SHADOW_DEPARTMENT"] = shadow.Department;
              #endregion

              #region Shadow operator
              // The same null rule applies here: title, email and specialization are written only
              // when shadow.Operator is set.
              if (shadow.Operator != null)
                row["SHADOW_OP_TITLE"] = shadow.Operator.Name.Title;
              row["SHADOW_OP_NAME"] = shadow.OperatorName;
              row["SHADOW_OP_PHONE"] = shadow.OperatorPhone;
              if (shadow.Operator != null) row["SHADOW_OP_EMAIL"] = shadow.Operator.Email;
              row["SHADOW_OP_ADR_1"] = shadow.OperatorStreet;
              row["SHADOW_OP_ADR_2"] = shadow.OperatorPostalCode;
              row["SHADOW_OP_ADR_3"] = shadow.OperatorCountry;
              row["SHADOW_OP_CITY"] = shadow.OperatorCity;
              // SHADOW_OP_ADDRESS is built with the same space-joined street, postal code and city
              // as OP_ADDRESS.
              row["SHADOW_OP_ADDRESS"] = shadow.OperatorStreet + " " + 
                  shadow.OperatorPostalCode + " " + shadow.OperatorCity;
              // As above, the country is appended after ", " only when it is not blank after
              // trimming, and shadow.OperatorCountry must not be null.
              if (shadow.OperatorCountry.Trim() != "") 
                row["SHADOW_OP_ADDRESS"] = row["SHADOW_OP_ADDRESS"] + 
                    ", " + shadow.OperatorCountry;
              row["SHADOW_OP_Clinic/Company"] = shadow.OperatorClinic;
              if (shadow.Operator != null)
                row["SHADOW_OP_SPECIALIZATION"] = shadow.Operator.Specialization;
              #endregion

              // row still points at the SHADOW_INFO row here, so custom fields and info support
              // strings land there under the "SHADOW_" prefix. These calls must come before row is
              // reassigned.
              FillCustomFields(row, shadow.CustomFields, "SHADOW_");
              FillInfoSupportStrings(row, "SHADOW_");

              #region Shadow impedance
              // row now moves to the first row of SHADOW_IMPEDANCE, which must already exist.
              row = datasetImpedanceSession.Tables[SHADOW_IMPEDANCE].Rows[0];

              // The conversion matches the current session's: ToString, then CheckDisplayData,
              // stored under SHADOW_L_ and SHADOW_R_ columns.
              row["SHADOW_L_MEP"] = CheckDisplayData(
                  shadow.LeftCompl.Pressure.ToString());
              row["SHADOW_L_PVO"] = CheckDisplayData(
                  shadow.LeftCompl.EarVolume.ToString());
              row["SHADOW_L_TWI"] = CheckDisplayData(
                  shadow.LeftCompl.TympWidth.ToString());
              row["SHADOW_L_COM"] = CheckDisplayData(
                  shadow.LeftCompl.Compliance.ToString());
              row["SHADOW_R_MEP"] = CheckDisplayData(
                  shadow.RightCompl.Pressure.ToString());
              row["SHADOW_R_PVO"] = CheckDisplayData(
                  shadow.RightCompl.EarVolume.ToString());
              row["SHADOW_R_TWI"] = CheckDisplayData(
                  shadow.RightCompl.TympWidth.ToString());
              row["SHADOW_R_COM"] = CheckDisplayData(
                  shadow.RightCompl.Compliance.ToString());

              // The comparison reflex levels follow the same five-frequency, two-ear layout as the
              // current session's.
              row["SHADOW_L_IpsiLevel500"] = CheckDisplayData(
                  shadow.LeftIpsi500Hz.ReflexLevel.ToString());
              row["SHADOW_R_IpsiLevel500"] = CheckDisplayData(
                  shadow.RightIpsi500Hz.ReflexLevel.ToString());
              row["SHADOW_L_IpsiLevel1000"] = CheckDisplayData(
                  shadow.LeftIpsi1000Hz.ReflexLevel.ToString());
              row["SHADOW_R_IpsiLevel1000"] = CheckDisplayData(
                  shadow.RightIpsi1000Hz.ReflexLevel.ToString());
              row["SHADOW_L_IpsiLevel2000"] = CheckDisplayData(
                  shadow.LeftIpsi2000Hz.ReflexLevel.ToString());
              row["SHADOW_R_IpsiLevel2000"] = CheckDisplayData(
                  shadow.RightIpsi2000Hz.ReflexLevel.ToString());
              row["SHADOW_L_IpsiLevel3000"] = CheckDisplayData(
                  shadow.LeftIpsi3000Hz.ReflexLevel.ToString());
              row["SHADOW_R_IpsiLevel3000"] = CheckDisplayData(
                  shadow.RightIpsi3000Hz.ReflexLevel.ToString());
              row["SHADOW_L_IpsiLevel4000"] = CheckDisplayData(
                  shadow.LeftIpsi4000Hz.ReflexLevel.ToString());
              row["SHADOW_R_IpsiLevel4000"] = CheckDisplayData(
                  shadow.RightIpsi4000Hz.ReflexLevel.ToString());

              row["SHADOW_L_ContraLevel500"] = CheckDisplayData(
                  shadow.LeftContra500Hz.ReflexLevel.ToString());
              row["SHADOW_R_ContraLevel500"] = CheckDisplayData(
                  shadow.RightContra500Hz.ReflexLevel.ToString());
              row["SHADOW_L_ContraLevel1000"] = CheckDisplayData(
                  shadow.LeftContra1000Hz.ReflexLevel.ToString());
              row["SHADOW_R_ContraLevel1000"] = CheckDisplayData(
                  shadow.RightContra1000Hz.ReflexLevel.ToString());
              row["SHADOW_L_ContraLevel2000"] = CheckDisplayData(
                  shadow.LeftContra2000Hz.ReflexLevel.ToString());
              row["SHADOW_R_ContraLevel2000"] = CheckDisplayData(
                  shadow.RightContra2000Hz.ReflexLevel.ToString());
              row["SHADOW_L_ContraLevel3000"] = CheckDisplayData(
                  shadow.LeftContra3000Hz.ReflexLevel.ToString());
              row["SHADOW_R_ContraLevel3000"] = CheckDisplayData(
                  shadow.RightContra3000Hz.ReflexLevel.ToString());
              row["SHADOW_L_ContraLevel4000"] = CheckDisplayData(
                  shadow.LeftContra4000Hz.ReflexLevel.ToString());
              row["SHADOW_R_ContraLevel4000"] = CheckDisplayData(
                  shadow.RightContra4000Hz.ReflexLevel.ToString());

              // The comparison reflex results read ReflexResult from the same properties,
              // completing the 40 reflex columns of this row.
              row["SHADOW_L_IpsiResult500"] = CheckDisplayData(
                  shadow.LeftIpsi500Hz.ReflexResult.ToString());
              row["SHADOW_R_IpsiResult500"] = CheckDisplayData(
                  shadow.RightIpsi500Hz.ReflexResult.ToString());
              row["SHADOW_L_IpsiResult1000"] = CheckDisplayData(
                  shadow.LeftIpsi1000Hz.ReflexResult.ToString());
              row["SHADOW_R_IpsiResult1000"] = CheckDisplayData(
                  shadow.RightIpsi1000Hz.ReflexResult.ToString());
              row["SHADOW_L_IpsiResult2000"] = CheckDisplayData(
                  shadow.LeftIpsi2000Hz.ReflexResult.ToString());
              row["SHADOW_R_IpsiResult2000"] = CheckDisplayData(
                  shadow.RightIpsi2000Hz.ReflexResult.ToString());
              row["SHADOW_L_IpsiResult3000"] = CheckDisplayData(
                  shadow.LeftIpsi3000Hz.ReflexResult.ToString());
              row["SHADOW_R_IpsiResult3000"] = CheckDisplayData(
                  shadow.RightIpsi3000Hz.ReflexResult.ToString());
              row["SHADOW_L_IpsiResult4000"] = CheckDisplayData(
                  shadow.LeftIpsi4000Hz.ReflexResult.ToString());
              row["SHADOW_R_IpsiResult4000"] = CheckDisplayData(
                  shadow.RightIpsi4000Hz.ReflexResult.ToString());

              row["SHADOW_L_ContraResult500"] = CheckDisplayData(
                  shadow.LeftContra500Hz.ReflexResult.ToString());
              row["SHADOW_R_ContraResult500"] = CheckDisplayData(
                  shadow.RightContra500Hz.ReflexResult.ToString());
              row["SHADOW_L_ContraResult1000"] = CheckDisplayData(
                  shadow.LeftContra1000Hz.ReflexResult.ToString());
              row["SHADOW_R_ContraResult1000"] = CheckDisplayData(
                  shadow.RightContra1000Hz.ReflexResult.ToString());
              row["SHADOW_L_ContraResult2000"] = CheckDisplayData(
                  shadow.LeftContra2000Hz.ReflexResult.ToString());
              row["SHADOW_R_ContraResult2000"] = CheckDisplayData(
                  shadow.RightContra2000Hz.ReflexResult.ToString());
              row["SHADOW_L_ContraResult3000"] = CheckDisplayData(
                  shadow.LeftContra3000Hz.ReflexResult.ToString());
              row["SHADOW_R_ContraResult3000"] = CheckDisplayData(
                  shadow.RightContra3000Hz.ReflexResult.ToString());
              row["SHADOW_L_ContraResult4000"] = CheckDisplayData(
                  shadow.LeftContra4000Hz.ReflexResult.ToString());
              row["SHADOW_R_ContraResult4000"] = CheckDisplayData(
                  shadow.RightContra4000Hz.ReflexResult.ToString());
              #endregion

              // This runs while row points at SHADOW_IMPEDANCE, mirroring the current-session call
              // but with the "SHADOW_" prefix.
              FillSupportStrings(MeasureTypes.ImpedanceSession, row, "SHADOW_");

              #region ShadowDevice
              // The comparison device row takes the calibration date unformatted and gets the same
              // localized labels, with colons on all but the heading.
              row = datasetImpedanceSession.Tables[SHADOW_DEVICE_INFO].Rows[0];
              row["SHADOW_DEVICE_CALIBRATION_DATE"] = shadow.InstrumentCalibrationDate;
              row["SHADOW_DEVICE_SERIAL_NUMBER"] = shadow.InstrumentSerialNumber;
              row["SHADOW_DEVICE_TYPE"] = GetFriendlyType(shadow.InstrumentType);
              row["SHADOW_TXT_DEVICE_INFO"] =
                 LanguageManager.GetInstance.GetItem((int)TextTags.DeviceInfo);
              row["SHADOW_TXT_DEVICE_CALIBRATION_DATE"] =
                 LanguageManager.GetInstance.GetItem((int)TextTags.LastCalibratedDate) + ":";
              row["SHADOW_TXT_DEVICE_TYPE"] =
                 LanguageManager.GetInstance.GetItem((int)TextTags.DeviceType) + ":";
              row["SHADOW_TXT_DEVICE_SERIAL_NUMBER"] =
                 LanguageManager.GetInstance.GetItem((int)TextTags.DeviceSerialNumber) + ":";
              #endregion
            }

            // AcceptChanges commits every edit made above, so the rows report
            // DataRowState.Unchanged. A later GetChanges on the returned DataSet returns null
            // unless new edits follow.
            datasetImpedanceSession.AcceptChanges();
            // The field instance itself is returned, not a copy, so the caller shares it with any
            // later call of this method.
            return datasetImpedanceSession;
        }
    }
}
