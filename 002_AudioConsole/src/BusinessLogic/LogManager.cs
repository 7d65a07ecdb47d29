/*
 * Keeps one process-wide log that, once enabled, writes each entry both to an in-memory
 * StringBuilder and to log.txt beside the executable. Callers reach it through GetInstance and
 * must first set LoggingEnabled to true. That opens the file, overwriting any earlier one; until
 * then every append call does nothing. Line entries go through InternalAppendLineToLog, which adds
 * the entry type and the current time, while AppendToLog writes raw text. The session-logging
 * methods walk measurement objects and emit one line per field through that same path, and
 * CloseLog writes a trailer and closes the file.
 */
using AudioConsole.BusinessLogic.Concepts;
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using AudioConsole.BusinessLogic.Noah;
using MeasCond = AudioConsole.BusinessLogic.Concepts.MeasCond;

namespace AudioConsole.BusinessLogic
{
    public class LogManager
    {
        /// <summary>
        /// Created during static initialisation; the private constructor leaves this the only
        /// instance, so all callers share one buffer and one file handle.
        /// </summary>
        private static readonly LogManager _instance = new LogManager();

        private StreamWriter _file;
        private StringBuilder _log = new StringBuilder();
        /// <summary>
        /// Captures the call stack as it stood when the singleton was constructed.
        /// </summary>
        private StackTrace _st = new StackTrace();

        /// <summary>
        /// Computed when the instance is created, so the log always goes to log.txt in the
        /// application's startup folder.
        /// </summary>
        private string _filename = Application.StartupPath + "\\log.txt";
        /// <summary>
        /// Starts false, so _file stays null and every append is skipped until LoggingEnabled is
        /// set.
        /// </summary>
        private bool _loggingEnabled = false;
        private bool _includeBLOBInLog = false;

        private LogManager()
        {
        }

        public void AppendLineToLog(LogType type, String text, Exception err)
        {
            InternalAppendLineToLog(type, text, err);
        }

        public void AppendLineToLog(LogType type, String text)
        {
            InternalAppendLineToLog(type, text, null);
        }

        public void AppendLineToLog(String text)
        {
            InternalAppendLineToLog(LogType.INFORMATION, text, null);
        }

        /// <summary>
        /// Writes text exactly as given, with no type, timestamp or newline, to LogObject and the
        /// file. It goes through LogObject rather than _log, so a buffer assigned via that setter
        /// receives it.
        /// </summary>
        public void AppendToLog(String text)
        {
            if (_loggingEnabled)
            {
                LogObject.Append(text);
                _file.Write(text);
            }
        }

        /// <summary>
        /// Builds one formatted line and writes it to both the buffer and the file. Any LogType not
        /// handled by the switch leaves str empty, so a blank line is written.
        /// </summary>
        private void InternalAppendLineToLog(LogType type, String text, Exception err)
        {
            if (_loggingEnabled)
            {
                String str = "";

                switch (type)
                {
                    case LogType.INFORMATION:
                        // For example, text "Start" gives "INFORMATION;", a tab, "[" plus the
                        // current local time from DateTime.Now.ToString() plus "];", another tab,
                        // then "Start".
                        str = str + type.ToString() + ";\t[" + DateTime.Now.ToString() + "];\t" + text;
                        break;
                    case LogType.WARNING:
                        // WARNING and ERROR entries get two tabs after the type instead of one.
                        str = str + type.ToString() + ";\t\t[" + DateTime.Now.ToString() + "];\t" + text;
                        break;
                    case LogType.ERROR:
                        // A null exception on an ERROR entry is replaced so the "Exception info:"
                        // part still has text to print.
                        if (err == null)
                            err = new Exception("Unspecified exception.");
                        str = str + type.ToString() + ";\t\t[" + DateTime.Now.ToString() + "];\t" + text;
                        // Exception.ToString includes the exception type, message and stack trace,
                        // so one entry can span several physical lines.
                        str = str + ";Exception info:" + ((Exception)err).ToString();
                        break;
                }

                _log.AppendLine(str);
                // An extra blank line follows each ERROR entry in both targets, separating it from
                // what comes next.
                if (type == LogType.ERROR)
                    _log.AppendLine("");

                _file.WriteLine(str);
                if (type == LogType.ERROR)
                    _file.WriteLine("");
            }
        }

        /// <summary>
        /// Appends a dashed separator and two empty lines to both targets, then closes the file. It
        /// does nothing while logging is disabled, and it leaves _loggingEnabled unchanged.
        /// </summary>
        public void CloseLog()
        {
            if (_loggingEnabled)
            {
                _log.AppendLine("-----------------------------------------------------------------");
                _log.AppendLine();
                _log.AppendLine();
                _file.WriteLine("-----------------------------------------------------------------");
                _file.WriteLine();
                _file.WriteLine();

                _file.Close();
            }
        }

        /// <summary>
        /// Logs exactly 3 tympanometry tests and 16 reflex tests by fixed index, so T must supply
        /// at least that many entries in each array. There is no try/catch here, so a null member
        /// throws to the caller. The fields are read even while logging is disabled.
        /// </summary>
        public void LogTympSession(AudioConsole.BusinessLogic.Noah.ImpedanceSession100 T)
        {

            GetInstance.AppendLineToLog("#####   ImpedanceSession100    #####");

            for (int i = 0; i < 3; i++)
            {
                GetInstance.AppendLineToLog("");
                GetInstance.AppendLineToLog("### TympTest " + i + "   ###");
                LogTympTests(T.Tymptests[i]);
                GetInstance.AppendLineToLog("");

            }
            for (int i = 0; i < 16; i++)
            {
                GetInstance.AppendLineToLog("");
                GetInstance.AppendLineToLog("### Reflex " + i + "   ###");
                GetInstance.AppendLineToLog("ReflexResult: " + T.Reflextests[i].ReflexResult);
                LogImpMeasCond(T.Reflextests[i].MeasCond);
                GetInstance.AppendLineToLog("");
            }
        }

        /// <summary>
        /// Writes one line per measurement-condition field; the label strings are fixed text and
        /// are not derived from the property paths they are printed with.
        /// </summary>
        private void LogImpMeasCond(ImpMeasCond MeasCond)
        {
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplUnit.ArgUnit1: " + MeasCond.CanalVolume.ComplUnit.ArgUnit1);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplUnit.ArgUnit2: " + MeasCond.CanalVolume.ComplUnit.ArgUnit2);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.ArgCompl1: " + MeasCond.CanalVolume.ComplVal.ArgCompl1);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.ArgCompl2: " + MeasCond.CanalVolume.ComplVal.ArgCompl2);
            GetInstance.AppendLineToLog("MeasCond.Frequency: " + MeasCond.Frequency);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.Pressure: " + MeasCond.Pressure);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.ProbeFreq: " + MeasCond.ProbeFreq);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.SignalLevel: " + MeasCond.SignalLevel);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.SignalOutput: " + MeasCond.SignalOutput);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.SignalType: " + MeasCond.SignalType);
            GetInstance.AppendLineToLog("MeasCond.CanalVolume.ComplVal.TestType: " + MeasCond.TestType);
        }

        private void LogTympTests(NoahTympObject TTympTest)
        {
            GetInstance.AppendLineToLog("TTympTest.CanalVolume.ComplUnit.ArgUnit1: " + TTympTest.CanalVolume.ComplUnit.ArgUnit1);
            GetInstance.AppendLineToLog("TTympTest.CanalVolume.ComplUnit.ArgUnit2: " + TTympTest.CanalVolume.ComplUnit.ArgUnit2);
            GetInstance.AppendLineToLog("TTympTest.CanalVolume.ComplVal.ArgCompl1: " + TTympTest.CanalVolume.ComplVal.ArgCompl1);
            GetInstance.AppendLineToLog("TTympTest.CanalVolume.ComplVal.ArgCompl2: " + TTympTest.CanalVolume.ComplVal.ArgCompl2);
            GetInstance.AppendLineToLog("TTympTest.DaPa: " + TTympTest.DaPa);
            GetInstance.AppendLineToLog("TTympTest.Gradient.GradiantVal.ArgCompl1: " + TTympTest.Gradient.GradiantVal.ArgCompl1);
            GetInstance.AppendLineToLog("TTympTest.Gradient.GradiantVal.ArgCompl2: " + TTympTest.Gradient.GradiantVal.ArgCompl2);
            GetInstance.AppendLineToLog("TTympTest.Hertz: " + TTympTest.Hertz);
            GetInstance.AppendLineToLog("TTympTest.MaxCompl.ComplUnit.ArgUnit1: " + TTympTest.MaxCompl.ComplUnit.ArgUnit1);
            GetInstance.AppendLineToLog("TTympTest.MaxCompl.ComplUnit.ArgUnit2: " + TTympTest.MaxCompl.ComplUnit.ArgUnit2);
            GetInstance.AppendLineToLog("TTympTest.MaxCompl.ComplVal.ArgUnit1: " + TTympTest.MaxCompl.ComplVal.ArgCompl1);
            GetInstance.AppendLineToLog("TTympTest.MaxCompl.ComplVal.ArgCompl2: " + TTympTest.MaxCompl.ComplVal.ArgCompl2);
            GetInstance.AppendLineToLog("TTympTest.TympResult: " + TTympTest.TympResult);
            // Which LogImpMeasCond overload runs is decided at compile time by the declared type
            // of TTympTest.MeasCond.
            LogImpMeasCond(TTympTest.MeasCond);
        }

        /// <summary>
        /// Overload for TyMeasCond values, writing three fields.
        /// </summary>
        private void LogImpMeasCond(TyMeasCond TyMeasCond)
        {
            GetInstance.AppendLineToLog("TTympTest.TyMeasCond.DaPaSec: " + TyMeasCond.DaPaSec);
            GetInstance.AppendLineToLog("TTympTest.TyMeasCond.Hertz: " + TyMeasCond.Hertz);
            GetInstance.AppendLineToLog("TTympTest.TyMeasCond.RecordMode: " + TyMeasCond.RecordMode);
        }

        /// <summary>
        /// Writes a boxed header with the session ID and date, then the pure-tone, MCL and UCL
        /// audiograms in that order.
        /// </summary>
        public void LogAudioSession(AudioSession a)
        {
            // Any exception stops logging for the rest of the session and is swallowed. Lines
            // already written stay in the log.
            try
            {
                AppendLineToLog("");
                AppendLineToLog("-----------------------------------------------------------");
                AppendLineToLog("[AudioSession ID: " + a.ID + ", Date: " + a.DateAndTime.ToString() + "]");
                AppendLineToLog("-----------------------------------------------------------");
                AppendLineToLog("");

                PureToneAudiogram pta;

                foreach (PureToneAudiogram pt in a.PureToneAudiogramTests)
                {
                    pta = pt;
                    // Tests without data are skipped entirely, including their section header.
                    if (pta.HasData)
                    {
                        AppendLineToLog("[PureTone Audiogram]");
                        LogMeasCond(pta.MeasCond);
                        LogCurve(pta.Curve);
                    }
                }

                foreach (PureToneAudiogram ml in a.MCLAudiogramTests)
                {
                    pta = ml;
                    if (pta.HasData)
                    {
                        AppendLineToLog("[MCL Audiogram]");
                        LogMeasCond(pta.MeasCond);
                        LogCurve(pta.Curve);
                    }
                }

                foreach (PureToneAudiogram ul in a.UCLAudiogramTests)
                {
                    pta = ul;
                    if (pta.HasData)
                    {
                        AppendLineToLog("[UCL Audiogram]");
                        LogMeasCond(pta.MeasCond);
                        LogCurve(pta.Curve);
                    }
                }

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Only points whose Enabled is true are written. For example, a point with Freq1 1000 and
        /// Intensity1 40 produces a line starting "  freq:1000,dB:40,maskfreq:". A dashed line and
        /// an empty line close the curve even when no point is written.
        /// </summary>
        public void LogCurve(List<AudioPoint> curve)
        {
            AppendLineToLog("  [Curve]:");

            foreach (AudioPoint a in curve)
            {
                if (a.Enabled)
                {
                    String s = "  freq:" + a.Freq1 + ",dB:" + a.Intensity1 + ",maskfreq:" + a.Freq2 + ",maskdb:" + a.Intensity2 + ",status:" + a.Status;

                    AppendLineToLog(s);
                }
            }

            AppendLineToLog("  ----------------------------------------------------------------");
            AppendLineToLog("");
        }

        /// <summary>
        /// The first line combines a label with measCond.ToStringLog(); the remaining lines print
        /// the paired channel-1/channel-2 fields one per line, followed by a blank line.
        /// </summary>
        private void LogMeasCond(MeasCond measCond)
        {
            AppendLineToLog("  [MeasCond]:" + measCond.ToStringLog());
            AppendLineToLog("  SignalType1:" + measCond.SignalType1.ToString());
            AppendLineToLog("  SignalType2:" + measCond.SignalType2.ToString());
            AppendLineToLog("  SignalOutput1:" + measCond.SignalOutput1.ToString());
            AppendLineToLog("  SignalOutput2:" + measCond.SignalOutput2.ToString());
            AppendLineToLog("  PresentType1:" + measCond.PresentType1.ToString());
            AppendLineToLog("  PresentType2:" + measCond.PresentType2.ToString());
            AppendLineToLog("  TransType1:" + measCond.TransType1);
            AppendLineToLog("  TransType2:" + measCond.TransType2);
            AppendLineToLog("  TransCalStand1:" + measCond.TransCalStand1);
            AppendLineToLog("  TransCalStand2:" + measCond.TransCalStand2);
            AppendLineToLog("  DbWeighting1:" + measCond.DbWeighting1);
            AppendLineToLog("  DbWeighting2:" + measCond.DbWeighting2);
            AppendLineToLog("  Condition1:" + measCond.Condition1);
            AppendLineToLog("  Condition2:" + measCond.Condition2);
            AppendLineToLog("  SpeechThresType:" + measCond.SpeechThresType);
            AppendLineToLog("  LenTransDescr:" + measCond.LenTransDescr);
            AppendLineToLog("  LenHIDescr:" + measCond.LenHIDescr);
            AppendLineToLog("  LenAUXParmDescr:" + measCond.LenAUXParmDescr);
            AppendLineToLog("  LenWordListName:" + measCond.LenWordListName);
            AppendLineToLog("");
        }

        public StackTrace StackTrace
        {
            get { return _st; }
            set { _st = value; }
        }
        /// <summary>
        /// Exposes the in-memory copy of the log. Assigning a new builder redirects later writes
        /// from AppendToLog to it, but line entries still go to the _log field, which is this same
        /// builder.
        /// </summary>
        public StringBuilder LogObject
        {
            get { return _log; }
            set { _log = value; }
        }
        /// <summary>
        /// The single access point for the shared instance.
        /// </summary>
        public static LogManager GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Turning the flag on is accepted only while logging is enabled. Turning it off is always
        /// accepted. Disabling logging later does not clear it.
        /// </summary>
        public bool IncludeBLOBInLog
        {
            get { return _includeBLOBInLog; }
            set
            {
                if (value && _loggingEnabled)
                    _includeBLOBInLog = value;
                else if (!value)
                    _includeBLOBInLog = value;
            }
        }
        /// <summary>
        /// Enabling opens the file only when _file is still null. Disabling leaves the file open,
        /// and enabling it again reuses the existing writer without truncating.
        /// </summary>
        public bool LoggingEnabled
        {
            get { return _loggingEnabled; }
            set
            {
                _loggingEnabled = value;
                if (value && _file == null)
                {
                    _file = new StreamWriter(_filename, false);
                    // AutoFlush pushes every write to disk at once, so the file is complete up to
                    // the last entry even if the process ends without CloseLog.
                    _file.AutoFlush = true;
                    _log = new StringBuilder();
                    _log.AppendLine("Logging started.");
                    // The buffer gets "Logging started." twice: once raw from the line above, once
                    // as a formatted INFORMATION entry. The file gets only the formatted one.
                    AppendLineToLog("Logging started.");
                }
            }
        }
    }
}
