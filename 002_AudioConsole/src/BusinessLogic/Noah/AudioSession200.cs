/*
 * Keeps one session of measurement records in fixed-size arrays of tone, MCL, UCL, ABLB, Stenger,
 * DL, SISI, decay and speech test objects, plus tone and speech notes and averaged tone values,
 * and converts them to and from a flat binary blob. EncodeData walks every array in a fixed order
 * through per-type encoders that share EncodeMeasCond. The BlobReader constructor walks the same
 * layout, rebuilding some sections and stepping over the others with hard-coded byte counts. Array
 * lengths, curve lengths and field order must therefore stay identical on both sides, or every
 * section after a change is misread.
 */
using System;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic.Noah
{
  public class AudioSession200
  {
    #region class variables
    /// <summary>
    /// Eighteen tone audiograms are written, but the reader parses only the first four and skips
    /// the other fourteen, so changing this length also changes the skip in ParseAudiograms.
    /// </summary>
    NoahAudiogramObject[] _audiogramTests = new NoahAudiogramObject[18];
    NoahAudiogramObject[] _MCLAudiogramTests = new NoahAudiogramObject[6];
    NoahAudiogramObject[] _UCLAudiogramTests = new NoahAudiogramObject[6];

    NoahABLBAudiogramObject[] _ABLBAudiogramTests = new NoahABLBAudiogramObject[1];
    NoahAudiogramObject[] _StengerAudiogramTests = new NoahAudiogramObject[1];

    NoahDLAudiogramObject[] _DLIAudiogramTests = new NoahDLAudiogramObject[2];
    NoahDLAudiogramObject[] _DLFAudiogramTests = new NoahDLAudiogramObject[2];
    NoahDecayAudiogramObject[] _DecayAudiogramTests = new NoahDecayAudiogramObject[2];

    /// <summary>
    /// Speech curves carry 24 points for DL and SRT and a single point for MCL and UCL.
    /// ParseSpeechAudiogram must be passed the same capacities, or the sections after them shift.
    /// </summary>
    NoahSpeechAudiogramObject[] _speechDLAudiogram = new NoahSpeechAudiogramObject[12];
    NoahSpeechAudiogramObject[] _speechSRTAudiogram = new NoahSpeechAudiogramObject[12];
    NoahSpeechAudiogramObject[] _speechMCLAudiogram = new NoahSpeechAudiogramObject[12];
    NoahSpeechAudiogramObject[] _speechUCLAudiogram = new NoahSpeechAudiogramObject[12];

    NoahSISIObject[] _SISITests = new NoahSISIObject[2];

    NoahMeasurementNotes _toneMeasurementNotes = new NoahMeasurementNotes();
    NoahMeasurementNotes _speechNotes = new NoahMeasurementNotes();

    ToneAvgCalcValues _toneAvgCalcValues = new ToneAvgCalcValues();

    /// <summary>
    /// Eleven reserved bytes that the encoded data does not carry: EncodeData, like
    /// AudioSession.EncodeData, ends with the averaged tone values, and the readers stop there.
    /// </summary>
    public byte[] _reserved = new byte[11];
    private string _testMethod = "";
    private string _notes = "";
    private string _department = "";
    private string _firmSchool = "";
    #endregion

    #region constructors
    public AudioSession200()
    {
      InitObjects();
    }
    #endregion
    #region init
    /// <summary>
    /// Fills every slot with a fresh object so EncodeData can run on a new session without meeting
    /// null elements. Each object's curve length, set here or by its own constructor, decides how
    /// many points are written for it.
    /// </summary>
    private void InitObjects()
    {

      for (int i = 0; i < _audiogramTests.Length; i++)
        _audiogramTests[i] = new NoahAudiogramObject();

      for (int i = 0; i < _MCLAudiogramTests.Length; i++)
        _MCLAudiogramTests[i] = new NoahAudiogramObject();

      for (int i = 0; i < _UCLAudiogramTests.Length; i++)
        _UCLAudiogramTests[i] = new NoahAudiogramObject();

      for (int i = 0; i < _ABLBAudiogramTests.Length; i++)
        _ABLBAudiogramTests[i] = new NoahABLBAudiogramObject();

      for (int i = 0; i < _StengerAudiogramTests.Length; i++)
        _StengerAudiogramTests[i] = new NoahAudiogramObject();

      for (int i = 0; i < _DLIAudiogramTests.Length; i++)
        _DLIAudiogramTests[i] = new NoahDLAudiogramObject();

      for (int i = 0; i < _DLFAudiogramTests.Length; i++)
        _DLFAudiogramTests[i] = new NoahDLAudiogramObject();

      for (int i = 0; i < _SISITests.Length; i++)
        _SISITests[i] = new NoahSISIObject();

      for (int i = 0; i < _DecayAudiogramTests.Length; i++)
        _DecayAudiogramTests[i] = new NoahDecayAudiogramObject();


      for (int i = 0; i < _speechDLAudiogram.Length; i++)
        _speechDLAudiogram[i] = new NoahSpeechAudiogramObject(new AudioPoint[24]);

      for (int i = 0; i < _speechSRTAudiogram.Length; i++)
        _speechSRTAudiogram[i] = new NoahSpeechAudiogramObject(new AudioPoint[24]);

      for (int i = 0; i < _speechMCLAudiogram.Length; i++)
        _speechMCLAudiogram[i] = new NoahSpeechAudiogramObject(new AudioPoint[1]);

      for (int i = 0; i < _speechUCLAudiogram.Length; i++)
        _speechUCLAudiogram[i] = new NoahSpeechAudiogramObject(new AudioPoint[1]);


    }
    #endregion
    #region constructors
    /// <summary>
    /// This constructor fills only the first four tone audiograms, the SISI tests, the speech
    /// audiograms and the tone notes; the MCL, UCL, ABLB, Stenger, DL, decay arrays and the speech
    /// notes keep their empty objects, and everything else in the blob is skipped by byte count.
    /// </summary>
    public AudioSession200(BlobReader br)
    {
      // Runs first so that every array slot the parser does not replace still holds an empty
      // object rather than null.
      InitObjects();
      // DO NOT re-order the block! it is order dependant       
      ParseAudiograms(br, _audiogramTests);
      // Steps over what EncodeData writes between the tone audiograms and the SISI tests: the MCL,
      // UCL, ABLB, Stenger and both DL arrays. Those arrays keep their empty objects.
      br.ReadBytes(9900);
      ParseSISITests(br, _SISITests);
      // Skips the decay array, which EncodeData writes between the SISI tests and the speech
      // audiograms.
      br.ReadBytes(1612);

      // DL comes before SRT, in the order EncodeData writes them.
      ParseSpeechAudiogram(br, _speechDLAudiogram, 24);
      ParseSpeechAudiogram(br, _speechSRTAudiogram, 24);
      ParseSpeechAudiogram(br, _speechMCLAudiogram, 1);
      ParseSpeechAudiogram(br, _speechUCLAudiogram, 1);
      ParseToneMeasurementNotes(br, _toneMeasurementNotes);
      // Steps over the speech notes and the averaged tone values that close EncodeData. The notes
      // alone take 404 bytes (six length shorts plus 41, 41, 25, 7, 41 and 41 wide chars), which
      // leaves 8.
      br.ReadBytes(412);

    }
    #endregion
    #region methods
    /// <summary>
    /// Nothing in the blob marks section boundaries or counts. The layout is defined only by this
    /// order, by each record being its MeasCond followed by its curve points, and by the array and
    /// curve lengths at the time of writing.
    /// </summary>
    public void EncodeData(BlobWriter bw)
    {
      // DO NOT re-order the block! it is order dependant   
      EncodeAudiogram(bw, _audiogramTests);
      EncodeAudiogram(bw, _MCLAudiogramTests);
      EncodeAudiogram(bw, _UCLAudiogramTests);

      EncodeABLBAudiogram(bw, _ABLBAudiogramTests);
      EncodeAudiogram(bw, _StengerAudiogramTests);

      EncodeDLAudiogram(bw, _DLIAudiogramTests);
      EncodeDLAudiogram(bw, _DLFAudiogramTests);

      EncodeSISITest(bw, _SISITests);
      EncodeDecayAudiogram(bw, _DecayAudiogramTests);

      EncodeSpeechAudiogram(bw, _speechDLAudiogram);
      EncodeSpeechAudiogram(bw, _speechSRTAudiogram);
      EncodeSpeechAudiogram(bw, _speechMCLAudiogram);
      EncodeSpeechAudiogram(bw, _speechUCLAudiogram);
      EncodeToneMeasurementNotes(bw, _toneMeasurementNotes);
      // The speech notes reuse the tone-notes encoder, so both blocks have the same size.
      EncodeToneMeasurementNotes(bw, _speechNotes);

      bw.Write(_toneAvgCalcValues.LeftEar1);
      bw.Write(_toneAvgCalcValues.LeftEar2);
      bw.Write(_toneAvgCalcValues.RightEar1);
      bw.Write(_toneAvgCalcValues.RightEar2);
    }

    /// <summary>
    /// Writes each record's MeasCond and then Curve.Length points of five values. The reader
    /// expects exactly 24 points per tone record, so a curve of another length misaligns everything
    /// after it. A null array or element throws NullReferenceException.
    /// </summary>
    private void EncodeAudiogram(BlobWriter bw, NoahAudiogramObject[] audiogramArray)
    {
      for (int i = 0; i < audiogramArray.Length; i++)
      {
        NoahAudiogramObject oneTest = audiogramArray[i];
        EncodeMeasCond(bw, oneTest.MeasCond);
        for (int n = 0; n < oneTest.Curve.Length; n++)
        {
          bw.Write(oneTest.Curve[n].Freq1);
          bw.Write(oneTest.Curve[n].Intensity1);
          bw.Write(oneTest.Curve[n].Freq2);
          bw.Write(oneTest.Curve[n].Intensity2);
          bw.Write(oneTest.Curve[n].Status);
        }
      }
    }

    /// <summary>
    /// Works like EncodeAudiogram, except that each point also carries ModSize, placed between
    /// Intensity2 and Status.
    /// </summary>
    private void EncodeDLAudiogram(BlobWriter bw, NoahDLAudiogramObject[] audiogramArray)
    {
      for (int i = 0; i < audiogramArray.Length; i++)
      {
        NoahDLAudiogramObject oneTest = audiogramArray[i];
        EncodeMeasCond(bw, oneTest.MeasCond);
        for (int n = 0; n < oneTest.Curve.Length; n++)
        {
          bw.Write(oneTest.Curve[n].Freq1);
          bw.Write(oneTest.Curve[n].Intensity1);
          bw.Write(oneTest.Curve[n].Freq2);
          bw.Write(oneTest.Curve[n].Intensity2);
          bw.Write(oneTest.Curve[n].ModSize);
          bw.Write(oneTest.Curve[n].Status);
        }
      }
    }

    /// <summary>
    /// The point layout matches the tone audiogram's five values; only the object type differs.
    /// </summary>
    private void EncodeABLBAudiogram(BlobWriter bw, NoahABLBAudiogramObject[] audiogramArray)
    {
      for (int i = 0; i < audiogramArray.Length; i++)
      {
        NoahABLBAudiogramObject oneTest = audiogramArray[i];
        EncodeMeasCond(bw, oneTest.MeasCond);
        for (int n = 0; n < oneTest.Curve.Length; n++)
        {
          bw.Write(oneTest.Curve[n].Freq1);
          bw.Write(oneTest.Curve[n].Intensity1);
          bw.Write(oneTest.Curve[n].Freq2);
          bw.Write(oneTest.Curve[n].Intensity2);
          bw.Write(oneTest.Curve[n].Status);
        }
      }
    }

    /// <summary>
    /// Decay points write start and end seconds in place of a status field, giving six values per
    /// point.
    /// </summary>
    private void EncodeDecayAudiogram(BlobWriter bw, NoahDecayAudiogramObject[] audiogramArray)
    {
      for (int i = 0; i < audiogramArray.Length; i++)
      {
        NoahDecayAudiogramObject oneTest = audiogramArray[i];
        EncodeMeasCond(bw, oneTest.MeasCond);
        for (int n = 0; n < oneTest.Curve.Length; n++)
        {
          bw.Write(oneTest.Curve[n].Freq1);
          bw.Write(oneTest.Curve[n].Intensity1);
          bw.Write(oneTest.Curve[n].Freq2);
          bw.Write(oneTest.Curve[n].Intensity2);
          bw.Write(oneTest.Curve[n].StartTimeSec);
          bw.Write(oneTest.Curve[n].EndTimeSec);
        }
      }
    }

    /// <summary>
    /// Speech points carry no frequencies: two intensities, a score and a word count, in the order
    /// ParseSpeechPointCurve reads them.
    /// </summary>
    private void EncodeSpeechAudiogram(BlobWriter bw, NoahSpeechAudiogramObject[] audiogramArray)
    {
      for (int i = 0; i < audiogramArray.Length; i++)
      {
        NoahSpeechAudiogramObject oneTest = audiogramArray[i];
        EncodeMeasCond(bw, oneTest.MeasCond);
        for (int n = 0; n < oneTest.Curve.Length; n++)
        {
          bw.Write(oneTest.Curve[n].Intensity1);
          bw.Write(oneTest.Curve[n].Intensity2);
          bw.Write(oneTest.Curve[n].ScorePoints);
          bw.Write(oneTest.Curve[n].Words);
        }
      }
    }

    /// <summary>
    /// SISI points hold seven values, ending with the hit and increment counts. ParseSiSiPointCurve
    /// reads them back in this order into 24-point curves.
    /// </summary>
    private void EncodeSISITest(BlobWriter bw, NoahSISIObject[] sisiArray)
    {
      for (int i = 0; i < sisiArray.Length; i++)
      {
        NoahSISIObject sisi = sisiArray[i];
        EncodeMeasCond(bw, sisi.MeasCond);
        for (int n = 0; n < sisi.Curve.Length; n++)
        {
          bw.Write(sisi.Curve[n].Freq1);
          bw.Write(sisi.Curve[n].Intensity1);
          bw.Write(sisi.Curve[n].Freq2);
          bw.Write(sisi.Curve[n].Intensity2);
          bw.Write(sisi.Curve[n].ModSize);
          bw.Write(sisi.Curve[n].NOFHits);
          bw.Write(sisi.Curve[n].NOFIncrements);

        }
      }
    }

    /// <summary>
    /// Writes 35 numeric fields, read back by ParseMeasCond as Int16, and then four descriptions,
    /// each as its stored length followed by a fixed 16-wide-char field. The length values are
    /// written as held, not computed from the strings. Any added or moved field must change both
    /// methods.
    /// </summary>
    private void EncodeMeasCond(BlobWriter bw, MeasCond measCond)
    {
      bw.Write(measCond.SignalType1);
      bw.Write(measCond.SignalType2);
      bw.Write(measCond.WarbleModFreq1);
      bw.Write(measCond.WarbleModFreq2);
      bw.Write(measCond.WarbleModSize1);
      bw.Write(measCond.WarbleModSize2);
      bw.Write(measCond.AUXParm1);
      bw.Write(measCond.AUXParm2);
      bw.Write(measCond.SignalOutput1);
      bw.Write(measCond.SignalOutput2);
      bw.Write(measCond.PresentType1);
      bw.Write(measCond.PresentType2);
      bw.Write(measCond.PulseModFreq1);
      bw.Write(measCond.PulseModFreq2);
      bw.Write(measCond.PulseDutyCycle1);
      bw.Write(measCond.PulseDutyCycle2);
      bw.Write(measCond.AMModSize1);
      bw.Write(measCond.AMModSize2);
      bw.Write(measCond.FMModSize1);
      bw.Write(measCond.FMModSize2);
      bw.Write(measCond.OnTime1);
      bw.Write(measCond.OnTime2);
      bw.Write(measCond.OffTime1);
      bw.Write(measCond.OffTime2);
      bw.Write(measCond.SISIParm1);
      bw.Write(measCond.SISIParm2);
      bw.Write(measCond.TransType1);
      bw.Write(measCond.TransType2);
      bw.Write(measCond.TransCalStand1);
      bw.Write(measCond.TransCalStand2);
      bw.Write(measCond.DbWeighting1);
      bw.Write(measCond.DbWeighting2);
      bw.Write(measCond.Condition1);
      bw.Write(measCond.Condition2);
      bw.Write(measCond.SpeechThresType);
      bw.Write(measCond.LenTransDescr);
      bw.WriteStringWChars(measCond.TransDescr, 16);
      bw.Write(measCond.LenHIDescr);
      bw.WriteStringWChars(measCond.HIDescr, 16);
      bw.Write(measCond.LenAUXParmDescr);
      bw.WriteStringWChars(measCond.AUXParmDescr, 16);
      bw.Write(measCond.LenWordListName);
      bw.WriteStringWChars(measCond.WordListName, 16);
    }

    /// <summary>
    /// Writes a fixed-size block in which each text goes into a fixed number of wide chars (41, 41,
    /// 25, 7, 41, 41) after its stored length. The calibration time is written through ToString,
    /// and ParseToneMeasurementNotes reads it back as a string.
    /// </summary>
    private void EncodeToneMeasurementNotes(BlobWriter bw, NoahMeasurementNotes toneMeasurementNotes)
    {
      bw.Write(toneMeasurementNotes.LenMakeModel);
      bw.WriteStringWChars(toneMeasurementNotes.MakeModel, 41);
      bw.Write(toneMeasurementNotes.LenSerialNo);
      bw.WriteStringWChars(toneMeasurementNotes.SerialNo, 41);
      bw.Write(toneMeasurementNotes.DateOfLastCalibration.LenDateAndTime);
      bw.WriteStringWChars(toneMeasurementNotes.DateOfLastCalibration.DateTime.ToString(), 25);
      bw.Write(toneMeasurementNotes.DateOfLastCalibration.LenTimeDifferential);
      bw.WriteStringWChars(toneMeasurementNotes.DateOfLastCalibration.TimeDifferential, 7);
      bw.Write(toneMeasurementNotes.LenTestMethod);
      bw.WriteStringWChars(toneMeasurementNotes.TestMethod, 41);
      bw.Write(toneMeasurementNotes.LenTestReliability);
      bw.WriteStringWChars(toneMeasurementNotes.TestReliability, 41);

    }
    #endregion

    #region parsers
    /// <summary>
    /// Rebuilds only the first four records, whatever the array length, and leaves slots 4 onward
    /// as InitObjects made them. With two bytes per Int16 and per wide char, a MeasCond takes 206
    /// bytes and a 24-point tone curve 240. Each record is then 446 bytes, and 6244 is 14 × 446,
    /// the records EncodeData writes after these four.
    /// </summary>
    private void ParseAudiograms(BlobReader br, NoahAudiogramObject[] audiogramArray)
    {
      for (int i = 0; i < 4; i++)
      {
        audiogramArray[i] = new NoahAudiogramObject();
        audiogramArray[i].MeasCond = ParseMeasCond(br);
        audiogramArray[i].Curve = ParseTonePointCurve(br);
      }
      br.ReadBytes(6244);
    }

    /// <summary>
    /// Reads as many SISI records as the array holds, which is two after InitObjects, each with a
    /// 24-point curve.
    /// </summary>
    private void ParseSISITests(BlobReader br, NoahSISIObject[] sisiArray)
    {
      for (int i = 0; i < sisiArray.Length; i++)
      {
        sisiArray[i] = new NoahSISIObject();
        sisiArray[i].MeasCond = ParseMeasCond(br);
        sisiArray[i].Curve = ParseSiSiPointCurve(br);
      }
    }

    /// <summary>
    /// Object initializers run in the order written, so the reads happen top to bottom and must
    /// follow EncodeMeasCond field for field.
    /// </summary>
    private MeasCond ParseMeasCond(BlobReader br)
    {
      return new MeasCond()
      {
        SignalType1 = br.ReadInt16(),
        SignalType2 = br.ReadInt16(),
        WarbleModFreq1 = br.ReadInt16(),
        WarbleModFreq2 = br.ReadInt16(),
        WarbleModSize1 = br.ReadInt16(),
        WarbleModSize2 = br.ReadInt16(),
        AUXParm1 = br.ReadInt16(),
        AUXParm2 = br.ReadInt16(),
        SignalOutput1 = br.ReadInt16(),
        SignalOutput2 = br.ReadInt16(),
        PresentType1 = br.ReadInt16(),
        PresentType2 = br.ReadInt16(),
        PulseModFreq1 = br.ReadInt16(),
        PulseModFreq2 = br.ReadInt16(),
        PulseDutyCycle1 = br.ReadInt16(),
        PulseDutyCycle2 = br.ReadInt16(),
        AMModSize1 = br.ReadInt16(),
        AMModSize2 = br.ReadInt16(),
        FMModSize1 = br.ReadInt16(),
        FMModSize2 = br.ReadInt16(),
        OnTime1 = br.ReadInt16(),
        OnTime2 = br.ReadInt16(),
        OffTime1 = br.ReadInt16(),
        OffTime2 = br.ReadInt16(),
        SISIParm1 = br.ReadInt16(),
        SISIParm2 = br.ReadInt16(),
        TransType1 = br.ReadInt16(),
        TransType2 = br.ReadInt16(),
        TransCalStand1 = br.ReadInt16(),
        TransCalStand2 = br.ReadInt16(),
        DbWeighting1 = br.ReadInt16(),
        DbWeighting2 = br.ReadInt16(),
        Condition1 = br.ReadInt16(),
        Condition2 = br.ReadInt16(),
        SpeechThresType = br.ReadInt16(),
        LenTransDescr = br.ReadInt16(),
        TransDescr = br.ReadStringWChars(16),
        LenHIDescr = br.ReadInt16(),
        HIDescr = br.ReadStringWChars(16),
        LenAUXParmDescr = br.ReadInt16(),
        AUXParmDescr = br.ReadStringWChars(16),
        LenWordListName = br.ReadInt16(),
        WordListName = br.ReadStringWChars(16),
      };
    }

    /// <summary>
    /// Builds 24 points regardless of how many the writer emitted, so the blob must have been
    /// written with 24-point tone curves.
    /// </summary>
    private TonePoint[] ParseTonePointCurve(BlobReader br)
    {
      TonePoint[] curve = new TonePoint[24];
      for (int i = 0; i < curve.Length; i++)
      {
        curve[i] = new TonePoint();
        curve[i].Freq1 = br.ReadInt16();
        curve[i].Intensity1 = br.ReadInt16();
        curve[i].Freq2 = br.ReadInt16();
        curve[i].Intensity2 = br.ReadInt16();
        curve[i].Status = br.ReadInt16();
      }
      return curve;
    }

    /// <summary>
    /// The calibration length field and the time differential are read only to advance the reader
    /// and are then discarded. The notes object keeps its own values for those fields, and the
    /// timestamp is stored as the raw string.
    /// </summary>
    private void ParseToneMeasurementNotes(BlobReader br, NoahMeasurementNotes notes)
    {
      notes.LenMakeModel = br.ReadInt16();
      notes.MakeModel = br.ReadStringWChars(41);
      notes.LenSerialNo = br.ReadInt16();
      notes.SerialNo = br.ReadStringWChars(41);
      br.ReadInt16();
      string timestamp = br.ReadStringWChars(25);

      notes.DateOfLastCalibration.DateTime = timestamp;
      br.ReadInt16();
      br.ReadStringWChars(7);
      notes.LenTestMethod = br.ReadInt16();
      notes.TestMethod = br.ReadStringWChars(41);
      notes.LenTestReliability = br.ReadInt16();
      notes.TestReliability = br.ReadStringWChars(41);
    }

    private SISIPoint[] ParseSiSiPointCurve(BlobReader br)
    {
      SISIPoint[] curve = new SISIPoint[24];
      for (int i = 0; i < curve.Length; i++)
      {
        curve[i] = new SISIPoint();
        curve[i].Freq1 = br.ReadInt16();
        curve[i].Intensity1 = br.ReadInt16();
        curve[i].Freq2 = br.ReadInt16();
        curve[i].Intensity2 = br.ReadInt16();
        curve[i].ModSize = br.ReadInt16();
        curve[i].NOFHits = br.ReadInt16();
        curve[i].NOFIncrements = br.ReadInt16();
      }
      return curve;
    }

    /// <summary>
    /// Fills the caller's array in place, so the number of points read equals that array's Length.
    /// ParseSpeechAudiogram passes the Curve of an object it has just built with curveCapacity.
    /// </summary>
    private AudioPoint[] ParseSpeechPointCurve(BlobReader br, AudioPoint[] curve)
    {
      for (int i = 0; i < curve.Length; i++)
      {
        curve[i] = new AudioPoint();
        curve[i].Intensity1 = br.ReadInt16();
        curve[i].Intensity2 = br.ReadInt16();
        curve[i].ScorePoints = br.ReadInt16();
        curve[i].Words = br.ReadInt16();
      }
      return curve;
    }

    /// <summary>
    /// Replaces every slot with a new object. curveCapacity must match what EncodeData wrote for
    /// that array (24 for DL and SRT, 1 for MCL and UCL, as InitObjects sets them), or the
    /// remaining sections are misaligned.
    /// </summary>
    private void ParseSpeechAudiogram(BlobReader br, NoahSpeechAudiogramObject[] audiogramArray, int curveCapacity)
    {
      for (int i = 0; i < audiogramArray.Length; i++)
      {
        audiogramArray[i] = new NoahSpeechAudiogramObject(curveCapacity);
        audiogramArray[i].MeasCond = ParseMeasCond(br);
        audiogramArray[i].Curve = ParseSpeechPointCurve(br, audiogramArray[i].Curve);
      }
    }
    #endregion
    #region properties
    public NoahMeasurementNotes ToneMeasurementNotes
    {
      get
      {
        return _toneMeasurementNotes;
      }
      set
      {
        _toneMeasurementNotes = value;
      }
    }
    /// <summary>
    /// Setting an array of a different length changes how many records EncodeData writes, and the
    /// reader's fixed skips then no longer line up.
    /// </summary>
    public NoahAudiogramObject[] AudiogramTests
    {
      get
      {
        return _audiogramTests;
      }
      set
      {
        _audiogramTests = value;
      }
    }
    /// <summary>
    /// EncodeData writes as many SISI records as this array holds, while the reader always expects
    /// the two that InitObjects creates.
    /// </summary>
    public NoahSISIObject[] SISITests
    {
      get
      {
        return _SISITests;
      }
      set
      {
        _SISITests = value;
      }
    }
    public string TestMethod
    {
      get
      {
        return _testMethod;
      }
      set
      {
        _testMethod = value;
      }
    }
    public string FirmSchool
    {
      get
      {
        return _firmSchool;
      }
      set
      {
        _firmSchool = value;
      }
    }
    public string Notes
    {
      get
      {
        return _notes;
      }
      set
      {
        _notes = value;
      }
    }
    public string Department
    {
      get
      {
        return _department;
      }
      set
      {
        _department = value;
      }
    }
    /// <summary>
    /// The speech setters likewise change the written record count, while the reader always expects
    /// twelve records per speech array.
    /// </summary>
    public NoahSpeechAudiogramObject[] SpeechDLAudiogram
    {
      get
      {
        return _speechDLAudiogram;
      }
      set
      {
        _speechDLAudiogram = value;
      }
    }
    public NoahSpeechAudiogramObject[] SpeechSRTAudiogram
    {
      get
      {
        return _speechSRTAudiogram;
      }
      set
      {
        _speechSRTAudiogram = value;
      }
    }
    public NoahSpeechAudiogramObject[] SpeechMCLAudiogram
    {
      get
      {
        return _speechMCLAudiogram;
      }
      set
      {
        _speechMCLAudiogram = value;
      }
    }
    public NoahSpeechAudiogramObject[] SpeechUCLAudiogram
    {
      get
      {
        return _speechUCLAudiogram;
      }
      set
      {
        _speechUCLAudiogram = value;
      }
    }


    #endregion
  }

}
