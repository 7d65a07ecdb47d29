/*
 * Exchanges GDT text files with an external system. The public readers parse the whole input file,
 * line by line, through GdtParser into the shared GdtInputArrayList and then pick out single
 * fields: the receiver IDs 8402 and 8315, the record type 8000, the test date and time, or a full
 * Patient. The two export methods take the receiver ID from that same input file and echo it back.
 * They fill a GDT_obj with header, patient and measurement records, optionally add PDF references,
 * and finish with GdtWriteToFile. ExportAudiogram first stores the session's curves in the
 * instance fields, and the private value builders read only those fields, so the builders give
 * meaningful output only after that assignment.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Quadetor.Common;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Persistence.Gateways.Interface
{
    /// <summary>
    /// Because the curve fields and the parse list live on the instance, each export or read
    /// overwrites what the previous call left there. A value from one call does not survive the
    /// next call on the same instance.
    /// </summary>
    public class GDTInterfaceGateway : Interfaces.IInterfaceGateway
    {

        /// <summary>
        /// Frequency labels in Hz, indexed by curve position. Every builder loops n from 0 to 10
        /// over exactly these eleven entries and reads curve[n], so the curves must hold their
        /// points in this same order. Adding a frequency means changing this array and every loop
        /// bound together.
        /// </summary>
        private string[] IndexToFreq = new string[] { "125", "250", "500", "750", "1000", "1500", "2000", "3000", "4000", "6000", "8000" };
        /// <summary>
        /// Holds one GDTData (field ID and value) per parsed input line. Every reader except
        /// GetTestDateTime clears it before parsing. GetTestDateTime appends to whatever records
        /// the previous reader left.
        /// </summary>
        private ArrayList GdtInputArrayList = new ArrayList();
        /// <summary>
        /// ACLeft, ACRight, BCLeft and BCRight are the unaided HL air and bone curves.
        /// ExportAudiogram sets them, and the *Values and *_BGbau builders read them.
        /// </summary>
        private PureToneAudiogram ACLeft;
        private PureToneAudiogram ACRight;
        private PureToneAudiogram BCLeft;
        private PureToneAudiogram BCRight;
        /// <summary>
        /// SISILeft and SISIRight come from positions 0 and 1 of the session's SISIAudiogramTests
        /// list. The two SISI builders read them.
        /// </summary>
        private SISIAudiogram SISILeft;
        private SISIAudiogram SISIRight;
        /// <summary>
        /// Set from the session in ExportAudiogram and read only by WeberValue.
        /// </summary>
        private WeberAudiogram weber;

        /// <summary>
        /// Writes a GDT result file for a tympanogram, but only when record 8000 of the input file
        /// is 6301 or 6302. For any other value, including "" when the field is missing, nothing is
        /// written or stored. The method returns true on every path that does not throw.
        /// </summary>
        public bool ExportTympanogram(Tympanogram _tympanogram)
        {
            // The "as" cast gives null if the "GDT" entry is not a GDTInterfaceSettings, and the
            // next line then throws a NullReferenceException on settings.InputFilename.
            GDTInterfaceSettings settings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;


            // Each of these two calls clears and reparses the whole input file on its own. Their
            // order does not matter, and the list afterwards holds the records from the second
            // read.
            string GDTaimTypeTyp = this.GetGdtType(settings.InputFilename);
            string GDTaimType = this.GetReceiverGdtId_8402(settings.InputFilename);
            

            // The single | evaluates both comparisons. Neither has side effects, so the result is
            // the same as with ||.
            if (GDTaimTypeTyp == "6301" | GDTaimTypeTyp == "6302")
            {
                // This reads the same settings entry through a direct cast, which throws
                // InvalidCastException instead of giving null if the entry is not a
                // GenericInterfaceSettings. The database insert happens before any file work, so
                // it stays in place even if the PDF or file writing fails later.
                if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"]).StoreDataInLocalDB)
                {
                    PersistenceManager.GetInstance.GetTympanogramDBGateway().CreateTympanogram(_tympanogram);    //enter tympanogram in DB
                }

                // The header records come first, then the patient block, then the request and
                // measurement fields. ExportAudiogram builds the same sequence, so a change to the
                // header should be made in both methods.
                GDT_obj GDT = new GDT_obj();
                GDT.insertData("8000", "6310");
                GDT.insertData("8100", "XXXXX");
                GDT.insertData("8316", "Quadetor");
                GDT.insertData("9206", "3"); //GDT Version 3
                GDT.insertData("9218", "02.10");
                GDT.insertData("0102", "Quadetor A/S");
                GDT.insertData("0103", "Quadetor AudioConsole " + SetupManager.GetInstance.AudioconsoleVersionNumber);
                GDT.insertData("0132", SetupManager.GetInstance.AudioconsoleReleaseDate);

                // The patient fields are copied as-is from the tympanogram's Patient. A null Name
                // or Address throws a NullReferenceException here.
                GDT.insertData("3000", _tympanogram.Patient.ID);
                GDT.insertData("3101", _tympanogram.Patient.Name.LastName);
                GDT.insertData("3102", _tympanogram.Patient.Name.FirstName);
                GDT.insertData("3103", MakeDateFormat(_tympanogram.Patient.BirthDate));
                GDT.insertData("3104", _tympanogram.Patient.Name.Title);
                GDT.insertData("3105", "");
                // The postal code and the city are joined with one space. GetPatient splits 3106
                // at the first space, so the two parts come back separately when the postal code
                // itself contains no space.
                GDT.insertData("3106", _tympanogram.Patient.Address.PostalCode + " " + _tympanogram.Patient.Address.City);
                GDT.insertData("3107", _tympanogram.Patient.Address.Street);
                GDT.insertData("3110", MakePatientSexFormat(_tympanogram.Patient.Sex));

                // The receiver ID read from the input file is echoed in 8402 here and again in
                // 6331 below. If the input file is missing, GetReceiverGdtId_8402 gives its fixed
                // fallback and that value is echoed instead.
                GDT.insertData("8402", GDTaimType);
                GDT.insertData("6200", MakeDateFormat(_tympanogram.DateAndTime));
                GDT.insertData("6201", GetDateAndTimeOfMeasure(_tympanogram.DateAndTime));
                // The note text comes from the session manager's T1 object, not from the
                // _tympanogram argument. A null Notes value would throw on Length.
                string Test = AudioConsole.BusinessLogic.SessionManager.GetInstance.T1.Notes;
                // The text is cut to its first 240 characters before anything else. For example, a
                // 300-character note keeps characters 0 to 239.
                if (Test.Length > 240)
                    Test = Test.Remove(240);
                // Only trailing CR and LF characters are stripped, so line breaks inside the note
                // stay in the 6227 value. ExportAudiogram instead turns each CRLF into a space.
                Test = Test.TrimEnd('\r', '\n');
                GDT.insertData("6227", Test);
                GDT.insertData("6330", "");
                GDT.insertData("6331", GDTaimType);
                GDT.insertData("6332", "Untersucher");
                GDT.insertData("6333", " ");

                // The PDF branch adds reference fields only when the report file really exists on
                // disk afterwards. The GDT file is written whether or not this branch succeeds.
                if (settings.GeneratePDF)
                {
                    // Generate the PDF file
                    var Rep = ReportManager.GetInstance;

                    ///Check that the PDF Filepath exist
                    if (!Directory.Exists(settings.PdfFilepath))
                    {
                        // If the directory still does not exist after the create attempt, the user
                        // is told and execution continues. The outcome of the export is then
                        // judged by the FileInfo check further down.
                        Directory.CreateDirectory(settings.PdfFilepath);
                        if (!Directory.Exists(settings.PdfFilepath))
                        {
                            MessageBox.Show(string.Concat("AudioConsole was not able to create directory: ", settings.PdfFilepath));
                        }

                    }

                    // The parts are joined by plain concatenation, so PdfFilepath must already end
                    // with a directory separator. For example, patient ID 123 measured at 14:07:09
                    // gives PdfFilepath + "123_" + the DDMMYYYY date + "_140709_Tymp.pdf".
                    string newFilename = String.Concat(settings.PdfFilepath, _tympanogram.Patient.ID, "_",
                                                       this.MakeDateFormat(_tympanogram.DateAndTime), "_",
                                                       this.GetDateAndTimeOfMeasure(_tympanogram.DateAndTime),
                                                       "_Tymp.pdf");

                    // ExportFilename must be set before HandleReport runs, because the export
                    // reads it. The report used is whatever item is selected in the main form's
                    // report combo box at the time of the call.
                    Rep.ExportFilename = newFilename;
                    // Any exception from the report export is shown in a message box and
                    // swallowed, so the method goes on to the existence check and still writes the
                    // GDT file.
                    try
                    {
                        Rep.HandleReport(MainForm.GetInstance.ReportCombobox.SelectedItem, ReportAction.Export);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    // Only the file's existence is tested, not when it was written, so a file of
                    // the same name left from an earlier run also passes.
                    FileInfo fi = new FileInfo(Rep.ExportFilename);
                    if (fi.Exists)
                    {
                        // When the PDF exists, a second 6227 record is added after the notes
                        // record, along with the 6302 to 6305 file-reference fields. 6305 holds
                        // the full path.
                        GDT.insertData("6220", "MustertextZeile1-Befund");
                        GDT.insertData("6221", "MustertextZeile2-Fremdbefund");
                        GDT.insertData("6227", "Datenimport vom " + _tympanogram.DateAndTime.ToString());
                        GDT.insertData("6302", "01");
                        GDT.insertData("6303", "pdf");
                        GDT.insertData("6304", "Datei: " + Rep.ExportFilename);
                        GDT.insertData("6305", Rep.ExportFilename);

                    }
                    else
                        MessageBox.Show(String.Concat("Audioconsole was not able to generate: " + newFilename));
                }
                // The file is written after all inserts, whether or not the PDF step succeeded. It
                // contains none of the 6220 to 6305 references when the PDF was missing.
                GDT.GdtWriteToFile();
            }
            // Failures in the PDF step are reported only through message boxes and never change
            // this return value.
            return true;
        }

        /// <summary>
        /// Builds and writes a GDT result file for an audiometry session. Unlike ExportTympanogram,
        /// it does not check input record 8000, so the file is written whenever the method runs to
        /// the end. It returns true unless something throws.
        /// </summary>
        public bool ExportAudiogram(AudioSession AudioSession, bool DoEncryption)
        {
            GDTInterfaceSettings settings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;
            // The "as" cast gives null for a non-GDT settings type, which makes this line throw a
            // NullReferenceException.
            string GDTaimType = this.GetReceiverGdtId_8402(settings.InputFilename);

            // Localize the Audiograms
            this.ACLeft = AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            // The curves are stored in the instance fields before any *Values builder is called,
            // because the builders take no curve parameter and read only these fields.
            this.ACRight = AudioSession.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            this.BCLeft = AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
            this.BCRight = AudioSession.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);
            this.weber = AudioSession.WeberAudiogram;
            // Left and right SISI are taken purely by list position. A list with fewer than two
            // entries throws ArgumentOutOfRangeException.
            this.SISILeft = AudioSession.SISIAudiogramTests[0];
            this.SISIRight = AudioSession.SISIAudiogramTests[1];


            // Any missing unaided curve is created through the session, so the builders always
            // receive a non-null curve here. They still check HasData, so a curve with no recorded
            // points yields "" and its blocks are skipped.
            if (ACLeft==null)
                ACLeft = AudioSession.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            if (ACRight == null)
                ACRight = AudioSession.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            if (BCLeft == null)
                BCLeft = AudioSession.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
            if (BCRight == null)
                BCRight = AudioSession.CreatePureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);
            

            // Generate GDT code for the Audiograms
            // Create a local instance of the gdt_obj.
            GDT_obj GDT = new GDT_obj();
            // The header and patient records below match ExportTympanogram's, apart from the data
            // source, which here is AudioSession.Patient.
            GDT.insertData("8000", "6310");
            GDT.insertData("8100", "XXXXX");
            GDT.insertData("8316", "Quadetor");
            GDT.insertData("9206", "3"); //GDT Version 3
            GDT.insertData("9218", "02.10");
            GDT.insertData("0102", "Quadetor A/S");
            GDT.insertData("0103", "Quadetor AudioConsole " + SetupManager.GetInstance.AudioconsoleVersionNumber);
            
            GDT.insertData("0132", SetupManager.GetInstance.AudioconsoleReleaseDate);
            // A null Patient, Name or Address on the session throws a NullReferenceException in
            // this block.
            GDT.insertData("3000", AudioSession.Patient.ID);
            GDT.insertData("3101", AudioSession.Patient.Name.LastName);
            GDT.insertData("3102", AudioSession.Patient.Name.FirstName);
            GDT.insertData("3103", MakeDateFormat(AudioSession.Patient.BirthDate));
            GDT.insertData("3104", AudioSession.Patient.Name.Title);
            GDT.insertData("3105", "");
            GDT.insertData("3106", AudioSession.Patient.Address.PostalCode + " " + AudioSession.Patient.Address.City);
            GDT.insertData("3107", AudioSession.Patient.Address.Street);
            GDT.insertData("3110", MakePatientSexFormat(AudioSession.Patient.Sex));
            GDT.insertData("8402", GDTaimType);
            GDT.insertData("6200", MakeDateFormat(AudioSession.DateAndTime));
            GDT.insertData("6201", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
            // A null Notes value would throw on Length in the next line.
            string Test = AudioSession.Notes;
            if (Test.Length > 240)
                Test = Test.Remove(240);
            // The text is truncated first and cleaned second. Each CRLF becomes a single space, so
            // the final text can be shorter than 240 characters. Trim then removes any whitespace
            // left at either end, including a lone CR cut off by the truncation. For example,
            // "a\r\nb" becomes "a b".
            Test = Test.Replace("\r\n", " ").Trim();
            GDT.insertData("6227", Test);
            GDT.insertData("6330", "");
            GDT.insertData("6331", GDTaimType);
            GDT.insertData("6332", "Untersucher");
            GDT.insertData("6333", " ");

            // Raw measurement blocks are written only when A1 has data and GenerateRawData is on.
            // Otherwise the file holds just the header, the patient fields, the request fields and
            // any PDF references.
            if (SessionManager.GetInstance.A1.HasData())
            {

                // The Format1RawData, Format2RawData and BGbauRawData options are independent.
                // Enabling several writes several 8410 groups, one after another, for the same
                // curve.
                if (settings.GenerateRawData)
                {
                    ///Right Air
                    if (RightAirValues() != "")
                    {
                        // Each block is gated on the Format1 string being non-empty, even when
                        // only Format2 or BGbau output is wanted. A curve whose only points are
                        // NoResponse therefore produces no Format2 group either, although
                        // GDTRawFormat2 would include those points.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDACR");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Rechts unvertaubt");
                            GDT.insertData("8437", "Hz, db HL");
                            // RightAirValues is computed a second time here. It only reads fields,
                            // so both calls return the same string.
                            GDT.insertData("8438", RightAirValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.Format2RawData) { 
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");
                            // GDTRawFormat2 covers every heard and no-response point of the curve,
                            // masked or not. The masked-air block below emits the same string
                            // again when it is also active.
                            GDT.insertData("8438", GDTRawFormat2(ACRight, "RE", "LL"));
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        // In BGbau mode the block writes an 8410/8411 header, then one
                        // 8410/8411/8420 triple per point from RightAirValues_BGbau, then the date
                        // and time.
                        if (settings.BGbauRawData) {
                            GDT.insertData("8410", "AUDACR");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Rechts unvertaubt");
                            // The per-point triples are written straight into GDT between this
                            // block's header and its 8432/8439 pair.
                            RightAirValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Right Air Masked
                    if (RightMaskedAirValues() != "")
                    {
                        // Masked air values are the heard points that had masking enabled. The
                        // value written is the tone level, not the masking level.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDACMASKEDR");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Rechts vertaubt");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", RightMaskedAirValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.Format2RawData)
                        {
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");
                            // This is the same call as in the unmasked block, so with both blocks
                            // active the file contains two identical Format2 groups for the right
                            // air curve.
                            GDT.insertData("8438", GDTRawFormat2(ACRight, "RE", "LL"));
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDACMASKEDR");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Rechts vertaubt");
                            RightMaskedAirValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Right Mask Air
                    if (RightMask_AirValues() != "")
                    {
                        // The mask blocks report masking levels for every point where masking was
                        // enabled, heard or not. They have no Format2 branch.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDACMASKR");
                            GDT.insertData("8411", " Tonaudiometrie Luftleitung Rechts Vertaubung");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", RightMask_AirValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        // The condition inside RightMask_AirValues_BGbau also requires Heard, so
                        // this mode can write fewer points than the Format1 value string above
                        // lists.
                        if (settings.BGbauRawData) {
                            GDT.insertData("8410", "AUDACMASKR");
                            GDT.insertData("8411", " Tonaudiometrie Luftleitung Rechts Vertaubung");
                            RightMask_AirValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Left Air
                    if (LeftAirValues() != "")
                    {
                        // Air blocks write 8432/8439 inside each format branch. Each enabled
                        // format therefore gets its own date and time pair.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDACL");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Links unvertäubt");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", LeftAirValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.Format2RawData)
                        {
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");
                            GDT.insertData("8438", GDTRawFormat2(ACLeft, "LI", "LL"));
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.BGbauRawData) {
                            // This branch writes the 8437 legend and the Format1 value string,
                            // then the per-point records. It emits no 8410/8411 group header of
                            // its own.
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", LeftAirValues());
                            LeftAirValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Left Air Masked
                    if (LeftMaskedAirValues() != "")
                    {
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDACMASKEDL");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Links vertaubt");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", LeftMaskedAirValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        // Same whole-curve Format2 output as the unmasked left air block.
                        if (settings.Format2RawData)
                        {
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");
                            GDT.insertData("8438", GDTRawFormat2(ACLeft, "LI", "LL"));
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.BGbauRawData) {
                            GDT.insertData("8410", "AUDACMASKEDL");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Links vertaubt");
                            LeftMaskedAirValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Left Mask Air
                    if (LeftMask_AirValues() != "")
                    {
                        // Left masking levels are gated on LeftMask_AirValues, which includes
                        // points whose status is not Heard.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDACMASKL");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Links Vertaubung");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", LeftMask_AirValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDACMASKL");
                            GDT.insertData("8411", "Tonaudiometrie Luftleitung Links Vertaubung");
                            LeftMask_AirValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Left Bone
                    if (LeftBoneValues() != "")
                    {
                        // Bone blocks write 8432/8439 only once, after all format branches. If
                        // none of the three formats is enabled, that date and time pair is all the
                        // block writes.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDBCL");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Links unvertaubt");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", LeftBoneValues());
                        }
                        if (settings.Format2RawData)
                        {
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");
                            // "KL" marks bone in the Format2 tuple, where the air blocks pass
                            // "LL".
                            GDT.insertData("8438", this.GDTRawFormat2(this.BCLeft, "LI", "KL"));
                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDBCL");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Links unvertaubt");
                            LeftBoneValues_BGbau(GDT);
                        }
                        // This pair belongs to the whole bone block and follows whichever format
                        // groups were emitted above it.
                        GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                        GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                    }


                    ///Left Masked Bone
                    if (LeftMaskedBoneValues() != "")
                    {
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKEDL");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Links Mastoid vertaubt");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", LeftMaskedBoneValues());
                        }
                        if (settings.Format2RawData)
                        {
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");

                            // Same whole-curve output as the unmasked left bone block.
                            GDT.insertData("8438", GDTRawFormat2(BCLeft, "LI", "KL"));


                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKEDL");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Links Mastoid vertaubt");
                            LeftMaskedBoneValues_BGbau(GDT);
                        }
                        GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                        GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                    }

                    ///Left Mask Bone
                    if (LeftMask_BoneValues() != "")
                    {
                        // Like the air mask blocks, this one writes its own date and time inside
                        // each branch.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKL");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Links Vertaubung");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", LeftMask_BoneValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKL");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Links Vertaubung");
                            LeftMask_BoneValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Right Bone
                    if (RightBoneValues() != "")
                    {
                        // Mirrors the left bone block for BCRight with ear code "RE".
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDBCR");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Rechts unvertaubt");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", RightBoneValues());
                        }

                        if (settings.Format2RawData)
                        {
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");

                            GDT.insertData("8438", GDTRawFormat2(BCRight, "RE", "KL"));
                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDBCR");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Rechts unvertaubt");
                            RightBoneValues_BGbau(GDT);
                        }
                        GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                        GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                    }


                    ///Right Masked
                    if (RightMaskedBoneValues() != "")
                    {
                        // Masked right bone is gated on heard, masked points of BCRight. Its
                        // Format2 output repeats the unmasked right bone block.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKEDR");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Rechts Mastoid vertaubt");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", RightMaskedBoneValues());
                        }
                        if (settings.Format2RawData)
                        {
                            GDT.insertData("8410", "Quadetor");
                            GDT.insertData("8411", "Tonmessung");
                            GDT.insertData("8437", "Seite,Wandler,Signal,Hz,dB,MaskdB");

                            GDT.insertData("8438", GDTRawFormat2(BCRight, "RE", "KL"));


                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKEDR");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Rechts Mastoid vertaubt");
                            RightMaskedBoneValues_BGbau(GDT);
                        }
                        GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                        GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));

                    }

                    ///Right Mask
                    if (RightMask_BoneValues() != "")
                    {
                        // Right bone masking levels come from every masked point, whatever its
                        // status.
                        if (settings.Format1RawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKR");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Rechts Vertaubung");
                            GDT.insertData("8437", "Hz, db HL, [Unsicher|Minimum|Maximum]");
                            GDT.insertData("8438", RightMask_BoneValues());
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                        if (settings.BGbauRawData)
                        {
                            GDT.insertData("8410", "AUDBCMASKR");
                            GDT.insertData("8411", "Tonaudiometrie Knochenleitung Rechts Vertaubung");
                            RightMask_BoneValues_BGbau(GDT);
                            GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                            GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                        }
                    }


                    ///Sisi 1dB Left
                    if (LeftSisi1Values(AudioSession) != "")
                    {
                        // The SISI and Weber blocks ignore the three format options and depend
                        // only on GenerateRawData and A1 having data. Each SISI tuple carries
                        // frequency, level and percent.
                        GDT.insertData("8410", "AUDSISI1L");
                        GDT.insertData("8411", "Tonaudiometrie SISI 1dB Links");
                        GDT.insertData("8437", "Hz, db HL, %");
                        GDT.insertData("8438", LeftSisi1Values(AudioSession));
                        GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                        GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                    }

                    ///Sisi 1dB Right
                    if (RightSisi1Values(AudioSession) != "")
                    {
                        // The builder runs twice, once for the gate and once for the value. It
                        // only reads SISIRight, so both calls agree.
                        GDT.insertData("8410", "AUDSISI1R");
                        GDT.insertData("8411", "Tonaudiometrie SISI 1dB Rechts");
                        GDT.insertData("8437", "Hz, db HL, %");
                        GDT.insertData("8438", RightSisi1Values(AudioSession));
                        GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                        GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                    }

                    //Weber
                    if (WeberValue(AudioSession) != "")
                    {
                        // Weber puts a single letter in 8420 and a fixed legend in 8421 instead of
                        // a tuple list in 8438.
                        GDT.insertData("8410", "AUDWEBER");
                        GDT.insertData("8411", "Weber Test");
                        GDT.insertData("8421", "Rechts|Mitte|Links");
                        GDT.insertData("8420", WeberValue(AudioSession));
                        GDT.insertData("8432", MakeDateFormat(AudioSession.DateAndTime));
                        GDT.insertData("8439", GetDateAndTimeOfMeasure(AudioSession.DateAndTime));
                    }
                }
            }
            // The right panel's Larm control is read directly from the main form. A non-empty
            // PDFpathToExport there makes this export reference that file.
            Larm1 LarmC = MainForm.GetInstance.RightControl.LarmControl;
            // The same "GDT" settings entry is cast again, here to GenericInterfaceSettings. A
            // non-matching type gives null and throws on the next line.
            GenericInterfaceSettings GenericSettings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GenericInterfaceSettings;
            // The report metadata fields 6220 to 6303 are written once when either PDF source
            // applies, no matter how many file references follow.
            if (LarmC.PDFpathToExport != "" || GenericSettings.GeneratePDF)
            {
                //Enter metadata for file with report
                GDT.insertData("6220", "MustertextZeile1-Befund");
                GDT.insertData("6221", "MustertextZeile2-Fremdbefund");
                GDT.insertData("6227", "Datenimport vom " + AudioSession.DateAndTime.ToString());
                // 6302 is always "01" here, even when several 6304/6305 file pairs are written
                // below.
                GDT.insertData("6302", "01");
                GDT.insertData("6303", "pdf");
            }
            if (LarmC.PDFpathToExport != "")
            {
                GDT.insertData("6304", "Datei: " + LarmC.PDFpathToExport);
                GDT.insertData("6305", LarmC.PDFpathToExport);
            }
            if (GenericSettings.GeneratePDF)
            {
                string PdfFilepath = GenericSettings.PdfFilepath;
                // Each configured report name adds one 6304/6305 pair, so the file can contain
                // several pairs in a row. An empty list adds none.
                foreach (string str in GenericSettings.AudReportsToAutoGenerate)
                {
                    // The first three characters of each report name are dropped, and a name
                    // shorter than three characters throws ArgumentOutOfRangeException. For
                    // example, "abcTone" gives PdfFilepath + ID + "_" + date + "_" + time +
                    // "_Audiogram_Tone.pdf". The ID comes from SessionManager's CurrentPatient,
                    // not from AudioSession.Patient.
                    string newFilename = PdfFilepath + SessionManager.GetInstance.CurrentPatient.ID + "_" +
                                          MakeDateFormat(AudioSession.DateAndTime) + "_" +
                                          GetDateAndTimeOfMeasure(AudioSession.DateAndTime) + "_Audiogram_" +
                                          str.Substring(3) + ".pdf";
                    GDT.insertData("6304", "Datei: " + newFilename);
                    GDT.insertData("6305", newFilename);
                }
            }
            // Everything inserted above goes out in insertion order, so the record order in the
            // file is the order of the insertData calls.
            GDT.GdtWriteToFile(); //Write file. The data that has been gathered is dumped into a file

            return true;
        }

        /// <summary>
        /// Builds the Format1 string of unmasked heard left air points as "(freq,dB)" tuples joined
        /// by commas. For example, heard unmasked points at index 4 with 20 dB and index 6 with 35
        /// dB give "(1000,20),(2000,35)". A null or empty curve gives "", and the caller reads that
        /// as "skip this block".
        /// </summary>
        private string LeftAirValues()
        {
            string outputString = "";

            if (ACLeft != null && ACLeft.HasData) //If the leftAir array has points written to it. these points are for unmasked tones
            {
                for (int n = 0; n <= 10; n++) //10 is the number of freqs in audiogram
                {
                    //if it is a unmasked tone and the patient heard the tone
                    if (ACLeft[n].Status == AudioPointStatus.Heard && ACLeft[n].MaskingEnabled == false)
                    {
                        // Every piece ends with a comma, and the trimming below removes only the
                        // final one.
                        outputString += "(" + IndexToFreq[n] + "," + ACLeft[n].dBLevel.ToString() + "),";

                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    // Any non-empty result ends with a comma here, because each appended tuple
                    // does. The check therefore always trims exactly one character.
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }


        /// <summary>
        /// Uses the same filter as LeftAirValues, so it writes one 8410/8411/8420 triple for each
        /// tuple that the Format1 string lists.
        /// </summary>
        private void LeftAirValues_BGbau(GDT_obj _gdt)
        {

            if (ACLeft != null && ACLeft.HasData) //If the leftAir array has points written to it. these points are for unmasked tones
            {
                for (int n = 0; n <= 10; n++) //10 is the number of freqs in audiogram
                {
                    //if it is a unmasked tone and the patient heard the tone
                    if (ACLeft[n].Status == AudioPointStatus.Heard && ACLeft[n].MaskingEnabled == false)
                    {
                        // The 8410 code joins the block code and the frequency label, for example
                        // "AUDACL1000" for index 4. 8420 carries the tone level as text.
                        _gdt.insertData("8410", "AUDACL" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (ACLeft[n].dBLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Builds the Format2 string for a whole curve. Each heard or no-response point becomes
        /// "(ear,type,T|N,freq,dB,mask)", masked or not. For example, a heard unmasked 1000 Hz
        /// point at 10 dB with Ear "RE" and type "LL" gives "(RE,LL,T,1000,10,-20)". Points with
        /// any other status are left out, and a null or empty curve gives "".
        /// </summary>
        private String GDTRawFormat2(PureToneAudiogram _AudioGram, String Ear, String TypeAirBone)
        {
            string outputString = "";

            if (_AudioGram != null && _AudioGram.HasData) //If the audiogram has points written to it
            {
                for (int n = 0; n <= 10; n++) //10 is the number of freqs in audiogram
                {
                    //if the patient heard the tone or gave no response
                    if (_AudioGram[n].Status == AudioPointStatus.Heard || _AudioGram[n].Status == AudioPointStatus.NoResponse)
                    {
                        //RE,LL,T,,1000,10,-20;
                        outputString += "(" + Ear + "," + TypeAirBone + ",";
                        // The enclosing condition admits only Heard or NoResponse, so exactly one
                        // of these two letters is appended.
                        if (_AudioGram[n].Status == AudioPointStatus.Heard)
                            outputString += "T,";
                        if (_AudioGram[n].Status == AudioPointStatus.NoResponse)
                            outputString += "N,";
                        outputString += IndexToFreq[n] + ",";
                        outputString += _AudioGram[n].dBLevel.ToString() + ",";
                        // A masked point puts its MaskingLevel in the last slot. An unmasked point
                        // gets the literal -20.
                        if (_AudioGram[n].MaskingEnabled == true)
                            outputString += _AudioGram[n].MaskingLevel.ToString();
                        else
                            outputString += "-20";

                        // Tuples end in "),", and the final comma is cut off below.
                        outputString += "),";

                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Right-ear twin of LeftAirValues, reading ACRight. Unmasked heard points only.
        /// </summary>
        private string RightAirValues()
        {
            string outputString = "";

            if (ACRight != null && ACRight.HasData) ////If the rightAir array has points written to it. these points are for unmasked tones
            {
                for (int n = 0; n <= 10; n++)////10 is the number of freqs in audiogram
                {
                    //if it is a unmasked tone and the patient heard the tone
                    if (ACRight[n].Status == AudioPointStatus.Heard && ACRight[n].MaskingEnabled == false)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + ACRight[n].dBLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Right-ear twin of LeftAirValues_BGbau, with codes such as "AUDACR1000".
        /// </summary>
        private void RightAirValues_BGbau(GDT_obj _gdt)
        {
            if (ACRight != null && ACRight.HasData) ////If the rightAir array has points written to it. these points are for unmasked tones
            {
                for (int n = 0; n <= 10; n++)////10 is the number of freqs in audiogram
                {
                    //if it is a unmasked tone and the patient heard the tone
                    if (ACRight[n].Status == AudioPointStatus.Heard && ACRight[n].MaskingEnabled == false)
                    {
                        _gdt.insertData("8410", "AUDACR" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (ACRight[n].dBLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Heard points of ACLeft that had masking on, given as tone level tuples. Unmasked or
        /// unheard points are skipped.
        /// </summary>
        private string LeftMaskedAirValues()
        {
            string outputString = "";
            if (ACLeft != null && ACLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)  //10 is the number of freqs in audiogram
                {
                    //if it is a masked tone and the patient heard the tone
                    if (ACLeft[n].Status == AudioPointStatus.Heard && ACLeft[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + ACLeft[n].dBLevel.ToString() + "),";
                    }
                }
                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Writes one triple per tuple of LeftMaskedAirValues, with block code "AUDACMASKEDL" plus
        /// the frequency.
        /// </summary>
        private void LeftMaskedAirValues_BGbau(GDT_obj _gdt)
        {
            if (ACLeft != null && ACLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)  //10 is the number of freqs in audiogram
                {
                    //if it is a masked tone and the patient heard the tone
                    if (ACLeft[n].Status == AudioPointStatus.Heard && ACLeft[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDACMASKEDL" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (ACLeft[n].dBLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Masked bone values for the left ear, with the same heard-and-masked filter as the air
        /// version but read from BCLeft.
        /// </summary>
        private string LeftMaskedBoneValues()
        {
            string outputString = "";
            if (BCLeft != null && BCLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCLeft[n].Status == AudioPointStatus.Heard && BCLeft[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + BCLeft[n].dBLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Per-point BGbau triples matching LeftMaskedBoneValues one for one.
        /// </summary>
        private void LeftMaskedBoneValues_BGbau(GDT_obj _gdt)
        {
            if (BCLeft != null && BCLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCLeft[n].Status == AudioPointStatus.Heard && BCLeft[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDBCMASKEDL" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (BCLeft[n].dBLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Lists the masking level, not the tone level, for every BCLeft point with masking
        /// enabled. Status is not checked, so unheard and no-response points are included.
        /// </summary>
        private string LeftMask_BoneValues()
        {
            string outputString = "";
            if (BCLeft != null && BCLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    // Masking alone decides inclusion here. A point can appear in this string and
                    // be absent from every other bone string.
                    if (BCLeft[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + BCLeft[n].MaskingLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }

            return outputString;
        }

        /// <summary>
        /// One triple per masked point, with 8420 holding the masking level.
        /// </summary>
        private void LeftMask_BoneValues_BGbau(GDT_obj _gdt)
        {
            if (BCLeft != null && BCLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCLeft[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDBCMASKL" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (BCLeft[n].MaskingLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Right-ear masked bone: heard points of BCRight with masking enabled, given as tone
        /// levels.
        /// </summary>
        private string RightMaskedBoneValues()
        {
            string outputString = "";
            if (BCRight != null && BCRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCRight[n].Status == AudioPointStatus.Heard && BCRight[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + BCRight[n].dBLevel.ToString() + "),";
                    }
                }
                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }

            return outputString;
        }

        /// <summary>
        /// Matches RightMaskedBoneValues point for point, with code "AUDBCMASKEDR" plus the
        /// frequency.
        /// </summary>
        private void RightMaskedBoneValues_BGbau(GDT_obj _gdt)
        {
            if (BCRight != null && BCRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCRight[n].Status == AudioPointStatus.Heard && BCRight[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDBCMASKEDR" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (BCRight[n].dBLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Masking levels of every masked BCRight point, whatever its status.
        /// </summary>
        private string RightMask_BoneValues()
        {
            string outputString = "";
            if (BCRight != null && BCRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCRight[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + BCRight[n].MaskingLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }

            return outputString;
        }

        /// <summary>
        /// One triple per masked BCRight point, carrying the masking level.
        /// </summary>
        private void RightMask_BoneValues_BGbau(GDT_obj _gdt)
        {
            if (BCRight != null && BCRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCRight[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDBCMASKR" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (BCRight[n].MaskingLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Masking levels of every masked ACLeft point, whatever its status.
        /// </summary>
        private string LeftMask_AirValues()
        {
            string outputString = "";
            if (ACLeft != null && ACLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (ACLeft[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + ACLeft[n].MaskingLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }

            return outputString;
        }

        /// <summary>
        /// Same filter as LeftMask_AirValues, so the triples match its tuples one for one.
        /// </summary>
        private void LeftMask_AirValues_BGbau(GDT_obj _gdt)
        {
            if (ACLeft != null && ACLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (ACLeft[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDACMASKL" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (ACLeft[n].MaskingLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Heard, masked ACRight points, given as tone levels.
        /// </summary>
        private string RightMaskedAirValues()
        {
            string outputString = "";
            if (ACRight != null && ACRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (ACRight[n].Status == AudioPointStatus.Heard && ACRight[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + ACRight[n].dBLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Matches RightMaskedAirValues point for point.
        /// </summary>
        private void RightMaskedAirValues_BGbau(GDT_obj _gdt)
        {
            if (ACRight != null && ACRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (ACRight[n].Status == AudioPointStatus.Heard && ACRight[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDACMASKEDR" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (ACRight[n].dBLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Masking levels of every masked ACRight point, whatever its status.
        /// </summary>
        private string RightMask_AirValues()
        {
            string outputString = "";
            if (ACRight != null && ACRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (ACRight[n].MaskingEnabled == true)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + ACRight[n].MaskingLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }

            return outputString;
        }

        /// <summary>
        /// Writes masking levels for ACRight points that are both masked and heard.
        /// </summary>
        private void RightMask_AirValues_BGbau(GDT_obj _gdt)
        {
            if (ACRight != null && ACRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    // With the Heard requirement here, a masked but unheard point is listed by
                    // RightMask_AirValues yet gets no triple from this method.
                    if (ACRight[n].Status == AudioPointStatus.Heard && ACRight[n].MaskingEnabled == true)
                    {
                        _gdt.insertData("8410", "AUDACMASKR" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (ACRight[n].MaskingLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Unmasked heard points of BCLeft, given as "(freq,dB)" tuples.
        /// </summary>
        private string LeftBoneValues()
        {
            string outputString = "";

            if (BCLeft != null && BCLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCLeft[n].Status == AudioPointStatus.Heard && BCLeft[n].MaskingEnabled == false)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + BCLeft[n].dBLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Per-point triples for LeftBoneValues, with code "AUDBCL" plus the frequency.
        /// </summary>
        private void LeftBoneValues_BGbau(GDT_obj _gdt)
        {
            if (BCLeft != null && BCLeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCLeft[n].Status == AudioPointStatus.Heard && BCLeft[n].MaskingEnabled == false)
                    {
                        _gdt.insertData("8410", "AUDBCL" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (BCLeft[n].dBLevel).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Unmasked heard points of BCRight, given as "(freq,dB)" tuples.
        /// </summary>
        private string RightBoneValues()
        {
            string outputString = "";

            if (BCRight != null && BCRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCRight[n].Status == AudioPointStatus.Heard && BCRight[n].MaskingEnabled == false)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + BCRight[n].dBLevel.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Per-point triples for RightBoneValues, with code "AUDBCR" plus the frequency.
        /// </summary>
        private void RightBoneValues_BGbau(GDT_obj _gdt)
        {
            if (BCRight != null && BCRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (BCRight[n].Status == AudioPointStatus.Heard && BCRight[n].MaskingEnabled == false)
                    {
                        _gdt.insertData("8410", "AUDBCR" + IndexToFreq[n]);
                        _gdt.insertData("8411", "Hörverminderung bei " + IndexToFreq[n] + " HZ:");
                        _gdt.insertData("8420", (BCRight[n].dBLevel).ToString());
                    }
                }
            }
        }


        /// <summary>
        /// Builds "(freq,dB,percent)" tuples from the SISILeft field for every point marked
        /// Enabled. The field must already be set by ExportAudiogram.
        /// </summary>
        private string LeftSisi1Values(AudioSession AudioSession)
        {
            string outputString = "";

            if (SISILeft != null && SISILeft.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    // Inclusion depends only on Enabled. AudioPointStatus is not consulted for
                    // SISI points.
                    if (SISILeft[n].Enabled)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + SISILeft[n].dBLevel.ToString() + "," + SISILeft[n].SISIPercent.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Right-ear twin of LeftSisi1Values, reading SISIRight.
        /// </summary>
        private string RightSisi1Values(AudioSession AudioSession)
        {
            string outputString = "";

            if (SISIRight != null && SISIRight.HasData)
            {
                for (int n = 0; n <= 10; n++)
                {
                    if (SISIRight[n].Enabled)
                    {
                        outputString += "(" + IndexToFreq[n] + "," + SISIRight[n].dBLevel.ToString() + "," + SISIRight[n].SISIPercent.ToString() + "),";
                    }
                }

                //remove the last comma at the end
                if (outputString != "")
                {
                    if (outputString.Substring(outputString.Length - 1, 1) == ",")
                        outputString = outputString.Substring(0, outputString.Length - 1);
                }
            }
            return outputString;
        }

        /// <summary>
        /// Gives a one-letter Weber result, or "" when there is no Weber data, when the point is
        /// not heard, or when Side has a value other than 0, 1 or 2.
        /// </summary>
        private string WeberValue(AudioSession audioSession)
        {
            string outputString = "";

            if (weber != null && weber.HasData)
            {
                // Only position 2 of the Weber curve is considered. Every other point is ignored.
                if (weber.WeberCurve[2].Status == AudioPointStatus.Heard)
                    switch (weber.WeberCurve[2].Side)
                    {
                        // Side 0 maps to "M", 1 to "L" and 2 to "R".
                        case 0:
                            outputString = "M";
                            break;
                        case 1:
                            outputString = "L";
                            break;
                        case 2:
                            outputString = "R";
                            break;
                    }
            }
            return outputString;
        }

        /// <summary>
        /// Encodes sex for field 3110. "M" or "m" gives "1", and every other value, including ""
        /// and null, gives "2". GetPatient maps "1" back to "M" and anything else to "F".
        /// </summary>
        private String MakePatientSexFormat(string sex)
        {
            string sexFormat = "";
            // The single | evaluates both comparisons. Neither has side effects, so the result
            // matches ||.
            if (sex == "M" | sex == "m")
            {
                sexFormat = "1";
            }
            else
                sexFormat = "2";
            return sexFormat;
        }

        /// <summary>
        /// Formats a date as DDMMYYYY with zero-padded day and month. For example, day 4 and month
        /// 7 give "0407" followed by the four-digit year. GetTestDateTime and GetPatient parse this
        /// layout back by position.
        /// </summary>
        private String MakeDateFormat(DateTime indate)
        {
            string tempDate;               //result between start and now.
            string day = indate.Day.ToString();        //Making a day string
            if (day.Length == 1) day = "0" + day;           //If the day is only 1 char eq. 4, then we add a 0 in front of the day 04
            string month = indate.Month.ToString();      //Making a month string
            if (month.Length == 1) month = "0" + month;     //If the month is only 1 char eq. 7, then we add a 0 in front of the month 07

            string year = indate.Year.ToString();         //Making a year string
            tempDate = day + month + year;       //Combining the three strings
            return tempDate;                //Returning the new time stamp to the caller.
        }

        /// <summary>
        /// Formats the time as HHMMSS on a 24-hour clock. For example, 9:05:03 gives "090503",
        /// which GetTestDateTime reads back from positions 0, 2 and 4.
        /// </summary>
        private string GetDateAndTimeOfMeasure(DateTime datetime)
        {
            StringBuilder TimeString = new StringBuilder();
            TimeString.Append((datetime.Hour < 10) ? "0" + datetime.Hour.ToString() : datetime.Hour.ToString());
            TimeString.Append((datetime.Minute < 10) ? "0" + datetime.Minute.ToString() : datetime.Minute.ToString());
            TimeString.Append((datetime.Second < 10) ? "0" + datetime.Second.ToString() : datetime.Second.ToString());
            return TimeString.ToString();
        }

        /// <summary>
        /// Formats a date as YYYYMMDD, the reverse field order of MakeDateFormat.
        /// </summary>
        private string GetDateString(DateTime date)
        {
            StringBuilder DateString = new StringBuilder();
            DateString.Append(date.Year.ToString());
            DateString.Append((date.Month < 10) ? "0" + date.Month.ToString() : date.Month.ToString());
            DateString.Append((date.Day < 10) ? "0" + date.Day.ToString() : date.Day.ToString());
            return DateString.ToString();
        }

        /// <summary>
        /// Adds the patient to the local database only if no record with the same ID exists, so
        /// calling it twice for one patient inserts once.
        /// </summary>
        public void CreatePatientInLocalDatabase(Patient _patient)
        {
            Interfaces.IPatientDBGateway gateway = PersistenceManager.GetInstance.GetPatientDBGateway();

            // The existence check and the insert are two separate calls, and the existing record
            // is never updated with the new patient's data.
            if (gateway.PatientExists(_patient.ID) == false)
            {
                gateway.CreatePatient(_patient);
            }
        }

        /// <summary>
        /// Returns the first 8315 value of the input file, upper-cased, or "" when the field is
        /// missing. Unlike GetReceiverGdtId_8402, a missing file is not handled here, and the
        /// StreamReader constructor throws FileNotFoundException.
        /// </summary>
        public string GetReceiverGdtId_8315(string filename)
        {

            //Clear the input-reading gdt-container
            GdtInputArrayList.Clear();

            // Encoding.Default, whose meaning depends on the runtime and the system settings,
            // decodes the file. Every reader in this class uses the same choice.
            using (StreamReader SR_Input = new StreamReader(filename, System.Text.Encoding.Default))
            {
                string inString;
                while ((inString = SR_Input.ReadLine()) != null)
                {
                    GdtParser(inString);
                }
            }
            string receiver = "";
            // The loop stops at the first match, so a later duplicate 8315 record is ignored.
            foreach (GDTData x in GdtInputArrayList)
            {
                if (x.GdtId == "8315")
                {
                    receiver = x.GdtValue.ToUpperInvariant();
                    break;
                }
            }
            return receiver;
        }

        /// <summary>
        /// True if either receiver field contains "TYMP" or "AUDI00". Both fields are upper-cased
        /// by their readers, so lower-case text in the file also matches.
        /// </summary>
        public bool IsReceiverTymp(string filename) {
            string str = this.GetReceiverGdtId_8402(filename);
            // 8402 is tried first, and 8315 is read only when 8402 does not match. Each read
            // reparses the whole file.
            if (str.Contains("TYMP") || str.Contains("AUDI00"))
                return true;
            // If the file is missing, the 8402 fallback does not match either text, so this read
            // runs and throws FileNotFoundException.
            string gdtId8315 = this.GetReceiverGdtId_8315(filename);
            return gdtId8315.Contains("TYMP") || gdtId8315.Contains("AUDI00");
        }

        /// <summary>
        /// Returns the first 8402 value, upper-cased, or "" when the field is missing.
        /// </summary>
        public string GetReceiverGdtId_8402(string filename)
        {

            string receiver = "";

            //Clear the input-reading gdt-container
            GdtInputArrayList.Clear();

            // A missing input file gives the fixed value "AUDI01" instead of throwing. The export
            // methods then write that value into 8402 and 6331.
            if (System.IO.File.Exists(filename) == false)
                return "AUDI01";

            using (StreamReader SR_Input = new StreamReader(filename,System.Text.Encoding.Default))
            {

                string inString;

                while ((inString = SR_Input.ReadLine()) != null)
                {
                    GdtParser(inString);
                }
            }

            // Only the first 8402 record counts.
            foreach (GDTData x in GdtInputArrayList)
            {
                if (x.GdtId == "8402")
                {
                    receiver = x.GdtValue.ToUpperInvariant();
                    break;
                }
            }
            return receiver;


        }

        /// <summary>
        /// Returns the raw first 8000 value, without case change, or "" when the field is missing.
        /// ExportTympanogram compares it with 6301 and 6302. A missing file throws
        /// FileNotFoundException.
        /// </summary>
        public string GetGdtType(string filename)
        {
            string gdtType = "";

            //Clear the input-reading gdt-container
            GdtInputArrayList.Clear();

            using (StreamReader SR_Input = new StreamReader(filename, System.Text.Encoding.Default))
            {

                string inString;


                while ((inString = SR_Input.ReadLine()) != null)
                {
                    GdtParser(inString);
                }
            }

            foreach (GDTData x in GdtInputArrayList)
            {
                if (x.GdtId == "8000")
                {
                    // The value is compared by exact string, so surrounding spaces make the
                    // comparison in ExportTympanogram fail.
                    gdtType = x.GdtValue;
                    break;
                }
            }

            //Final value assignment
            return gdtType;
        }

        /// <summary>
        /// Reads the test date from 6200 (DDMMYYYY) and the time from 6201 (HHMMSS) by fixed
        /// positions. Any exception, such as a missing file, a short value or non-digit text, is
        /// logged and swallowed. The fields set before the failure are kept.
        /// </summary>
        public GDTDateTime GetTestDateTime(string filename)
        {

            GDTDateTime gDTDateTime = new GDTDateTime();

            // The list is not cleared here, so new records are appended to those from the previous
            // read.
            try
            {
                using (StreamReader SR_Input = new StreamReader(filename, System.Text.Encoding.Default))
                {

                    string inString;


                    while ((inString = SR_Input.ReadLine()) != null)
                    {
                        GdtParser(inString);
                    }
                }


                // The loop does not break, so when 6200 or 6201 occurs more than once, the last
                // occurrence in the list wins. With the list not cleared, that is one from this
                // file.
                foreach (GDTData x in GdtInputArrayList)
                {
                    if (x.GdtId == "6200")
                    {
                        // A 6200 value shorter than eight characters throws
                        // ArgumentOutOfRangeException, and Convert.ToInt32 throws FormatException
                        // on non-digits. Both are caught below.
                        gDTDateTime.day = Convert.ToInt32(x.GdtValue.Substring(0, 2));
                        gDTDateTime.month = Convert.ToInt32(x.GdtValue.Substring(2, 2));
                        gDTDateTime.year = Convert.ToInt32(x.GdtValue.Substring(4, 4));
                    }

                    // The time is split at positions 0, 2 and 4, matching the layout that
                    // GetDateAndTimeOfMeasure writes.
                    if (x.GdtId == "6201")
                    {
                        gDTDateTime.hour = Convert.ToInt32(x.GdtValue.Substring(0, 2));
                        gDTDateTime.minute = Convert.ToInt32(x.GdtValue.Substring(2, 2));
                        gDTDateTime.second = Convert.ToInt32(x.GdtValue.Substring(4, 2));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error is only logged, and the caller receives the partly filled object.
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "", ex);
            }

            return gDTDateTime;
        }

        /// <summary>
        /// Builds a Patient from the input file in two passes. The first pass finds 3000 and
        /// creates the patient with that ID. The second pass fills the name, birth date, address
        /// and sex. The result is null when the file has no 3000, or when the read fails before
        /// 3000 is found.
        /// </summary>
        public Patient GetPatient(string filename)
        {


            //Clear the inputReading-gdt-container
            GdtInputArrayList.Clear();

            // It stays null unless a 3000 record is found, and callers must handle null.
            Patient patient = null;
            // An exception after the patient has been created leaves it partly filled, and that
            // partial object is returned.
            try
            {
                using (StreamReader SR_Input = new StreamReader(filename, System.Text.Encoding.Default))
                {

                    string inString;


                    while ((inString = SR_Input.ReadLine()) != null)
                    {
                        GdtParser(inString);
                    }
                }


                //Create patient object, with the ID
                foreach (Object x in GdtInputArrayList)
                {
                    // The direct cast relies on GdtParser adding only GDTData items to the list.
                    GDTData gDTdata = (GDTData)x;

                    if (gDTdata.GdtId == "3000")
                    {
                        // The first 3000 record wins, and later ones are ignored.
                        patient = new Patient(gDTdata.GdtValue.ToString());
                        break;
                    }
                }

                // Field records are applied in file order, so a repeated field keeps its last
                // value. Afterwards, a patient whose FirstName is still "" is replaced by the
                // local database record for the same ID.
                if (patient != null)
                {




                    // Any field ID not handled below is ignored.
                    foreach (Object x in GdtInputArrayList)
                    {
                        GDTData gDTdata = (GDTData)x;

                        switch (gDTdata.GdtId)
                        {
                            case "3101":
                                {
                                    patient.Name.LastName = gDTdata.GdtValue;
                                    break;
                                }
                            case "3100":
                                {
                                    patient.Name.MiddleName = gDTdata.GdtValue;
                                    break;
                                }
                            case "3102":
                                {
                                    patient.Name.FirstName = gDTdata.GdtValue;
                                    break;
                                }
                            case "3103":
                                {
                                    // 3103 is read as DDMMYYYY, using the year from position 4,
                                    // the month from 2 and the day from 0. An impossible date,
                                    // such as month 13, makes the DateTime constructor throw. The
                                    // catch then returns the patient without the fields that
                                    // follow.
                                    DateTime pat_data = new DateTime(Quadetor.Common.GeneralHelper.GetInstance.ConvertFromStringToInt(gDTdata.GdtValue.Substring(4, 4)),
                                                                    Quadetor.Common.GeneralHelper.GetInstance.ConvertFromStringToInt(gDTdata.GdtValue.Substring(2, 2)),
                                                                    Quadetor.Common.GeneralHelper.GetInstance.ConvertFromStringToInt(gDTdata.GdtValue.Substring(0, 2)));

                                    patient.BirthDate = pat_data;
                                    break;
                                }
                            case "3104":
                                {
                                    patient.Name.Title = gDTdata.GdtValue;
                                    break;
                                }
                            case "3106":
                                {
                                    // Splits at the first space: the part before it is the postal
                                    // code, and the rest (which may contain more spaces) is the
                                    // city. A value with no space gives an index of -1; the
                                    // postal code is then empty and the whole value is the city.
                                    int ind = gDTdata.GdtValue.IndexOf(" ");
                                    string Postnr = (ind >= 0) ? gDTdata.GdtValue.Substring(0, ind) : "";
                                    string by = gDTdata.GdtValue.Substring(ind + 1, gDTdata.GdtValue.Length - (ind + 1));
                                    patient.Address.PostalCode = Postnr;
                                    patient.Address.City = by;
                                    break;
                                }
                            case "3107":
                                {
                                    patient.Address.Street = gDTdata.GdtValue;
                                    break;
                                }
                            case "3110":
                                {
                                    // Only "1" maps to "M". Any other value, including "", becomes
                                    // "F".
                                    patient.Sex = (gDTdata.GdtValue == "1") ? "M" : "F";
                                    break;
                                }
                            default:
                                break;
                        }
                    }

                    // Spam file gave a race condition problem here see AT-1414
                    if (patient.Name.FirstName == "")
                        patient = PatientDBGateway.GetInstance.GetPatient(patient.ID);
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and also written to the console. The method then returns
                // whatever patient object exists at that point.
                AudioConsole.BusinessLogic.LogManager.GetInstance.AppendLineToLog(AudioConsole.BusinessLogic.LogType.ERROR, "", ex);
                System.Console.WriteLine(ex);
            }
            return patient;
        }


        /// <summary>
        /// Always false, and the file is not opened.
        /// </summary>
        public bool GetShadowAudiogram(string filename)
        {
            return false;
        }

        /// <summary>
        /// Always false, and the file is not opened.
        /// </summary>
        public bool GetDataEncryption(string filename)
        {

            return false;

        }

        /// <summary>
        /// Always null, so callers receive no operator from this gateway.
        /// </summary>
        public Operator GetOperator(string filename)
        {
            return null;
        }

        /// <summary>
        /// Parses one GDT line into a GDTData record and appends it to GdtInputArrayList. A line is
        /// a three-digit length, a four-digit field ID, then the value.
        /// </summary>
        private void GdtParser(string input)
        {

            // The varialble 'input' represents the whole line
            if (input != null)
            {

                // Lines of seven characters or fewer are dropped, which includes a record with an
                // empty value.
                if (input.Length > 7)
                {
                    // The length counts the whole record, including the CR LF that ReadLine
                    // removed. The value is therefore recordLength - 9 characters long: 3 for the
                    // length, 4 for the ID and 2 for the line end. For example, "01380006301"
                    // carries length 13, so the value has 4 characters and reads "6301".
                    int recordLength = GeneralHelper.GetInstance.ConvertFromStringToInt(input.Substring(0, 3)); //013
                    string gdtId = input.Substring(3, 4);   //8006          
                    // A length field that does not match the line makes Substring throw
                    // ArgumentOutOfRangeException. That includes a length below 9, which gives a
                    // negative count. The exception reaches the calling reader.
                    string gdtValue = input.Substring(7, recordLength - 9); //2011               

                    //Add the gdtData-record type to the arrayList
                    GdtInputArrayList.Add(new GDTData(gdtId, gdtValue));
                }
            }
        }

    }
}
