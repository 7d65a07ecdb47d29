/*
 * Converts tympanogram data between the AudioConsole Tympanogram model and a Noah
 * ImpedanceSession100 in both directions. It also copies connected-device details into a Measure
 * and turns images into PNG bytes and back. Import parses the action's public data, copies session
 * text and tympanogram values, and rebuilds hex-string curves from the Noah points. Export fills a
 * new session from the model and parses those hex strings back into points. Both directions keep
 * the GetReflexTest group 0 at session indices 0–4 and group 1 at 5–9, one per frequency from 500
 * to 4000, while scalar compliance values pass through the ×100 short encoding of the two private
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using System.Drawing.Imaging;

namespace AudioConsole.BusinessLogic
{
    public class AC_HelpFunctions
    {
        // prevents a default instance of the class from being created
        AC_HelpFunctions()
        {
         
        }

        /// <summary>
        /// Created once by the type initializer, and the private constructor above stops any other
        /// instance, so every caller of GetInstance gets this same object.
        /// </summary>
        private static readonly AC_HelpFunctions _instance = new AC_HelpFunctions();

        public static AC_HelpFunctions GetInstance
        {
            get
            {
                return _instance;
            }
        }

        public void FillDeviceInformation(Measure m)
        {
            // Device fields are copied only when the USB form exists, reports its device arrived
            // and ready, and m is not null; in any other case m keeps its current instrument
            // values.
            if (Quadetor.Presentation.USBForm.GetInstance != null && Quadetor.Presentation.USBForm.GetInstance.QuadetorDeviceArrivedAndReady && m != null)
            {
                m.InstrumentType = Quadetor.Presentation.USBForm.GetInstance.UsbDeviceType;
                m.InstrumentSerialNumber = Quadetor.Presentation.USBForm.GetInstance.Serielnumber;
                m.InstrumentCalibrationDate = Quadetor.Presentation.USBForm.GetInstance.CalibrationDate;
            }
        }

        // En.ComplVal.ArgCompl1
        // eks: 544312 = +5443.12        eks: -71102 = -711.02
        private double GetDoubleFromNoahComplexNumber(Noah.ComplVal complexNumber)
        {
            // Reverses the ×100 scaling and rounds to two decimals: 544312 becomes 5443.12.
            // ArgCompl2 is ignored. The two sentinels come back unscaled, as GetNoahComplexNumber writes them.
            if (complexNumber.ArgCompl1 == -32767 || complexNumber.ArgCompl1 == -32727) return complexNumber.ArgCompl1;
            return Math.Round(Convert.ToDouble(complexNumber.ArgCompl1) / 100.0, 2);
        }

        /// <summary>
        /// Does the reverse of GetDoubleFromNoahComplexNumber: it scales by 100 into ArgCompl1 and
        /// always sets ArgCompl2 to 1. For example, 1.25 becomes 125 and -7.11 becomes -711.
        /// </summary>
        private Noah.ComplVal GetNoahComplexNumber(double acNumber)
        {
            Noah.ComplVal complversion = new Noah.ComplVal();
            short signal = 1;
            //eks: 544312 = +5443.12        eks: -71101 = -711.01
            short number;
            // Convert.ToInt16 rounds to the nearest whole number and throws OverflowException once
            // the scaled value leaves the short range, so inputs above 327.67 or below -327.68
            // fail. The two special values skip the scaling, so they come back unchanged from the
            // reverse helper.
            if (acNumber != -32767 && acNumber != -32727) number = Convert.ToInt16(acNumber * 100.0);
            else number = Convert.ToInt16(acNumber);
            complversion.ArgCompl1 = number;
            complversion.ArgCompl2 = signal;
            return complversion;
        }

        /// <summary>
        /// Fills t for one ear from a stored Noah action. Side 1 means left and any other value
        /// means right. The session text and instrument fields are shared by both ears and are
        /// overwritten on every call, with the instrument fields set to "N/A".
        /// </summary>
        public void MapExistingNoahTympanogramToAudioConsoleTympanogram(Himsa.Noah.Modules.Action action, Tympanogram t, int side)
        {
            // Any exception in the body is swallowed. That includes too few curve points, a
            // missing test entry or a null session string. When that happens, t keeps only what
            // was assigned before the failure.
            try
            {
                int numberOfReflexPoints = 40;
                int numberOfComplPoints = 160;
                string typeSide = side == 1 ? "L" : "R";
                short[] frequency = new short[] { 500, 1000, 2000, 3000, 4000 };
                string[] freq = new string[] { "05", "10", "20", "30", "40" };
                Noah.ImpedanceSession100 session = Noah.ParseImpedanceSession100.ParseData(action.GetPublicData());
                // Only the first tympanogram test of the session is read.
                Noah.NoahTympObject tympCurve = session.Tymptests[0];

                // get compl-eller Acoustic Reflex Curve
                List<Noah.ComplPoint> complCurve = new List<Noah.ComplPoint>();
                // Takes exactly the first 160 compliance points. A shorter ComplPoints array
                // throws here and ends the mapping through the catch below.
                for (int j = 0; j < numberOfComplPoints; j++)
                {
                    Noah.ComplPoint cp = tympCurve.ComplCrv.ComplPoints[j];
                    complCurve.Add(cp);
                }
                // Trim('\0') strips NUL characters from both ends of these session strings.
                t.Department = session.Department.Trim('\0');
                t.FirmSchool = session.FirmSchool.Trim('\0');
                t.TestMethod = session.TestMethod.Trim('\0');
                t.Notes = session.Notes.Trim('\0');
                t.DateAndTime = action.CreateDate;
                // An ID that is already set on t is kept; only 0 is replaced by the action's Id.
                if (t.ID == 0) t.ID = action.Id;
                t.OperatorName = action.UserInitials;
                t.InstrumentType = "N/A";
                t.InstrumentSerialNumber = "N/A";
                t.InstrumentCalibrationDate = "N/A";
                t.ProbeFreq = session.Tymptests[0].MeasCond.Hertz;
                ComplianceTest ct;
                if (side == 1) ct = t.LeftCompl;
                else ct = t.RightCompl;
                ct.Pressure = session.Tymptests[0].DaPa;
                ct.EarVolume = GetDoubleFromNoahComplexNumber(session.Tymptests[0].CanalVolume.ComplVal);
                ct.Compliance = GetDoubleFromNoahComplexNumber(session.Tymptests[0].MaxCompl.ComplVal);
                // TympWidth takes ArgCompl1 as it stands, with no /100 scaling, unlike ear volume
                // and compliance above; export writes it back the same way.
                ct.TympWidth = session.Tymptests[0].Gradient.GradiantVal.ArgCompl1;

                for (int i = 0; i < frequency.Length; i++)
                {
                    string hexdata = "";
                    string hexvalue = "";
                    Noah.NoahReflexTestObject rot = null;
                    // BetaVersionData decides which of the session's two reflex arrays is read,
                    // while export fills both. Only the private array holds the unscaled bytes, so
                    // only it rebuilds the exact hex string that export parsed.
                    if (GeneralHelper.GetInstance.BetaVersionData) rot = session.Reflextests[i];
                    else rot = session.PrivateReflexTests[i];
                    for (int j = 0; j < numberOfReflexPoints; j++)
                    {
                        Noah.ReflexPoint rp = rot.ReflexCrv.ReflexPoints[j];
                        // Each point's ArgCompl1 becomes hex, and a one-digit value is padded to
                        // two. For example, 5 becomes "05" and 200 becomes "C8", so 40 points in
                        // the 0–255 range give 80 characters. Larger or negative values produce
                        // more digits.
                        hexvalue = rp.Compliance.ArgCompl1.ToString("X");
                        hexdata += hexvalue.Length == 1 ? ("0" + hexvalue) : hexvalue;       //DA-300 --> 150 (0.5-4.3225)     DC-500
                    }
                    // side - 1 turns side 1 into 0. The last argument 0 picks the group kept at
                    // session indices 0–4.
                    ReflexTest rt = t.GetReflexTest(i, side - 1, 0);
                    // When the joined string equals this fixed pattern, the model's HexString is
                    // left as it was.
                    if (hexdata != "8001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001") rt.ReflexCurve.HexString = hexdata.ToUpperInvariant();
                    rt.ReflexResult = rot.ReflexResult;
                    rt.ReflexLevel = rot.MeasCond.SignalLevel;
                }


                // This is the second group: session indices 5–9 map to GetReflexTest indices 0–4,
                // with last argument 1.
                for (int i = 5; i < frequency.Length + 5; i++)
                {
                    string hexdata = "";
                    string hexvalue = "";
                    Noah.NoahReflexTestObject rot = null;
                    if (GeneralHelper.GetInstance.BetaVersionData) rot = session.Reflextests[i];
                    else rot = session.PrivateReflexTests[i];
                    for (int j = 0; j < numberOfReflexPoints; j++)
                    {
                        Noah.ReflexPoint rp = rot.ReflexCrv.ReflexPoints[j];
                        hexvalue = rp.Compliance.ArgCompl1.ToString("X");
                        hexdata += hexvalue.Length == 1 ? ("0" + hexvalue) : hexvalue;
                    }
                    ReflexTest rt = t.GetReflexTest(i - 5, side - 1, 1);
                    if (hexdata != "8001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001800180018001") rt.ReflexCurve.HexString = hexdata.ToUpperInvariant();
                    rt.ReflexResult = rot.ReflexResult;
                    rt.ReflexLevel = rot.MeasCond.SignalLevel;
                }


                // *************** conversion of tymp's curve's:  hdata =='AE35...5" **********************
                string hdata = "";
                string hvalue = "";
                // decode the adium y coordinate -> y(cm3)
                double dx = 64;
                double rest = 0.5;
                foreach (Noah.ComplPoint cp in complCurve)
                {
                    double compliance = cp.Compliance.ArgCompl1 / 100.0;
                    double db = (compliance + rest) * dx;
                    hvalue = ((short)Math.Round(db, 0)).ToString("X");
                    hdata += hvalue.Length == 1 ? ("0" + hvalue) : hvalue;
                }
                //Compliance Test!!
                ComplianceTest ctest = typeSide == "L" ? t.LeftCompl : t.RightCompl;
                string check = "AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35AE35";
                // As with the reflex curves, a result equal to the fixed check string leaves
                // ComplCurve.HexString unchanged.
                if (hdata != check) ctest.ComplCurve.HexString = hdata.ToUpperInvariant();
            }
            catch (Exception ex)
            {}
        }

        /// <summary>
        /// Builds a new Noah session for one ear from t, doing the reverse of the import above.
        /// This method has no catch, so hex parse errors, null strings and short overflows reach
        /// the caller.
        /// </summary>
        public Noah.ImpedanceSession100 MapAudioConsoleTympanogramToNoah(Tympanogram t, int side)
        {
            Noah.ImpedanceSession100 session = new Noah.ImpedanceSession100();
            int numberOfReflexPoints = 40;
            short[] frequency = new short[] { 500, 1000, 2000, 3000, 4000 };
            string[] freq = new string[] { "05", "10", "20", "30", "40" };
            string typeSide = side == 1 ? "L" : "R";
            // Compliance test - to compensate EarVolume
            ComplianceTest ctest = typeSide == "L" ? t.LeftCompl : t.RightCompl;

            for (int i = 0; i < frequency.Length; i++)
            {
                ReflexTest rt = t.GetReflexTest(i, side - 1, 0);
                ComplianceTest ct = typeSide == "L" ? t.LeftCompl : t.RightCompl;
                // A ReflexResult of -32767 skips only this public Reflextests block. The
                // PrivateReflexTests entry and the curve parsing below still run for that
                // frequency.
                if (rt.ReflexResult != -32767)
                {
                    session.Reflextests[i].MeasCond.SignalType = 1;
                    session.Reflextests[i].MeasCond.SignalOutput = 1;                                        //--> SIG_CONTRA <-- 2
                    session.Reflextests[i].MeasCond.Frequency = frequency[i];
                    session.Reflextests[i].MeasCond.ProbeFreq = t.ProbeFreq;
                    session.Reflextests[i].MeasCond.TestType = 1;
                    // Group 0 takes the ear's tympanogram pressure, while group 1 below always
                    // writes 0.
                    session.Reflextests[i].MeasCond.Pressure = ct.Pressure;
                    session.Reflextests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit1 = 2;
                    session.Reflextests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit2 = 2;
                    session.Reflextests[i].MeasCond.SignalLevel = rt.ReflexLevel;
                    session.Reflextests[i].ReflexResult = rt.ReflexResult;
                    // Canal volume is written only when EarVolume is positive. A zero or negative
                    // volume leaves the field as the new session created it.
                    if (ctest.EarVolume > 0) session.Reflextests[i].MeasCond.CanalVolume.ComplVal = GetNoahComplexNumber(ctest.EarVolume);
                }
                session.PrivateReflexTests[i].MeasCond.SignalLevel = rt.ReflexLevel;
                session.PrivateReflexTests[i].MeasCond.SignalType = 1;
                session.PrivateReflexTests[i].MeasCond.SignalOutput = 1;                              //--> SIG_CONTRA <-- 2
                session.PrivateReflexTests[i].MeasCond.Frequency = frequency[i];
                session.PrivateReflexTests[i].MeasCond.ProbeFreq = t.ProbeFreq;
                session.PrivateReflexTests[i].MeasCond.TestType = 1;
                session.PrivateReflexTests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit1 = 2;
                session.PrivateReflexTests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit2 = 2;
                session.PrivateReflexTests[i].ReflexResult = rt.ReflexResult;
                if (ctest.EarVolume > 0) session.Reflextests[i].MeasCond.CanalVolume.ComplVal = GetNoahComplexNumber(ctest.EarVolume);
                string hexdata;
                hexdata = rt.ReflexCurve.HexString;     // Acoustic reflex: square-wave plot of changes in compliance against time measured in 0.25 second scan intervals

                // Public curve points are scaled by this factor, while private points keep the raw
                // byte.
                double dx = 0.078125;
                short[] compliance = new short[numberOfReflexPoints];
                // Curves are parsed only when HexString has exactly 80 characters, two per point;
                // any other length leaves both curves' points unset. A null HexString throws at
                // .Length.
                if (hexdata.Length == numberOfReflexPoints * 2)
                {
                    session.Reflextests[i].ReflexCrv.ComplUnit.ArgUnit1 = 2;
                    session.Reflextests[i].ReflexCrv.ComplUnit.ArgUnit2 = 2;
                    session.PrivateReflexTests[i].ReflexCrv.ComplUnit.ArgUnit1 = 2;
                    session.PrivateReflexTests[i].ReflexCrv.ComplUnit.ArgUnit2 = 2;
                    int vgt = 0;
                    // Points are spaced 25 apart in Time1000, so point j gets j × 25, running 0,
                    // 25, … 975.
                    short time = 25;
                    for (int j = 0; j < numberOfReflexPoints; j++)
                    {
                        // Each two-character slice is one byte. For example, "40" = 64 gives
                        // public ArgCompl1 = round(64 × 0.078125) = 5, while the private point
                        // stores 64. Importing from the private array therefore restores "40", but
                        // importing from the public one gives "05".
                        short value = short.Parse(hexdata.Substring(vgt, 2), System.Globalization.NumberStyles.HexNumber);
                        double db = value * dx;
                        session.Reflextests[i].ReflexCrv.ReflexPoints[j].Time1000 = (short)(j * time);
                        session.Reflextests[i].ReflexCrv.ReflexPoints[j].Compliance.ArgCompl1 = (short)Math.Round(value * dx, 0);
                        session.PrivateReflexTests[i].ReflexCrv.ReflexPoints[j].Time1000 = (short)(j * time);
                        session.PrivateReflexTests[i].ReflexCrv.ReflexPoints[j].Compliance.ArgCompl1 = (short)value; // --> private should be decoded as the rest value!!!!
                        vgt += 2;
                    }
                }
            }

            // REflex side 2 *************************************************************
            ComplianceTest ctest2 = typeSide == "L" ? t.LeftCompl : t.RightCompl;
            // The second group runs 5–9 and uses SignalOutput 2. Here canal volume is written
            // whatever the sign of EarVolume, into both the public and the private entries.
            for (int i = 5; i < frequency.Length + 5; i++)
            {
                ReflexTest rt = t.GetReflexTest(i - 5, side - 1, 1);
                if (rt.ReflexResult != -32767)
                {
                    session.Reflextests[i].MeasCond.SignalType = 1;
                    session.Reflextests[i].MeasCond.SignalOutput = 2;                                        //--> SIG_CONTRA <-- 2
                    session.Reflextests[i].MeasCond.Frequency = frequency[i - 5];
                    session.Reflextests[i].MeasCond.ProbeFreq = t.ProbeFreq;
                    session.Reflextests[i].MeasCond.TestType = 1;
                    session.Reflextests[i].MeasCond.Pressure = 0;
                    session.Reflextests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit1 = 2;
                    session.Reflextests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit2 = 2;
                    session.Reflextests[i].MeasCond.SignalLevel = rt.ReflexLevel;
                    session.Reflextests[i].MeasCond.CanalVolume.ComplVal = GetNoahComplexNumber(ctest2.EarVolume);
                    session.Reflextests[i].ReflexResult = rt.ReflexResult;
                }
                session.PrivateReflexTests[i].MeasCond.SignalLevel = rt.ReflexLevel;
                session.PrivateReflexTests[i].MeasCond.SignalType = 1;
                session.PrivateReflexTests[i].MeasCond.SignalOutput = 2;                              //--> SIG_CONTRA <-- 2
                session.PrivateReflexTests[i].MeasCond.Frequency = frequency[i - 5];
                session.PrivateReflexTests[i].MeasCond.ProbeFreq = t.ProbeFreq;
                session.PrivateReflexTests[i].MeasCond.TestType = 1;
                session.PrivateReflexTests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit1 = 2;
                session.PrivateReflexTests[i].MeasCond.CanalVolume.ComplUnit.ArgUnit2 = 2;
                session.PrivateReflexTests[i].MeasCond.CanalVolume.ComplVal = GetNoahComplexNumber(ctest2.EarVolume);
                string hexdata;
                hexdata = rt.ReflexCurve.HexString;     // Acoustic reflex: square-wave plot of changes in compliance against time measured in 0.25 second scan intervals

                double dx = 0.078125;
                session.PrivateReflexTests[i].ReflexResult = rt.ReflexResult;
                short[] compliance = new short[numberOfReflexPoints];
                if (hexdata.Length == numberOfReflexPoints * 2)
                {
                    session.Reflextests[i].ReflexCrv.ComplUnit.ArgUnit1 = 2;
                    session.Reflextests[i].ReflexCrv.ComplUnit.ArgUnit2 = 2;
                    session.PrivateReflexTests[i].ReflexCrv.ComplUnit.ArgUnit1 = 2;
                    session.PrivateReflexTests[i].ReflexCrv.ComplUnit.ArgUnit2 = 2;
                    int vgt = 0;
                    short time = 25;
                    for (int j = 0; j < numberOfReflexPoints; j++)
                    {
                        short value = short.Parse(hexdata.Substring(vgt, 2), System.Globalization.NumberStyles.HexNumber);
                        double db = value * dx;
                        session.Reflextests[i].ReflexCrv.ReflexPoints[j].Time1000 = (short)(j * time);
                        session.Reflextests[i].ReflexCrv.ReflexPoints[j].Compliance.ArgCompl1 = (short)Math.Round(value * dx, 0);
                        session.PrivateReflexTests[i].ReflexCrv.ReflexPoints[j].Time1000 = (short)(j * time);
                        session.PrivateReflexTests[i].ReflexCrv.ReflexPoints[j].Compliance.ArgCompl1 = (short)value; // --> private should be decoded as the rest value!!!!
                        vgt += 2;
                    }
                }
            }

            // only if there is a pressure (which there to test on!)
            if (ctest.Pressure != -32767)
            {
                // The tympanogram is filled only when pressure is not -32767. Otherwise
                // Tymptests[0] stays as the new session created it.
                session.Tymptests[0].MeasCond.DaPaSec = 100;           // BOTH     RateSpeed = 250,
                session.Tymptests[0].MeasCond.RecordMode = 2;
                session.Tymptests[0].MeasCond.Hertz = t.ProbeFreq;
                session.Tymptests[0].DaPa = ctest.Pressure;
                session.Tymptests[0].Gradient.GradiantUnit = 5;
                session.Tymptests[0].Gradient.GradiantVal.ArgCompl1 = ctest.TympWidth;
                session.Tymptests[0].Gradient.GradiantVal.ArgCompl2 = 1;
                session.Tymptests[0].CanalVolume.ComplUnit.ArgUnit1 = 2;
                session.Tymptests[0].CanalVolume.ComplUnit.ArgUnit2 = 2;
                session.Tymptests[0].CanalVolume.ComplVal = GetNoahComplexNumber(ctest.EarVolume);
                session.Tymptests[0].MaxCompl.ComplUnit.ArgUnit1 = 2;
                session.Tymptests[0].MaxCompl.ComplUnit.ArgUnit2 = 2;
                session.Tymptests[0].MaxCompl.ComplVal = GetNoahComplexNumber(ctest.Compliance);

                session.Tymptests[0].ComplCrv.ComplUnit.ArgUnit1 = 2;
                session.Tymptests[0].ComplCrv.ComplUnit.ArgUnit2 = 2;
                // decode the adium y coordinate -> y(cm3)
                string tympcurve = ctest.ComplCurve.HexString;
                // dataint (160)
                short[] dataint = new short[tympcurve.Length / 2];
                int vgt2 = 0;
                // Point i gets DaPa_pressure = round(-300 + 3.125 × i). With 160 points the last
                // one is round(-300 + 496.875) = 197.
                short tryk = -300;
                double dxs = 3.125;
                double dy = 0.015625;
                double rest = -0.5;
                // The point count is half the hex string's length, so an odd last character is
                // ignored.
                for (int i = 0; i < dataint.Length; i++)
                {
                    // Decodes one byte as value × 0.015625 − 0.5 and stores it ×100. For example,
                    // "60" = 96 gives 1.5 − 0.5 = 1.0, so ArgCompl1 is 100, matching the import
                    // encoding exactly.
                    string value = int.Parse(tympcurve.Substring(vgt2, 2), System.Globalization.NumberStyles.HexNumber).ToString();
                    double db = (Convert.ToDouble(value) * dy) + rest;
                    session.Tymptests[0].ComplCrv.ComplPoints[i].DaPa_pressure = (short)Math.Round(tryk + (dxs * i), 0);
                    session.Tymptests[0].ComplCrv.ComplPoints[i].Compliance.ArgCompl1 = (short)Math.Round(db * 100, 0);
                    session.Tymptests[0].ComplCrv.ComplPoints[i].Compliance.ArgCompl2 = 1;
                    vgt2 += 2;
                }
                session.Tymptests[0].ComplCrv.ComplUnit.ArgUnit1 = 2;
                session.Tymptests[0].ComplCrv.ComplUnit.ArgUnit2 = 2;
            }

            return session;
        }

        //https://stackoverflow.com/questions/21945700/convert-image-to-byte-array
        public byte[] ConvertImageToByteArray(System.Drawing.Image image)
        {
            // Copies the image into a new Bitmap and saves that as PNG, so the bytes are PNG
            // whatever the source format was. A null image returns null.
            if (image != null)
            {
                MemoryStream ms = new MemoryStream();
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
            else return null;
            
        }

        public System.Drawing.Image ConvertByteArrayToImage(byte[] imageBytes)
        {
            // Null input returns null. Any other bytes must decode as an image, or the Bitmap
            // constructor throws.
            if (imageBytes != null)
            {
                MemoryStream ms = new MemoryStream(imageBytes);
                System.Drawing.Bitmap bitmap;
                // The using disposes the stream-backed source as soon as the independent copy
                // exists.
                using (System.Drawing.Bitmap source = new System.Drawing.Bitmap(ms))
                {
                    bitmap = new System.Drawing.Bitmap(source);
                }
                // The returned Bitmap is a copy, so it does not depend on the stream closed here.
                ms.Close();
                return bitmap;
            }
            return null;
        }
    }
}
