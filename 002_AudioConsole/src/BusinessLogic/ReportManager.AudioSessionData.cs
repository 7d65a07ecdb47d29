using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using AudioConsole.BusinessLogic.Categories;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic
{
    public partial class ReportManager
    {
        /// <summary>
        /// Number of frequency points written per audiogram.
        /// </summary>
        private const int AudiogramPointCount = 11;

        /// <summary>
        /// Speech curves with this many points or more are not listed point by point.
        /// </summary>
        private const int SpeechPointLimit = 13;

        /// <summary>
        /// Marker for a value that was not set.
        /// </summary>
        private const short NoValue = -32767;

        /// <summary>
        /// Fills the report data set with the current session (index 0) and the
        /// optional comparison session (index 1).
        /// </summary>
        public DataSet CreateDataForFastReport(List<AudioSession> data)
        {
            // The data set is rebuilt on every call. Every Rows[0] below relies on this call
            // creating one row per table, so nothing from an earlier report carries over except
            // what these tables start with.
            CreateEmptyFastReportDataSetForAudioSession();
            AudioSession session = null;
            DataRow row;

            // The list must hold at least two entries, because data[1] is read further down
            // whatever data[0] holds. Either entry may be null, and a null entry leaves its tables
            // as created.
            if (data[0] != null)
            {
                session = data[0];

                // Patient, test and operator information
                row = datasetAudioSession.Tables[INFO].Rows[0];
                row["FIRST_NAME"] = session.Patient.Name.FirstName;
                row["TEST_ID"] = session.ID.ToString();
                row["TEST_DATE"] = session.DateAndTime.ToShortDateString();
                row["TEST_TIME"] = session.DateAndTime.ToShortTimeString();
                row["TEST_MEMO"] = session.Notes;
                row["TEST_METHOD"] = session.TestMethod;
                row["TEST_RELIABILITY"] = session.TestReliability;
                // When the setting is on, the patient ID is replaced by "--" in the current
                // session's row. The other patient fields are still written as they are.
                row["ID"] = UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport ? "--" : session.Patient.ID;
                row["SECOND_NAME"] = session.Patient.Name.MiddleName;
                row["LAST_NAME"] = session.Patient.Name.LastName;
                row["ADRESS"] = session.Patient.Address.Street;
                row["ZIP"] = session.Patient.Address.PostalCode;
                row["GENDER"] = session.Patient.Sex;
                row["CITY"] = session.Patient.Address.City;
                row["BIRTHDATE"] = session.Patient.BirthDate.ToShortDateString();
                row["AGE"] = session.PatientAge.ToString();
                row["PHONE"] = session.Patient.PhoneNumber;
                row["NOTE"] = session.Notes;
                row["COMPANY_SCHOOL"] = session.FirmSchool;
                row["DEPARTMENT"] = session.Department;
                // Operator may be null. The title, e-mail and specialization columns are then left
                // at their initial values, while the other operator columns come from properties
                // on the session itself.
                if (session.Operator != null)
                    row["OP_TITLE"] = session.Operator.Name.Title;
                row["OP_NAME"] = session.OperatorName;
                row["OP_PHONE"] = session.OperatorPhone;
                if (session.Operator != null)
                    row["OP_EMAIL"] = session.Operator.Email;
                row["OP_ADR_1"] = session.OperatorStreet;
                row["OP_ADR_2"] = session.OperatorPostalCode;
                row["OP_ADR_3"] = session.OperatorCountry;
                row["OP_CITY"] = session.OperatorCity;
                row["OP_ADDRESS"] = OperatorAddress(session);
                row["OP_Clinic/Company"] = session.OperatorClinic;
                row["Noah_Insurance1"] = session.Patient.Noah_Insurance1;
                row["Noah_Insurance2"] = session.Patient.Noah_Insurance2;
                row["Noah_Other1"] = session.Patient.Noah_Other1;
                row["Noah_Other2"] = session.Patient.Noah_Other2;
                row["Noah_Physician"] = session.Patient.Noah_Physician;
                row["Noah_SSNumber"] = session.Patient.Noah_SSNumber;
                row["Noah_Referral"] = session.Patient.Noah_Referral;
                if (session.Operator != null)
                    row["OP_SPECIALIZATION"] = session.Operator.Specialization;
                FillCustomFields(row, session.CustomFields, "");
                FillInfoSupportStrings(row, "");

                // Pure tone audiograms
                DataTable pureToneTable = datasetAudioSession.Tables[CURRENT_PURETONE];
                row = pureToneTable.Rows[0];
                // The report flag is the inverse of the layout setting. Dual layout gives false,
                // and single layout gives true.
                row["MONO_Audiogram_Flag"] = !UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram;
                PureToneAudiogram airLeft = session.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                PureToneAudiogram airRight = session.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                PureToneAudiogram boneLeft = session.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
                PureToneAudiogram boneRight = session.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);
                PureToneAudiogram freeFieldLeft = session.GetPureToneAudiogram(SignalOutput.FreeFieldLeft, CurveType.HL_UnAided);
                PureToneAudiogram freeFieldRight = session.GetPureToneAudiogram(SignalOutput.FreeFieldRight, CurveType.HL_UnAided);
                PureToneAudiogram airProtectedLeft1 = session.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.User1);
                PureToneAudiogram airProtectedRight1 = session.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.User1);
                PureToneAudiogram airProtectedLeft2 = session.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.User2);
                PureToneAudiogram airProtectedRight2 = session.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.User2);
                PureToneAudiogram freeFieldProtectedLeft1 = session.GetPureToneAudiogram(SignalOutput.FreeFieldLeft, CurveType.User1);
                PureToneAudiogram freeFieldProtectedRight1 = session.GetPureToneAudiogram(SignalOutput.FreeFieldRight, CurveType.User1);
                PureToneAudiogram freeFieldProtectedLeft2 = session.GetPureToneAudiogram(SignalOutput.FreeFieldLeft, CurveType.User2);
                PureToneAudiogram freeFieldProtectedRight2 = session.GetPureToneAudiogram(SignalOutput.FreeFieldRight, CurveType.User2);

                // Each column name is the first frequency column of a block. GetAudiogramValues
                // writes AudiogramPointCount consecutive columns starting at that ordinal, so the
                // table must keep the 11 columns of each block adjacent and in frequency order.
                FillPureToneWithMask(row, pureToneTable, airLeft, "AIR_L125", "AIR_MASK_L125");
                FillPureToneWithMask(row, pureToneTable, airRight, "AIR_R125", "AIR_MASK_R125");
                FillPureToneWithMask(row, pureToneTable, boneLeft, "BONE_L125", "BONE_MASK_L125");
                FillPureToneWithMask(row, pureToneTable, boneRight, "BONE_R125", "BONE_MASK_R125");
                FillPureToneWithMask(row, pureToneTable, freeFieldLeft, "FF_L125", "FF_MASK_L125");
                FillPureToneWithMask(row, pureToneTable, freeFieldRight, "FF_R125", "FF_MASK_R125");

                // Index 0 of the SISI tests feeds the left-ear columns and index 1 feeds the
                // right-ear columns, so the list must hold at least two entries.
                if (session.SISIAudiogramTests[0].HasData)
                    GetSISIValues(row, session.SISIAudiogramTests[0], "SISI_1DB_L", "SISI_TH_L");
                if (session.SISIAudiogramTests[1].HasData)
                    GetSISIValues(row, session.SISIAudiogramTests[1], "SISI_1DB_R", "SISI_TH_R");
                if (session.WeberAudiogram.HasData)
                    GetWeberValues(row, session.WeberAudiogram, pureToneTable.Columns["WEBER_SIDE_125"].Ordinal, AudiogramPointCount, "WEBER_SIDE_", "WEBER_LEVEL_");

                // The unaided curve is passed alongside each protected curve so the attenuation
                // can be calculated from the pair. Set 1 uses the User1 curves and set 2 uses the
                // User2 curves; a missing protected curve leaves that set empty.
                FillProtectedCurve(row, pureToneTable, airLeft, airProtectedLeft1, "AIR", 1, "L");
                FillProtectedCurve(row, pureToneTable, airRight, airProtectedRight1, "AIR", 1, "R");
                FillProtectedCurve(row, pureToneTable, airLeft, airProtectedLeft2, "AIR", 2, "L");
                FillProtectedCurve(row, pureToneTable, airRight, airProtectedRight2, "AIR", 2, "R");
                FillProtectedCurve(row, pureToneTable, freeFieldLeft, freeFieldProtectedLeft1, "FF", 1, "L");
                FillProtectedCurve(row, pureToneTable, freeFieldRight, freeFieldProtectedRight1, "FF", 1, "R");
                FillProtectedCurve(row, pureToneTable, freeFieldLeft, freeFieldProtectedLeft2, "FF", 2, "L");
                FillProtectedCurve(row, pureToneTable, freeFieldRight, freeFieldProtectedRight2, "FF", 2, "R");
                FillSupportStrings(MeasureTypes.AudioSession, row, "");

                // Unaided speech
                row = datasetAudioSession.Tables[CURRENT_SPEECH].Rows[0];
                // GetMCL serves both comfort and discomfort levels; the curve type decides which
                // one is read. The last argument is 1 for every speech value in this method.
                AudioPoint mclLeft = session.GetMCL(SignalOutput.AirConductorLeft, CurveType.MCL_UnAided, 1);
                AudioPoint mclRight = session.GetMCL(SignalOutput.AirConductorRight, CurveType.MCL_UnAided, 1);
                AudioPoint mclBinaural = session.GetMCL(SignalOutput.AirConductorBinaural, CurveType.MCL_UnAided, 1);
                AudioPoint uclLeft = session.GetMCL(SignalOutput.AirConductorLeft, CurveType.UCL_UnAided, 1);
                AudioPoint uclRight = session.GetMCL(SignalOutput.AirConductorRight, CurveType.UCL_UnAided, 1);
                AudioPoint uclBinaural = session.GetMCL(SignalOutput.AirConductorBinaural, CurveType.UCL_UnAided, 1);
                AudioPoint ptaLeft = session.Get_PTA(SignalOutput.AirConductorLeft, CurveType.HL_UnAided, 1);
                AudioPoint ptaRight = session.Get_PTA(SignalOutput.AirConductorRight, CurveType.HL_UnAided, 1);
                AudioPoint ptaBinaural = session.Get_PTA(SignalOutput.AirConductorBinaural, CurveType.HL_UnAided, 1);
                SpeechAudiogram srtLeft = session.GetSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.WR1_UnAided, 1);
                SpeechAudiogram srtRight = session.GetSpeechAudiogram(SignalOutput.AirConductorRight, CurveType.WR1_UnAided, 1);
                SpeechAudiogram srtBinaural = session.GetSpeechAudiogram(SignalOutput.AirConductorBinaural, CurveType.WR1_UnAided, 1);
                SpeechAudiogram discriminationLeft = session.GetSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.WR2_UnAided, 1);
                SpeechAudiogram discriminationRight = session.GetSpeechAudiogram(SignalOutput.AirConductorRight, CurveType.WR2_UnAided, 1);
                SpeechAudiogram discriminationBinaural = session.GetSpeechAudiogram(SignalOutput.AirConductorBinaural, CurveType.WR2_UnAided, 1);

                // The unit is appended before CheckDisplayData sees the text, so a level of 40
                // arrives as "40dB".
                row["MCL_LEFT_DB"] = CheckDisplayData(mclLeft.dBLevel + "dB");
                row["MCL_RIGHT_DB"] = CheckDisplayData(mclRight.dBLevel + "dB");
                row["MCL_BINAURAL_DB"] = CheckDisplayData(mclBinaural.dBLevel + "dB");
                row["UCL_LEFT_DB"] = CheckDisplayData(uclLeft.dBLevel + "dB");
                row["UCL_RIGHT_DB"] = CheckDisplayData(uclRight.dBLevel + "dB");
                row["UCL_BINAURAL_DB"] = CheckDisplayData(uclBinaural.dBLevel + "dB");
                row["PTA_LEFT_DB"] = CheckDisplayData(ptaLeft.dBLevel + "dB");
                row["PTA_RIGHT_DB"] = CheckDisplayData(ptaRight.dBLevel + "dB");
                row["PTA_BINAURAL_DB"] = CheckDisplayData(ptaBinaural.dBLevel + "dB");

                // The left and right unaided speech values are only calculated when the curve
                // exists and holds data. Otherwise the columns keep their initial contents.
                if (srtLeft != null && srtLeft.HasData)
                    row["ICA_Left"] = session.Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(srtLeft);
                if (srtRight != null && srtRight.HasData)
                    row["ICA_Right"] = session.Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(srtRight);
                if (srtLeft != null && srtLeft.HasData)
                    row["SRT50_Left"] = session.CalculateSRT_50_from_SpeechAudiogram_FriendlyString(srtLeft);
                if (srtRight != null && srtRight.HasData)
                    row["SRT50_Right"] = session.CalculateSRT_50_from_SpeechAudiogram_FriendlyString(srtRight);
                if (srtLeft != null && srtLeft.HasData)
                    row["HV50_LEFT_DB"] = session.CalculateHV_50_from_SpeechAudiogram(srtLeft);
                if (srtRight != null && srtRight.HasData)
                    row["HV50_RIGHT_DB"] = session.CalculateHV_50_from_SpeechAudiogram(srtRight);
                // This must run after the HV50 value is written, because it rewrites the text
                // already in the column. A stored "999" becomes "--", and 35 becomes "35dB".
                FormatHv50(row, "HV50_LEFT_DB", "--");
                FormatHv50(row, "HV50_RIGHT_DB", "--");
                if (srtBinaural != null && srtBinaural.HasData)
                    row["HV50_BINAURAL_DB"] = session.CalculateHV_50_from_SpeechAudiogram(srtBinaural);

                // Each lambda captures the current session, so the SRT rule in SelectSrtPoint is
                // evaluated against this session's data.
                FillSpeechScores(row, srtLeft, curve => SelectSrtPoint(session, curve), "SRT50_LEFT", "SRT_LEFT_SP");
                FillSpeechScores(row, srtRight, curve => SelectSrtPoint(session, curve), "SRT50_RIGHT", "SRT_RIGHT_SP");
                FillSpeechScores(row, srtBinaural, curve => SelectSrtPoint(session, curve), "SRT50_BINAURAL", "SRT_BINAURAL_SP");
                // For discrimination curves, the summary point is the optimum reported by the
                // session rather than the SRT point.
                FillSpeechScores(row, discriminationLeft, curve => session.GetDSOptimal(curve), "DS_LEFT_OPTIMAL", "DS_LEFT_SP");
                FillSpeechScores(row, discriminationRight, curve => session.GetDSOptimal(curve), "DS_RIGHT_OPTIMAL", "DS_RIGHT_SP");
                FillSpeechScores(row, discriminationBinaural, curve => session.GetDSOptimal(curve), "DS_BINAURAL_OPTIMAL", "DS_BINAURAL_SP");

                // Aided speech
                AudioPoint aidedMclLeft = session.GetMCL(SignalOutput.AirConductorLeft, CurveType.MCL_Aided, 1);
                AudioPoint aidedMclRight = session.GetMCL(SignalOutput.AirConductorRight, CurveType.MCL_Aided, 1);
                AudioPoint aidedMclBinaural = session.GetMCL(SignalOutput.AirConductorBinaural, CurveType.MCL_Aided, 1);
                AudioPoint aidedUclLeft = session.GetMCL(SignalOutput.AirConductorLeft, CurveType.UCL_Aided, 1);
                AudioPoint aidedUclRight = session.GetMCL(SignalOutput.AirConductorRight, CurveType.UCL_Aided, 1);
                AudioPoint aidedUclBinaural = session.GetMCL(SignalOutput.AirConductorBinaural, CurveType.UCL_Aided, 1);
                AudioPoint aidedPtaLeft = session.Get_PTA(SignalOutput.AirConductorLeft, CurveType.HL_Aided, 1);
                AudioPoint aidedPtaRight = session.Get_PTA(SignalOutput.AirConductorRight, CurveType.HL_Aided, 1);
                AudioPoint aidedPtaBinaural = session.Get_PTA(SignalOutput.AirConductorBinaural, CurveType.HL_Aided, 1);
                SpeechAudiogram aidedSrtLeft = session.GetSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.WR1_Aided, 1);
                SpeechAudiogram aidedSrtRight = session.GetSpeechAudiogram(SignalOutput.AirConductorRight, CurveType.WR1_Aided, 1);
                SpeechAudiogram aidedSrtBinaural = session.GetSpeechAudiogram(SignalOutput.AirConductorBinaural, CurveType.WR1_Aided, 1);
                SpeechAudiogram aidedDiscriminationLeft = session.GetSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.WR2_Aided, 1);
                SpeechAudiogram aidedDiscriminationRight = session.GetSpeechAudiogram(SignalOutput.AirConductorRight, CurveType.WR2_Aided, 1);
                SpeechAudiogram aidedDiscriminationBinaural = session.GetSpeechAudiogram(SignalOutput.AirConductorBinaural, CurveType.WR2_Aided, 1);

                row["AIDED_MCL_LEFT_DB"] = CheckDisplayData(aidedMclLeft.dBLevel + "dB");
                row["AIDED_MCL_RIGHT_DB"] = CheckDisplayData(aidedMclRight.dBLevel + "dB");
                row["AIDED_MCL_BINAURAL_DB"] = CheckDisplayData(aidedMclBinaural.dBLevel + "dB");
                row["AIDED_UCL_LEFT_DB"] = CheckDisplayData(aidedUclLeft.dBLevel + "dB");
                row["AIDED_UCL_RIGHT_DB"] = CheckDisplayData(aidedUclRight.dBLevel + "dB");
                row["AIDED_UCL_BINAURAL_DB"] = CheckDisplayData(aidedUclBinaural.dBLevel + "dB");
                row["AIDED_PTA_LEFT_DB"] = CheckDisplayData(aidedPtaLeft.dBLevel + "dB");
                row["AIDED_PTA_RIGHT_DB"] = CheckDisplayData(aidedPtaRight.dBLevel + "dB");
                row["AIDED_PTA_BINAURAL_DB"] = CheckDisplayData(aidedPtaBinaural.dBLevel + "dB");

                row["AIDED_ICA_Left"] = session.Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(aidedSrtLeft);
                row["AIDED_ICA_Right"] = session.Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(aidedSrtRight);
                row["AIDED_ICA_Binaural"] = session.Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(aidedSrtBinaural);
                row["AIDED_SRT50_Left"] = session.CalculateSRT_50_from_SpeechAudiogram_FriendlyString(aidedSrtLeft);
                row["AIDED_SRT50_Right"] = session.CalculateSRT_50_from_SpeechAudiogram_FriendlyString(aidedSrtRight);
                row["AIDED_SRT50_Binaural"] = session.CalculateSRT_50_from_SpeechAudiogram_FriendlyString(aidedSrtBinaural);
                row["AIDED_HV50_LEFT_DB"] = session.CalculateHV_50_from_SpeechAudiogram(aidedSrtLeft);
                row["AIDED_HV50_RIGHT_DB"] = session.CalculateHV_50_from_SpeechAudiogram(aidedSrtRight);
                row["AIDED_HV50_BINAURAL_DB"] = session.CalculateHV_50_from_SpeechAudiogram(aidedSrtBinaural);
                // For aided values, the no-value marker becomes an empty string rather than "--",
                // so a missing aided HV50 prints blank.
                FormatHv50(row, "AIDED_HV50_LEFT_DB", "");
                FormatHv50(row, "AIDED_HV50_RIGHT_DB", "");
                if (aidedSrtBinaural != null && aidedSrtBinaural.HasData)
                    row["AIDED_HV50_BINAURAL_DB"] = session.CalculateHV_50_from_SpeechAudiogram(aidedSrtBinaural);

                FillSpeechScores(row, aidedSrtLeft, curve => SelectSrtPoint(session, curve), "AIDED_SRT50_LEFT", "AIDED_SRT_LEFT_SP");
                FillSpeechScores(row, aidedSrtRight, curve => SelectSrtPoint(session, curve), "AIDED_SRT50_RIGHT", "AIDED_SRT_RIGHT_SP");
                FillSpeechScores(row, aidedSrtBinaural, curve => SelectSrtPoint(session, curve), "AIDED_SRT50_BINAURAL", "AIDED_SRT_BINAURAL_SP");
                FillSpeechScores(row, aidedDiscriminationLeft, curve => session.GetDSOptimal(curve), "AIDED_DS_LEFT_OPTIMAL", "AIDED_DS_LEFT_SP");
                FillSpeechScores(row, aidedDiscriminationRight, curve => session.GetDSOptimal(curve), "AIDED_DS_RIGHT_OPTIMAL", "AIDED_DS_RIGHT_SP");
                FillSpeechScores(row, aidedDiscriminationBinaural, curve => session.GetDSOptimal(curve), "AIDED_DS_BINAURAL_OPTIMAL", "AIDED_DS_BINAURAL_SP");
                FillSupportStrings(MeasureTypes.SpeechSession, row, "");

                // Speech in noise
                if (session.QuickSINTests.Count > 0)
                {
                    DataTable quickSinTable = datasetAudioSession.Tables[CURRENT_QUICKSIN];
                    quickSinTable.Rows.Clear();
                    foreach (QuickSINTest quickSinTest in session.QuickSINTests)
                    {
                        // After the loop, practice holds the flag of the last list only. A test is
                        // therefore left out of the table when its last list is a practice list.
                        // With no lists, practice stays false and the list name text is empty.
                        bool practice = false;
                        StringBuilder listNames = new StringBuilder();
                        for (int index = 0; index < quickSinTest.QuickSINLists.Count; index++)
                        {
                            practice = quickSinTest.QuickSINLists[index].Practice;
                            listNames.Append(quickSinTest.QuickSINLists[index].ListName);
                            // The separator goes only between names, so "1", "2" gives "1, 2".
                            if (index < quickSinTest.QuickSINLists.Count - 1)
                                listNames.Append(", ");
                        }

                        string earText;
                        switch (quickSinTest.EarIndex)
                        {
                            // The unset marker shows as "N/A". Any ear index other than the
                            // marker, 0, 1 or 2 gives an empty string.
                            case NoValue:
                                earText = "N/A";
                                break;
                            case 0:
                                earText = "Left";
                                break;
                            case 1:
                                earText = "Right";
                                break;
                            case 2:
                                earText = "Binaural";
                                break;
                            default:
                                earText = "";
                                break;
                        }

                        string outputText;
                        // Codes not listed here are printed as their number rather than a name.
                        switch (quickSinTest.SignalOutput)
                        {
                            case 2:
                            case 3:
                            case 4:
                                outputText = "Headphones (AC)";
                                break;
                            case 8:
                            case 9:
                            case 10:
                                outputText = "Free Field (FF)";
                                break;
                            case 11:
                            case 12:
                            case 13:
                                outputText = "Insert Phone (IP)";
                                break;
                            default:
                                outputText = quickSinTest.SignalOutput.ToString();
                                break;
                        }

                        var snrLoss = quickSinTest.SNRLoss();
                        string degreeText = "";
                        // The bands are: up to 3 dB is normal, up to 7 dB is mild, up to 15 dB is
                        // moderate, and above that is severe. For example, 5.5 falls in the mild
                        // band. A NaN fails every comparison and leaves the text empty.
                        if (snrLoss <= 3f)
                            degreeText = "Normal/near normal";
                        else if (snrLoss <= 7f)
                            degreeText = "Mild SNR loss";
                        else if (snrLoss <= 15f)
                            degreeText = "Moderate SNR loss";
                        else if (snrLoss > 15f)
                            degreeText = "Severe SNR loss";

                        if (!practice)
                            quickSinTable.Rows.Add(quickSinTest.FriendlyName, earText, outputText, snrLoss + " dB", degreeText, listNames.ToString(), quickSinTest.Note);
                    }
                }

                row = datasetAudioSession.Tables[CURRENT_DEVICE_INFO].Rows[0];
                FillDeviceInfoRow(row, session, "");
            }

            // The comparison session is filled independently of the current one. It gets
            // information, unaided pure-tone, SISI, Weber and device data only, with no protected
            // curves and no speech.
            if (data[1] != null)
            {
                AudioSession shadowSession = data[1];

                row = datasetAudioSession.Tables[SHADOW_INFO].Rows[0];
                row["SHADOW_FIRST_NAME"] = shadowSession.Patient.Name.FirstName;
                row["SHADOW_TEST_ID"] = shadowSession.ID.ToString();
                row["SHADOW_TEST_DATE"] = shadowSession.DateAndTime.ToShortDateString();
                row["SHADOW_TEST_TIME"] = shadowSession.DateAndTime.ToShortTimeString();
                row["SHADOW_TEST_MEMO"] = shadowSession.Notes;
                row["SHADOW_ID"] = UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport ? "--" : shadowSession.Patient.ID;
                row["SHADOW_SECOND_NAME"] = shadowSession.Patient.Name.MiddleName;
                row["SHADOW_LAST_NAME"] = shadowSession.Patient.Name.LastName;
                row["SHADOW_ADRESS"] = shadowSession.Patient.Address.Street;
                row["SHADOW_ZIP"] = shadowSession.Patient.Address.PostalCode;
                row["SHADOW_GENDER"] = shadowSession.Patient.Sex;
                row["SHADOW_CITY"] = shadowSession.Patient.Address.City;
                row["SHADOW_BIRTHDATE"] = shadowSession.Patient.BirthDate.ToShortDateString();
                row["SHADOW_AGE"] = shadowSession.PatientAge.ToString();
                row["SHADOW_PHONE"] = shadowSession.Patient.PhoneNumber;
                row["SHADOW_NOTE"] = shadowSession.Notes;
                row["SHADOW_COMPANY_SCHOOL"] = shadowSession.FirmSchool;
                row["SHADOW_DEPARTMENT"] = shadowSession.Department;
                row["SHADOW_OP_NAME"] = shadowSession.OperatorName;
                row["SHADOW_OP_PHONE"] = shadowSession.OperatorPhone;
                row["SHADOW_OP_ADR_1"] = shadowSession.OperatorStreet;
                row["SHADOW_OP_ADR_2"] = shadowSession.OperatorPostalCode;
                row["SHADOW_OP_ADR_3"] = shadowSession.OperatorCountry;
                row["SHADOW_OP_CITY"] = shadowSession.OperatorCity;
                row["SHADOW_OP_ADDRESS"] = OperatorAddress(shadowSession);
                row["SHADOW_OP_Clinic/Company"] = shadowSession.OperatorClinic;
                // The SHADOW_ prefix makes the same helpers write into the comparison columns.
                FillCustomFields(row, shadowSession.CustomFields, "SHADOW_");
                FillInfoSupportStrings(row, "SHADOW_");

                DataTable shadowPureToneTable = datasetAudioSession.Tables[SHADOW_PURETONE];
                row = shadowPureToneTable.Rows[0];
                row["SHADOW_MONO_Audiogram_Flag"] = !UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram;
                PureToneAudiogram airLeft = shadowSession.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
                PureToneAudiogram airRight = shadowSession.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
                PureToneAudiogram boneLeft = shadowSession.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
                PureToneAudiogram boneRight = shadowSession.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);
                PureToneAudiogram freeFieldLeft = shadowSession.GetPureToneAudiogram(SignalOutput.FreeFieldLeft, CurveType.HL_UnAided);
                PureToneAudiogram freeFieldRight = shadowSession.GetPureToneAudiogram(SignalOutput.FreeFieldRight, CurveType.HL_UnAided);

                FillPureToneWithMask(row, shadowPureToneTable, airLeft, "SHADOW_AIR_L125", "SHADOW_AIR_MASK_L125");
                FillPureToneWithMask(row, shadowPureToneTable, airRight, "SHADOW_AIR_R125", "SHADOW_AIR_MASK_R125");
                FillPureToneWithMask(row, shadowPureToneTable, boneLeft, "SHADOW_BONE_L125", "SHADOW_BONE_MASK_L125");
                FillPureToneWithMask(row, shadowPureToneTable, boneRight, "SHADOW_BONE_R125", "SHADOW_BONE_MASK_R125");
                FillPureToneWithMask(row, shadowPureToneTable, freeFieldLeft, "SHADOW_FF_L125", "SHADOW_FF_MASK_L125");
                FillPureToneWithMask(row, shadowPureToneTable, freeFieldRight, "SHADOW_FF_R125", "SHADOW_FF_MASK_R125");

                if (shadowSession.SISIAudiogramTests[0].HasData)
                    GetSISIValues(row, shadowSession.SISIAudiogramTests[0], "SHADOW_SISI_1DB_L", "SHADOW_SISI_TH_L");
                if (shadowSession.SISIAudiogramTests[1].HasData)
                    GetSISIValues(row, shadowSession.SISIAudiogramTests[1], "SHADOW_SISI_1DB_R", "SHADOW_SISI_TH_R");
                if (shadowSession.WeberAudiogram.HasData)
                    GetWeberValues(row, shadowSession.WeberAudiogram, shadowPureToneTable.Columns["SHADOW_WEBER_SIDE_125"].Ordinal, AudiogramPointCount, "SHADOW_WEBER_SIDE_", "SHADOW_WEBER_LEVEL_");
                FillSupportStrings(MeasureTypes.AudioSession, row, "SHADOW_");

                row = datasetAudioSession.Tables[SHADOW_DEVICE_INFO].Rows[0];
                FillDeviceInfoRow(row, shadowSession, "SHADOW_");
            }

            // Categories are only built for the current session. At this point, session holds
            // data[0] from the first block.
            if (data[0] != null)
            {
                DataRow categoriesRow = datasetAudioSession.Tables[CATEGORIES].Rows[0];
                categoriesRow["ID"] = session.ID;

                // Categories must hold an FR_calculations at index 3, an HSE_cat at index 0 and a
                // Kuuloluokka_Cat at index 1. The "as" casts yield null for any other type, and
                // the member access that follows then throws.
                FR_calculations calculations = session.Categories[3] as FR_calculations;
                // The calculation has to run before the names and values are read.
                calculations.Caculate_Calculations();
                categoriesRow["CAL_1_NAME"] = calculations.CalNames[0];
                categoriesRow["CAL_2_NAME"] = calculations.CalNames[1];
                categoriesRow["CAL_3_NAME"] = calculations.CalNames[2];
                categoriesRow["CAL_4_NAME"] = calculations.CalNames[3];
                categoriesRow["CAL_5_NAME"] = calculations.CalNames[4];
                categoriesRow["CAL_1_L"] = calculations.Cal_A_Left;
                categoriesRow["CAL_1_R"] = calculations.Cal_A_Right;
                categoriesRow["CAL_2_L"] = calculations.Cal_B_Left;
                categoriesRow["CAL_2_R"] = calculations.Cal_B_Right;
                categoriesRow["CAL_3_L"] = calculations.Cal_C_Left;
                categoriesRow["CAL_3_R"] = calculations.Cal_C_Right;
                categoriesRow["CAL_4_L"] = calculations.Cal_D_Left;
                categoriesRow["CAL_4_R"] = calculations.Cal_D_Right;
                categoriesRow["CAL_5_L"] = calculations.Cal_E_Left;
                categoriesRow["CAL_5_R"] = calculations.Cal_E_Right;
                // The enable flags go to the report as "True" or "False" text.
                categoriesRow["CAL_1_ENABLE"] = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationAOnPrint.ToString();
                categoriesRow["CAL_2_ENABLE"] = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationBOnPrint.ToString();
                categoriesRow["CAL_3_ENABLE"] = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationCOnPrint.ToString();
                categoriesRow["CAL_4_ENABLE"] = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationDOnPrint.ToString();
                categoriesRow["CAL_5_ENABLE"] = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculationEOnPrint.ToString();
                categoriesRow["CAL_NA_description"] = LanguageManager.GetInstance.GetItem(271);
                categoriesRow["CAL_OverheadText"] = LanguageManager.GetInstance.GetItem(246);

                HSE_cat hseCategory = session.Categories[0] as HSE_cat;
                // The HSE columns are only filled when a measure object exists for the displayed
                // measure type. Otherwise they keep their initial values.
                Measure measure = SessionManager.GetInstance.GetMeasureObject(SessionManager.GetInstance.DisplayMeasureType);
                if (measure != null)
                {
                    // NIHL_str must be set before CaculateCategori runs, and an empty reliability
                    // text is stored as "Not Assessed".
                    hseCategory.NIHL_str = measure.TestReliability;
                    if (hseCategory.NIHL_str == "")
                        hseCategory.NIHL_str = "Not Assessed";
                    hseCategory.CaculateCategori();
                    categoriesRow["HSE_NIHL_LEFT"] = hseCategory.LeftNIHL;
                    categoriesRow["HSE_NIHL_RIGHT"] = hseCategory.RightNIHL;
                    categoriesRow["HSE_LEFT_3_4_6K"] = hseCategory.Left3K4K6K;
                    categoriesRow["HSE_RIGHT_3_4_6K"] = hseCategory.Right3K4K6K;
                    categoriesRow["HSE_PREVIOUS_3_4_6K_LEFT"] = hseCategory.PreviousLeft3K4K6K;
                    categoriesRow["HSE_PREVIOUS_3_4_6K_RIGHT"] = hseCategory.PreviousRight3K4K6K;
                    // DateTime.MinValue stands for "no previous audiogram" and is printed as
                    // "N/A".
                    if (hseCategory.DateTimePreviousAudiogram != DateTime.MinValue)
                        categoriesRow["HSE_PREVIOUS_DATE_TIME"] = hseCategory.DateTimePreviousAudiogram.ToString();
                    else
                        categoriesRow["HSE_PREVIOUS_DATE_TIME"] = "N/A";
                    categoriesRow["HSE_NIHL_WARNINGLEVEL"] = hseCategory.WarningLevel;
                    categoriesRow["HSE_NIHL_REFERALLEVEL"] = hseCategory.ReferralLevel;
                    categoriesRow["HSE_VALUE"] = hseCategory.HSE_cat_string;
                    categoriesRow["HSE_PreviousAudiogramFound"] = hseCategory.PreviousAudiogramFound.ToString();
                    categoriesRow["HSE_Text_Cat_1"] = LanguageManager.GetInstance.GetItem(560);
                    categoriesRow["HSE_Text_Cat_2"] = LanguageManager.GetInstance.GetItem(561);
                    categoriesRow["HSE_Text_Cat_3"] = LanguageManager.GetInstance.GetItem(562);
                    categoriesRow["HSE_Text_Cat_4"] = LanguageManager.GetInstance.GetItem(563);
                    categoriesRow["HSE_Text_Current_Audiogram"] = LanguageManager.GetInstance.GetItem(564);
                    categoriesRow["HSE_Text_Previous_Audiogram"] = LanguageManager.GetInstance.GetItem(565);
                    categoriesRow["HSE_Text_Description"] = LanguageManager.GetInstance.GetItem(559);
                    categoriesRow["HSE_Text_HSE_Cat"] = LanguageManager.GetInstance.GetItem(550);
                    // A category string of "-1" is replaced by a language text. Any other value is
                    // shown as it is.
                    if (hseCategory.HSE_cat_string.Equals("-1"))
                        categoriesRow["HSE_MSG"] = LanguageManager.GetInstance.GetItem(551);
                    else
                        categoriesRow["HSE_MSG"] = hseCategory.HSE_cat_string;
                }

                Kuuloluokka_Cat hearingClassCategory = session.Categories[1] as Kuuloluokka_Cat;
                categoriesRow["KUU_Categoristring"] = hearingClassCategory.Kuuloluokka_cat_string;
                categoriesRow["KUU_OverheadText"] = hearingClassCategory.TextKuuloluokka;

                // This category is built here rather than taken from the session's category list,
                // so it does not depend on the indexes above.
                NR07_cat nr07Category = new NR07_cat("NR07");
                nr07Category.CaculateCategori();
                categoriesRow["NR07_int_Cat"] = nr07Category.NR07_cat_left;
                categoriesRow["NR07_int_Cat_right"] = nr07Category.NR07_cat_right;
                categoriesRow["NR07_PREVIOUS_DATE_TIME"] = nr07Category.DateTimePreviousAudiogram;
                categoriesRow["NR07_Header_text"] = LanguageManager.GetInstance.GetItem(691);
                categoriesRow["NR07_Cat_1_text"] = LanguageManager.GetInstance.GetItem(692);
                categoriesRow["NR07_Cat_2_text"] = LanguageManager.GetInstance.GetItem(693);
                categoriesRow["NR07_Cat_3_text"] = LanguageManager.GetInstance.GetItem(694);
                categoriesRow["NR07_Cat_4_text"] = LanguageManager.GetInstance.GetItem(695);
                categoriesRow["NR07_Cat_NA_text"] = LanguageManager.GetInstance.GetItem(696);
            }

            // AcceptChanges marks every row unchanged before the set is handed to the report.
            datasetAudioSession.AcceptChanges();
            return datasetAudioSession;
        }

        /// <summary>
        /// Builds the one-line operator address, with the country appended when set.
        /// </summary>
        private static string OperatorAddress(AudioSession session)
        {
            // The address has the form street, postal code and city separated by spaces, for
            // example "Main St 1234 Town". With a country set, it becomes "Main St 1234 Town,
            // Land".
            string address = session.OperatorStreet + " " + session.OperatorPostalCode + " " + session.OperatorCity;
            // OperatorCountry is trimmed, so it must not be null. A blank or whitespace-only
            // country is left off the address.
            if (session.OperatorCountry.Trim() != "")
                address = address + ", " + session.OperatorCountry;
            return address;
        }

        /// <summary>
        /// Writes the thresholds and masking levels of an audiogram when it exists.
        /// </summary>
        private void FillPureToneWithMask(DataRow row, DataTable table, PureToneAudiogram audiogram, string valueColumn, string maskColumn)
        {
            // A missing audiogram leaves both the threshold block and the masking block untouched.
            if (audiogram == null)
                return;
            // Thresholds and masking levels come from the same audiogram. The last argument
            // selects masking for the second block.
            GetAudiogramValues(row, audiogram, table.Columns[valueColumn].Ordinal, AudiogramPointCount, false);
            GetAudiogramValues(row, audiogram, table.Columns[maskColumn].Ordinal, AudiogramPointCount, true);
        }

        /// <summary>
        /// Writes a curve measured with hearing protection together with its reference
        /// and calculated attenuation values.
        /// </summary>
        private void FillProtectedCurve(DataRow row, DataTable table, PureToneAudiogram openCurve, PureToneAudiogram protectedCurve, string conduction, int set, string side)
        {
            if (protectedCurve == null)
                return;

            // Column names are assembled from their parts. For example, "AIR", 1 and "L" give
            // "AIR_PROTECTED_1_L125", which is the first of 11 adjacent columns.
            GetAudiogramValues(row, protectedCurve, table.Columns[conduction + "_PROTECTED_" + set + "_" + side + "125"].Ordinal, AudiogramPointCount, false);
            // The reference attenuation comes from the protector stored on the protected curve.
            // The calculated attenuation on the next line uses both curves.
            GetReferenceInsulationValues(row, protectedCurve.EarProtection, table.Columns[conduction + "_PROTECTION_REFERENCE_" + set + "_" + side + "125"].Ordinal, AudiogramPointCount);
            GetCalculatedInsulationValues(row, openCurve, protectedCurve, table.Columns[conduction + "_PROTECTION_INSULATION_" + set + "_" + side + "125"].Ordinal, AudiogramPointCount);
            // An empty protector name leaves the name column at its initial value.
            if (protectedCurve.EarProtection.Name != string.Empty)
                row[table.Columns["EAR_PROTECTION_" + conduction + "_" + set].Ordinal] = protectedCurve.EarProtection.Name;
            // An unset key value is written as 0.
            row[table.Columns[conduction + "_PROTECTION_" + set + "_KEY_VALUE"].Ordinal] = protectedCurve.EarProtection.KeyValue == NoValue ? 0 : protectedCurve.EarProtection.KeyValue;
        }

        /// <summary>
        /// Picks the speech reception point shown in the report.
        /// </summary>
        private static AudioPoint SelectSrtPoint(AudioSession session, SpeechAudiogram curve)
        {
            // SRT50 is the default point. Only special configuration 45 switches to the first SRT
            // point that holds data.
            AudioPoint point = session.GetSRT50(curve);
            if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig == 45)
                point = session.GetFirstSRTPointWithData(curve);
            return point;
        }

        /// <summary>
        /// Writes the summary point of a speech curve and, for shorter curves, every point.
        /// </summary>
        private void FillSpeechScores(DataRow row, SpeechAudiogram audiogram, Func<SpeechAudiogram, AudioPoint> selectSummary, string summaryPrefix, string pointPrefix)
        {
            // All three summary columns start as "--", so a missing or empty curve prints dashes
            // instead of the previous contents.
            row[summaryPrefix + "_DB"] = "--";
            row[summaryPrefix + "_SCORE"] = "--";
            row[summaryPrefix + "_MASK"] = "--";
            if (audiogram == null || audiogram.Curve.Count <= 0)
                return;

            AudioPoint summary = selectSummary(audiogram);
            row[summaryPrefix + "_DB"] = CheckDisplayData(summary.dBLevel + "dB");
            // The score is written without CheckDisplayData, so it always carries the "%" sign.
            row[summaryPrefix + "_SCORE"] = summary.Score + "%";
            row[summaryPrefix + "_MASK"] = CheckDisplayData(summary.MaskingLevel + "dB");

            // Curves with 13 or more points show only the summary. Shorter curves fill point
            // columns 1 up to 12, so the table needs point columns numbered 1 to 12 for every
            // prefix.
            if (audiogram.Curve.Count >= SpeechPointLimit)
                return;

            for (int index = 0; index < audiogram.Curve.Count; index++)
            {
                // Point numbers start at 1, so the third point of "SRT_LEFT_SP" goes to
                // "SRT_LEFT_SP3_DB", "SRT_LEFT_SP3_SCORE" and "SRT_LEFT_SP3_MASK".
                string column = pointPrefix + (index + 1);
                row[column + "_DB"] = CheckDisplayData(audiogram.Curve[index].dBLevel + "dB");
                row[column + "_SCORE"] = audiogram.Curve[index].Score + "%";
                row[column + "_MASK"] = CheckDisplayData(audiogram.Curve[index].MaskingLevel + "dB");
            }
        }

        /// <summary>
        /// Replaces the "no value" marker of an HV50 column, otherwise appends the unit.
        /// </summary>
        private static void FormatHv50(DataRow row, string column, string noValueText)
        {
            // The cell is compared as trimmed text, so it works whether the column holds a number
            // or a string. Any other content gets "dB" appended, including an empty cell.
            if (row[column].ToString().Trim() == "999")
                row[column] = noValueText;
            else
                row[column] = row[column] + "dB";
        }

        /// <summary>
        /// Writes the instrument data of a session with its captions.
        /// </summary>
        private void FillDeviceInfoRow(DataRow row, AudioSession session, string prefix)
        {
            row[prefix + "DEVICE_CALIBRATION_DATE"] = session.InstrumentCalibrationDate;
            row[prefix + "DEVICE_SERIAL_NUMBER"] = session.InstrumentSerialNumber;
            // The instrument type is written as its friendly name rather than the stored value.
            row[prefix + "DEVICE_TYPE"] = GetFriendlyType(session.InstrumentType);
            row[prefix + "TXT_DEVICE_INFO"] = LanguageManager.GetInstance.GetItem(425);
            // The captions are language texts with a colon appended. The prefix selects the
            // current or the comparison columns.
            row[prefix + "TXT_DEVICE_CALIBRATION_DATE"] = LanguageManager.GetInstance.GetItem(426) + ":";
            row[prefix + "TXT_DEVICE_TYPE"] = LanguageManager.GetInstance.GetItem(427) + ":";
            row[prefix + "TXT_DEVICE_SERIAL_NUMBER"] = LanguageManager.GetInstance.GetItem(428) + ":";
        }
    }
}
