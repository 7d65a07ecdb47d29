/*
 * Holds one audiogram, a curve of AudioPoint entries plus a MeasCond block of measurement
 * conditions, and converts it between a binary blob, an XML element tree and the in-memory
 * objects. Parse reads the measurement conditions, lets the subclass read the curve, then matches
 * the transducer description against the ear protection list. Encode writes the same fields in the
 * same order, so the two sequences must stay in step. XML export and import use paired element
 * names, and import ends by recomputing the ear/output indexes, the aided curve type and the ear
 * protection match. The frequency table is static and shared by every instance, and curve slots
 * filled from XML are looked up in it. Setting EarProtection rewrites the transducer description,
 * which is how the match travels back out in the blob and the XML.
 */
using System.Xml;
using System.Security.Cryptography;
using System.Linq;
using NAudio.Gui;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Quadetor.Common;
using AudioConsole.Interfaces;

namespace AudioConsole.BusinessLogic.Concepts 
{
	/// <summary>
	/// This class handles the parsing and encoding of Audiogram Blobs
	/// This class handles the Audiogram -side of parsing audiogram data from Noah
	/// </summary>

    public abstract class AbstractAudiogram : ISerializeAbstractAudiogram
    {
		/// <summary>
		/// Subclasses read the curve section of the blob here; Parse calls it right after
		/// ParseMeasCond, so the reader is positioned just past the word list name.
		/// </summary>
		public abstract void ParseAudioPointCurve (BlobReader br);

		/// <summary>
		/// Subclasses write the curve section; Encode calls it right after EncodeMeasCond,
		/// mirroring the order ParseAudioPointCurve expects.
		/// </summary>
		public abstract void EncodeAudioPointCurve (BlobWriter bw);

		/// <summary>
		/// The constructor does not assign this field, so CurveCapacity reads 0 until set;
		/// AddAudioPoint checks the list's own Capacity instead.
		/// </summary>
		private short _curveCapacity;

		/// <summary>
		/// Shared by the blob and XML paths; the EarProtection setter also writes into it, so
		/// replacing it through MeasCond changes which object those writes reach.
		/// </summary>
		private MeasCond _measCond = new MeasCond();

		/// <summary>
		/// Points are kept in slot order; ParseCurveFromXML writes into existing slots by frequency
		/// index, so the list must already hold entries up to that index.
		/// </summary>
		private List<AudioPoint> _curve = new List<AudioPoint>();

		/// <summary>
		/// Static, so one table serves every audiogram, and assigning Freqs on any instance changes
		/// it for all. GetFreqIndex maps a frequency to its position here, e.g. 1000 to 4.
		/// </summary>
		public static short[] _freqs = new short[]{125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000};

		private string _description = "";

		//Added to handle keeping track of ear protection information
		private EarProtection _earProtection = new EarProtection();

		private bool _isInitialized = false;

		/// <summary>
		/// Set by AddAudioPoint and never cleared by this class; ExportAudiogramToXML writes
		/// nothing while it is false.
		/// </summary>
		private bool _hasdata = false; 

		/// <summary>
		/// A negative curveCapacity makes the List.Capacity assignment throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public AbstractAudiogram(short curveCapacity, string description)
		{
			_description = description;
			// Pre-sizing the list lets AddAudioPoint use Capacity as its limit, because that
			// method never adds past it and so the list never grows on its own.
			_curve.Capacity = curveCapacity;
		}


		/// <summary>
		/// Virtual count of points whose Enabled flag is set; an empty curve gives 0.
		/// </summary>
		public virtual int GetNumberofEnabledAudioPoints()
		{
			int Enabled = 0;
			foreach (AudioPoint ap in _curve) {
				if (ap.Enabled == true) Enabled++;
			}
			return Enabled;
		}
		/// <summary>
		/// Replaces the point at index when the index is in range; any other index, including a
		/// negative one, appends instead, and that append can grow the list past its starting
		/// capacity.
		/// </summary>
		public void InsertAudioPoint(AudioPoint ap, int index)
		{
			// The single & evaluates both comparisons, which is harmless here since neither has
			// side effects.
			if (index < _curve.Count & index >= 0)
			{
				_curve[index] = ap;
			}
			else
			{
				_curve.Add(ap);
			}
		}
		/// <summary>
		/// Appends only while the list is below its capacity; extra points are dropped without any
		/// signal to the caller.
		/// </summary>
		public virtual void AddAudioPoint(AudioPoint ap)
		{
			if (Curve.Count < Curve.Capacity)
			{
				// HasData turns true as soon as one added point has both a level and a frequency
				// other than -32767; later points never turn it back off.
				if (ap.dBLevel != -32767 &&
				    ap.Freq1 != -32767)
					HasData = true;

				_curve.Add(ap);
			}
		}

		/// <summary>
		/// Linear search over the shared table: 125 gives 0, 8000 gives 10, and any frequency not
		/// listed, such as 900, gives -1.
		/// </summary>
		public short GetFreqIndex(short freq)
		{
			for (int i = 0; i < _freqs.Length; i++)
			{
				if (freq == _freqs[i])
					return (short)i;
			}
			return -1;
		}

		/// <summary>
		/// Picks the ear protection entry named by MeasCond.TransDescr. An all-digit description is
		/// matched against each entry's ID, and anything else is matched by checking whether it
		/// starts with the entry's name. With no match, EarProtection keeps its previous value.
		/// </summary>
		public void FindEarProtectionData(){
			// Matches only strings made entirely of digits, e.g. "5" but not "#1_5"; ParseMeasCond
			// and the XML import strip that prefix first, so a stored "#1_5" comes back in as "5".
			Regex pattern = new Regex(@"^\d+$");

			if (pattern.IsMatch(_measCond.TransDescr))
			{
				foreach (EarProtection ep in SetupManager.GetInstance.EarProtectionList)
				{
					EarProtection epr = ep;
					if (epr.ID.ToString().Trim() == _measCond.TransDescr.Trim())
					{
						// Assigning here runs the EarProtection setter, which rewrites TransDescr
						// to "#1_" or "#2_" plus the ID, so every later iteration of this loop
						// compares against the rewritten text rather than the original.
						EarProtection = epr;
					}
				}
			}
			else
			{
				foreach (EarProtection ep in SetupManager.GetInstance.EarProtectionList)
				{
					EarProtection epr = ep;			
					// Prefix match on trimmed text, e.g. a description "Foam plug 3" would match
					// an entry named "Foam plug". The setter then rewrites TransDescr in the same
					// way as in the ID branch.
					if (_measCond.TransDescr.Trim().StartsWith(epr.Name.Trim()))
					{
						EarProtection = epr;
					}
				}
			}
		}


		public override string ToString()
		{
			// Gives, for example, "X,IsInitialized:True,HasDataFalse" for a description of X;
			// there is no colon after HasData.
			return  _description + ",IsInitialized:" + IsInitialized + ",HasData" + HasData;
		}

		/// <summary>
		/// Returns true at the first point whose Intensity1 is not -32767; an empty curve returns
		/// false, which makes Encode blank the measurement conditions.
		/// </summary>
		public bool ContainsValidAudioPoints()
		{
			foreach (AudioPoint ap in Curve)
			{
				if (ap.Intensity1 != -32767)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the measurement condition block field by field as 16-bit values cast to their
		/// enums; the read order is the blob layout and must match EncodeMeasCond exactly.
		/// </summary>
		public void ParseMeasCond(BlobReader br)
		{
			_measCond.SignalType1 = (SignalType)br.ReadInt16();

			_measCond.SignalType2 = (SignalType)br.ReadInt16();

			_measCond.WarbleModFreq1 = br.ReadInt16();

			_measCond.WarbleModFreq2 = br.ReadInt16();

			_measCond.WarbleModSize1 = br.ReadInt16();

			_measCond.WarbleModSize2 = br.ReadInt16();

			_measCond.AUXParm1 = (AuxiliaryParameter_Type)br.ReadInt16();

			_measCond.AUXParm2 = (AuxiliaryParameter_Type)br.ReadInt16();

			_measCond.SignalOutput1 = (SignalOutput)br.ReadInt16();

			_measCond.SignalOutput2 = (SignalOutput)br.ReadInt16();

			// Runs mid-read because it needs only SignalOutput1, which has already been read; it
			// fills EarIndex and OutputIndex before the remaining fields arrive.
			HandleMeasCondMap(_measCond);

			_measCond.PresentType1 = (PresentType)br.ReadInt16();

			_measCond.PresentType2 = (PresentType)br.ReadInt16();

			_measCond.PulseModFreq1 = br.ReadInt16();

			_measCond.PulseModFreq2 = br.ReadInt16();

			_measCond.PulseDutyCycle1 = br.ReadInt16();

			_measCond.PulseDutyCycle2 = br.ReadInt16();

			_measCond.AMModSize1 = br.ReadInt16();

			_measCond.AMModSize2 = br.ReadInt16();

			_measCond.FMModSize1 = br.ReadInt16();

			_measCond.FMModSize2 = br.ReadInt16();

			_measCond.OnTime1 = br.ReadInt16();

			_measCond.OnTime2 = br.ReadInt16();

			_measCond.OffTime1 = br.ReadInt16();

			_measCond.OffTime2 = br.ReadInt16();

			_measCond.SISIParm1 = br.ReadInt16();

			_measCond.SISIParm2 = br.ReadInt16();

			_measCond.TransType1 = (TransType)br.ReadInt16();

			_measCond.TransType2 = (TransType)br.ReadInt16();

			_measCond.TransCalStand1 = (TransCalStand)br.ReadInt16();

			_measCond.TransCalStand2 = (TransCalStand)br.ReadInt16();

			_measCond.DbWeighting1 = (dBWeighting)br.ReadInt16();

			_measCond.DbWeighting2 = (dBWeighting)br.ReadInt16();

			_measCond.Condition1 = (HiCondition)br.ReadInt16();

			_measCond.Condition2 = (HiCondition)br.ReadInt16();

			_measCond.SpeechThresType = (SpeechThresholdType)br.ReadInt16();

			_measCond.LenTransDescr = br.ReadInt16();

			// Reads a fixed number of wide characters no matter what LenTransDescr says, then
			// trims NUL padding from both ends.
			_measCond.TransDescr = (br.ReadStringWChars(
			                                            ApplicationConstants._TransDescrMaxLength)).Trim(new char[]{'\0'});

			// A "#1_" or "#2_" prefix marks the curve as User1 or User2; the three prefix
			// characters are removed so that FindEarProtectionData sees the bare ID, e.g. "#2_7"
			// becomes CurveType User2 with TransDescr "7".
			if((_measCond.TransDescr.StartsWith("#1_")) || (_measCond.TransDescr.StartsWith("#2_")))
			{
				if(_measCond.TransDescr.StartsWith("#1_"))
					_measCond.CurveType = CurveType.User1;
				else if(_measCond.TransDescr.StartsWith("#2_"))
					_measCond.CurveType = CurveType.User2;

				_measCond.TransDescr = _measCond.TransDescr.Remove(0, 3);
			}

			_measCond.LenHIDescr = br.ReadInt16();

			// Unlike TransDescr, this and the two strings below keep their NUL padding; the XML
			// export strips NULs only when deciding whether to write them.
			_measCond.HIDescr = br.ReadStringWChars(ApplicationConstants._HiDescrMaxLength);

			_measCond.LenAUXParmDescr = br.ReadInt16();

			_measCond.AUXParmDescr = br.ReadStringWChars(ApplicationConstants._AUXParmMaxLength);

			_measCond.LenWordListName = br.ReadInt16();

			_measCond.WordListName = br.ReadStringWChars(ApplicationConstants._WordListMaxLength);
		}
		/// <summary>
		/// Writes the block in the same order ParseMeasCond reads it, with each length field
		/// written as stored next to a fixed-width string.
		/// </summary>
		public void EncodeMeasCond(BlobWriter bw)
		{
			bw.Write((short)_measCond.SignalType1); //Signal type1 enum

			bw.Write((short)_measCond.SignalType2); //Signal type2 enum

			bw.Write(_measCond.WarbleModFreq1); //Warble modulation freq1 (Hz)

			bw.Write(_measCond.WarbleModFreq2); //Warble modulation freq2 (Hz)

			bw.Write(_measCond.WarbleModSize1); //Warble modulation size1 (in%)

			bw.Write(_measCond.WarbleModSize2); //Warble modulation size2 (in%)

			bw.Write((short)_measCond.AUXParm1); //Stimulus auxiliary parameter

			bw.Write((short)_measCond.AUXParm2); //Masking auxiliary parameter

			bw.Write((short)_measCond.SignalOutput1); //Signal output path1

			bw.Write((short)_measCond.SignalOutput2); //Signal output path2

			bw.Write((short)_measCond.PresentType1); //Presentation type1 enum

			bw.Write((short)_measCond.PresentType2); //Presentation type2 enum

			bw.Write(_measCond.PulseModFreq1); //Pulse modulation frequency1 (Hz)

			bw.Write(_measCond.PulseModFreq2); //Pulse modulation frequency2 (Hz)

			bw.Write(_measCond.PulseDutyCycle1); //Pulse duty cycle1 (in%)

			bw.Write(_measCond.PulseDutyCycle2); //Pulse duty cycle2 (in%)

			bw.Write(_measCond.AMModSize1); //Amplitude modulation size1 (in%)

			bw.Write(_measCond.AMModSize2); //Amplitude modulation size2 (in%)

			bw.Write(_measCond.FMModSize1); //Frequency modulation size1 (Hz)

			bw.Write(_measCond.FMModSize2); //Frequency modulation size2 (Hz)

			bw.Write(_measCond.OnTime1); //On time1 (in seconds)

			bw.Write(_measCond.OnTime2); //On time2 (in seconds)

			bw.Write(_measCond.OffTime1); //Off time1 (in seconds)

			bw.Write(_measCond.OffTime2); //Off time2 (in seconds)

			bw.Write(_measCond.SISIParm1); //SISI parameter1

			bw.Write(_measCond.SISIParm2); //SISI parameter2

			bw.Write((short)_measCond.TransType1); //Transducer type1 enum

			bw.Write((short)_measCond.TransType2); //Transducer type2 enum

			bw.Write((short)_measCond.TransCalStand1); //Transducer calibration type1 enum

			bw.Write((short)_measCond.TransCalStand2); //Transducer calibration type2 enum

			// Both weightings are overwritten with HL on the stored MeasCond before writing, so
			// the blob always carries HL, including after Encode has just set NodBWeighting.
			_measCond.DbWeighting1 = dBWeighting.HL;
			_measCond.DbWeighting2 = dBWeighting.HL;

			bw.Write((short)_measCond.DbWeighting1); //dBWeighting type1 enum

			bw.Write((short)_measCond.DbWeighting2); //dBWeighting type2 enum

			bw.Write((short)_measCond.Condition1); //Condition1 enum

			bw.Write((short)_measCond.Condition2); //Condition2 enum

			bw.Write((short)_measCond.SpeechThresType); //Speech threshold type enum

			bw.Write(_measCond.LenTransDescr); //Length of transducer description

			// TransDescr may carry the "#1_" or "#2_" prefix added by the EarProtection setter,
			// which ParseMeasCond strips again on the way back in.
			bw.WriteStringWChars(_measCond.TransDescr, ApplicationConstants._TransDescrMaxLength); //Transducer description


			bw.Write(_measCond.LenHIDescr); //Length of hearing instrument description

			bw.WriteStringWChars(_measCond.HIDescr, ApplicationConstants._HiDescrMaxLength);//Hearing instrument description

			bw.Write(_measCond.LenAUXParmDescr); //Length of auxiliary parameter descriptions

			bw.WriteStringWChars(_measCond.AUXParmDescr, ApplicationConstants._AUXParmMaxLength); //Auxiliary parameter descriptions

			bw.Write(_measCond.LenWordListName); //The length of the word list name

			bw.WriteStringWChars(_measCond.WordListName, ApplicationConstants._WordListMaxLength); //PBWordListName
		}
		/// <summary>
		/// This function sets the ear and output indexes from the Headphone, Insert or Free field
		/// signal output values (Reserved values) parsed in the ParseMeasCond function
		/// </summary>
		public void HandleMeasCondMap(MeasCond measCond)
		{
		    // Maps the reserved SignalOutput1 values to an ear index (0, 1 or 2) and an output
		    // index: Reserved2-4 give output 0, Reserved5-7 give 3, Reserved8-10 give 1 and
		    // Reserved11-13 give 2. For example, Reserved6 sets ear 1 and output 3.
		    switch ((SignalOutput)measCond.SignalOutput1)
		    {
		        //Free field index values
		        case SignalOutput.Reserved2:
                    measCond.EarIndex = 0;
		            measCond.OutputIndex = 0;
		            break;
		        case SignalOutput.Reserved3:
                    measCond.EarIndex = 1;
		            measCond.OutputIndex = 0;
		            break;
		        case SignalOutput.Reserved4:
                    measCond.EarIndex = 2;
		            measCond.OutputIndex = 0;
		            break;
		        case SignalOutput.Reserved5:
                    measCond.EarIndex = 0;
		            measCond.OutputIndex = 3;
		            break;
		        case SignalOutput.Reserved6:
                    measCond.EarIndex = 1;
		            measCond.OutputIndex = 3;
		            break;
		        case SignalOutput.Reserved7:
                    measCond.EarIndex = 2;
		            measCond.OutputIndex = 3;
		            break;
        
                    //Headphone index values
		        case SignalOutput.Reserved8:
                    measCond.EarIndex = 0;
		            measCond.OutputIndex = 1;
		            break;
		        case SignalOutput.Reserved9:
                    measCond.EarIndex = 1;
		            measCond.OutputIndex = 1;
		            break;
		        case SignalOutput.Reserved10:
                    measCond.EarIndex = 2;
		            measCond.OutputIndex = 1;
		            break;
		        case SignalOutput.Reserved11:
                    measCond.EarIndex = 0;
		            measCond.OutputIndex = 2;
		            break;
		        case SignalOutput.Reserved12:
                    measCond.EarIndex = 1;
		            measCond.OutputIndex = 2;
		            break;
		        case SignalOutput.Reserved13:
                    measCond.EarIndex = 2;
		            measCond.OutputIndex = 2;
		            break;
		        // Any other signal output leaves EarIndex and OutputIndex unchanged.
		        default:
		            break;
		    }
		}

		/// <summary>
		/// Only Condition1 is checked; when it is Aided1 or Aided2, the six unaided curve types
		/// switch to their aided counterparts and every other curve type stays as it is.
		/// </summary>
		public void HandleCurveTypeMap(MeasCond measCond)
		{
			if (measCond.Condition1 == HiCondition.Aided1 || measCond.Condition1 == HiCondition.Aided2) 
			{
				switch (measCond.CurveType) 
				{
				case CurveType.HL_UnAided:
					measCond.CurveType = CurveType.HL_Aided;
					break;
				case CurveType.MCL_UnAided:
					measCond.CurveType = CurveType.MCL_Aided;
					break;
				case CurveType.UCL_UnAided:
					measCond.CurveType = CurveType.UCL_Aided;
					break;
				case CurveType.WR1_UnAided:
					measCond.CurveType = CurveType.WR1_Aided;
					break;
				case CurveType.WR2_UnAided:
					measCond.CurveType = CurveType.WR2_Aided;
					break;
				case CurveType.WR3_UnAided:
					measCond.CurveType = CurveType.WR3_Aided;
					break;
				default:
					break;
				}
			}
		}

		/// <summary>
		/// This function writes the curve to the blob for transmitting back to Noah
		/// </summary>
		public void Encode(BlobWriter bw)
		{
			 
			// When no point has a usable Intensity1, the enum conditions are reset to their "none"
			// values on the stored MeasCond, and these changes remain after encoding.
			if (!ContainsValidAudioPoints()) 
			{ //The audiometric device is parsing an audiogram that was initialized with the HAL OBJMAP_AUD
				MeasCond.SignalType1 = SignalType.NoSignalApplied;
				MeasCond.SignalType2 = SignalType.NoSignalApplied;
				MeasCond.SignalOutput1 = SignalOutput.NoSignalOutput;
				MeasCond.SignalOutput2 = SignalOutput.NoSignalOutput;
				MeasCond.PresentType1 = PresentType.NoPresentationType;
				MeasCond.PresentType2 = PresentType.NoPresentationType;
				MeasCond.AUXParm1 = AuxiliaryParameter_Type.NoAuxiliaryParameter;
				MeasCond.AUXParm2 = AuxiliaryParameter_Type.NoAuxiliaryParameter;
				MeasCond.TransType1 = TransType.Unwearable;
				MeasCond.TransType2 = TransType.Unwearable;
				MeasCond.TransCalStand1 = TransCalStand.NoTransducerCalibrationStandard;
				MeasCond.TransCalStand2 = TransCalStand.NoTransducerCalibrationStandard;
				MeasCond.DbWeighting1 = dBWeighting.NodBWeighting;
				MeasCond.DbWeighting2 = dBWeighting.NodBWeighting;
				MeasCond.Condition1 = HiCondition.NoCondition;
				MeasCond.Condition2 = HiCondition.NoCondition;
			}

			// Conditions are written before the curve, matching the read order in Parse.
			EncodeMeasCond(bw);

			EncodeAudioPointCurve(bw);
		}

		/// <summary>
		/// The device parses the raw hex Noah audiogram data to know the current state of Noah
		/// </summary>
		public void Parse(BlobReader br)
		{
			// The curve is read after the conditions, and the ear protection lookup comes last
			// because it depends on the TransDescr just parsed.
			ParseMeasCond(br);

			ParseAudioPointCurve(br);

			FindEarProtectionData();
		}
		/// <summary>
		/// Appends one element named elementName holding the conditions and then the curve; when
		/// HasData is false nothing is appended to currAction.
		/// </summary>
		public virtual void ExportAudiogramToXML(XmlElement currAction, XmlDocument xmlDoc, string elementName, string audioPointName)
		{
			if (HasData)
			{
				XmlElement audElement = xmlDoc.CreateElement(elementName);
				currAction.AppendChild(audElement);
				ExportMeasurementConditionToXML(xmlDoc, audElement);
				ExportCurveToXML(xmlDoc, audElement, audioPointName);
			}
		}

		/// <summary>
		/// The first ten enum fields are always written. Each remaining field is written only when
		/// it differs from its "none" enum value or from -32767, or, for strings, when it is
		/// non-empty once NULs and whitespace are removed. ParseMeasurementConditionsFromXML reads
		/// back the same element names.
		/// </summary>
		public void ExportMeasurementConditionToXML(XmlDocument xmlDoc, XmlElement audElement){
			XmlElement measCond = xmlDoc.CreateElement("AudMeasurementConditions");

			measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusSignalType", MeasCond.SignalType1.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingSignalType", MeasCond.SignalType2.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusSignalOutput", MeasCond.SignalOutput1.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingSignalOutput", MeasCond.SignalOutput2.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusdBWeighting", MeasCond.DbWeighting1.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingdBWeighting", MeasCond.DbWeighting2.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusPresentationType", MeasCond.PresentType1.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingPresentationType", MeasCond.PresentType2.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusTransducerType", MeasCond.TransType1.ToString()));
			measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingTransducerType", MeasCond.TransType2.ToString()));
			// Text that is empty after stripping NULs is left out; the value written is the
			// untouched TransDescr, so any "#1_" or "#2_" prefix is exported too.
			if (MeasCond.TransDescr.ToString().Replace("\0", "").Trim().Length > 0)
			{
				measCond.AppendChild(CreateXmlElement(xmlDoc, "TransducerDescription", MeasCond.TransDescr.ToString()));
			}

			if (MeasCond.TransCalStand1 != TransCalStand.NoTransducerCalibrationStandard)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusTransducerCalibrationStandard", MeasCond.TransCalStand1.ToString()));
			if (MeasCond.TransCalStand2 != TransCalStand.NoTransducerCalibrationStandard)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingTransducerCalibrationStandard", MeasCond.TransCalStand2.ToString()));
			if (MeasCond.Condition1 != HiCondition.NoCondition)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "HearingInstrument_1_Condition", MeasCond.Condition1.ToString()));
			if (MeasCond.Condition2 != HiCondition.NoCondition)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "HearingInstrument_2_Condition", MeasCond.Condition2.ToString()));
			if (MeasCond.HIDescr.Replace("\0", "").Trim().Length > 0)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "HearingInstrumentDescription", MeasCond.HIDescr.ToString()));
			if (MeasCond.AUXParm1 != AuxiliaryParameter_Type.NoAuxiliaryParameter)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusAuxiliary", MeasCond.AUXParm1.ToString()));
			if (MeasCond.AUXParm2 != AuxiliaryParameter_Type.NoAuxiliaryParameter)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingAuxiliary", MeasCond.AUXParm2.ToString()));
			if (MeasCond.WordListName.Replace("\0", "").Trim().Length > 0) 
				measCond.AppendChild(CreateXmlElement(xmlDoc, "WordListName", MeasCond.WordListName));
			if (MeasCond.AUXParmDescr.Replace("\0", "").Trim().Length > 0)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "AuxiliaryParameterDescription", MeasCond.AUXParmDescr));
			if (MeasCond.SpeechThresType != SpeechThresholdType.NotUsed)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "SpeechThresholdType", MeasCond.SpeechThresType.ToString()));
			// The numeric fields below use -32767 as their skip value, so a field holding it
			// produces no element at all.
			if (MeasCond.OnTime1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusOnTime", MeasCond.OnTime1.ToString()));
			if (MeasCond.OnTime2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingOnTime", MeasCond.OnTime2.ToString()));
			if (MeasCond.OffTime1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusOffTime", MeasCond.OffTime1.ToString()));
			if (MeasCond.OffTime2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingOffTime", MeasCond.OffTime2.ToString()));
			if (MeasCond.SISIParm1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusSiSiParameter", MeasCond.SISIParm1.ToString()));
			if (MeasCond.SISIParm2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingSiSiParameter", MeasCond.SISIParm2.ToString()));
			if (MeasCond.WarbleModFreq1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusWarbleModulation", MeasCond.WarbleModFreq1.ToString()));
			if (MeasCond.WarbleModFreq2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingWarbleModulation", MeasCond.WarbleModFreq2.ToString()));
			if (MeasCond.WarbleModSize1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusWarbleModulationSize", MeasCond.WarbleModSize1.ToString()));
			if (MeasCond.WarbleModSize2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingWarbleModulationSize", MeasCond.WarbleModSize2.ToString()));
			if (MeasCond.FMModSize1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusFrequencyModulation", MeasCond.FMModSize1.ToString()));
			if (MeasCond.FMModSize2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingFrequencyModulation", MeasCond.FMModSize2.ToString()));
			if (MeasCond.AMModSize1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusAmplitudeModulation", MeasCond.AMModSize1.ToString()));
			if (MeasCond.AMModSize2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingAmplitudeModulation", MeasCond.AMModSize2.ToString()));
			if (MeasCond.PulseModFreq1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusPulseModulation", MeasCond.PulseModFreq1.ToString()));
			if (MeasCond.PulseModFreq2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingPulseModulation", MeasCond.PulseModFreq2.ToString()));
			if (MeasCond.PulseDutyCycle1 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "StimulusPulseCycle", MeasCond.PulseDutyCycle1.ToString()));
			if (MeasCond.PulseDutyCycle2 != -32767)
				measCond.AppendChild(CreateXmlElement(xmlDoc, "MaskingPulseCycle", MeasCond.PulseDutyCycle2.ToString()));
			// The conditions element is attached only after all of its children are built, so it
			// comes before the curve points that ExportCurveToXML appends next.
			audElement.AppendChild(measCond);
		}

		/// <summary>
		/// Builds a childless element whose text is the given value; it is not attached to any
		/// parent.
		/// </summary>
		private XmlElement CreateXmlElement(XmlDocument xmlDoc, string elementName, string value)
		{
			XmlElement element = xmlDoc.CreateElement(elementName);
			element.InnerText = value;
			return element;
		}

		/// <summary>
		/// Fills placeHolder from audElement and returns whether that succeeded. Any exception,
		/// from a bad enum name, a number that does not fit in a short or an unlisted frequency,
		/// returns false. Fields assigned before the failure stay assigned on placeHolder.
		/// </summary>
		public virtual bool ParseAudiogramFromXML(XmlElement audElement, AbstractAudiogram placeHolder, string audioPointsElementName){
			try {
				// GetElementsByTagName searches all descendants, not only direct children; only
				// the first conditions element is used.
				XmlNodeList measCondNodeList = audElement.GetElementsByTagName("AudMeasurementConditions");
				XmlNodeList audiopointList = audElement.GetElementsByTagName(audioPointsElementName);
				//the WeberAudiogram does not contain Measure COnditions
				if (audElement.Name == "WeberAudiogram") {
					if (audiopointList.Count ==0)
						return false;
					((WeberAudiogram)placeHolder).ParseCurveFromXML(audiopointList, placeHolder);
				}
				else {
					// Both the conditions element and at least one point element are required;
					// missing either returns false without changing placeHolder.
					if(measCondNodeList.Count ==0 || audiopointList.Count == 0)
						return false;
					
					// The conditions go into placeHolder.MeasCond, but the FindEarProtectionData
					// call at the end of that method works on this instance's MeasCond.
					ParseMeasurementConditionsFromXML((XmlNode)measCondNodeList[0], placeHolder.MeasCond);

					placeHolder.ParseCurveFromXML(audiopointList, placeHolder);
				}
				return true;
			} catch (Exception) {
				// Every exception is turned into false, so callers cannot tell a missing element
				// from malformed content.
				return false;
			}

		}
		/// <summary>
		/// Writes one element per point, skipping points whose Intensity1 is -32767 and points
		/// still in Init status. Masking frequency and level appear only for points with masking
		/// enabled.
		/// </summary>
		public virtual void ExportCurveToXML(XmlDocument xmlDoc, XmlElement audElement, string elementName){

			foreach (AudioPoint ap in Curve)
			{
				if ((ap.Intensity1 != -32767) && ap.Status != AudioPointStatus.Init)
				{
					XmlElement audiopoint = xmlDoc.CreateElement(elementName);
					XmlElement element = xmlDoc.CreateElement("StimulusFrequency");
					element.InnerText = ap.Freq1.ToString();
					audiopoint.AppendChild(element);
					element = xmlDoc.CreateElement("StimulusLevel");
					element.InnerText = ap.dBLevel.ToString();
					audiopoint.AppendChild(element);
					if (ap.MaskingEnabled)
					{
						element = xmlDoc.CreateElement("MaskingFrequency");
						element.InnerText = ap.Freq2.ToString();
						audiopoint.AppendChild(element);
						element = xmlDoc.CreateElement("MaskingLevel");
						element.InnerText = ap.MaskingLevel.ToString();
						audiopoint.AppendChild(element);
					}
					element = xmlDoc.CreateElement("TonePointStatus");
					// Heard is written as "Normal", which ParseCurveFromXML maps back to Heard; a
					// status other than the three handled here is written as "Unknown", which
					// reads back as Init.
					String status = "Unknown";
					if (ap.Status == AudioPointStatus.Heard)
						status = "Normal";
					else if (ap.Status == AudioPointStatus.DidNotTest)
						status = "DidNotTest";
					else if (ap.Status == AudioPointStatus.NoResponse)
						status = "NoResponse";
					element.InnerText = status;
					audiopoint.AppendChild(element);
					audElement.AppendChild(audiopoint);
				}
			}
		}
		/// <summary>
		/// Builds a point for every element that has children, sets the fields whose tag names it
		/// knows and ignores the rest, then stores the point in the curve slot for its stimulus
		/// frequency.
		/// </summary>
		public virtual void ParseCurveFromXML(XmlNodeList audiopointList, AbstractAudiogram aud){
				foreach(XmlNode audiopoint in audiopointList){
					if(audiopoint.ChildNodes.Count > 0){
						// A childless element is skipped, so its slot keeps whatever point was
						// there before.
						AudioPoint ap = new AudioPoint(aud);
						for (int i = 0; i < audiopoint.ChildNodes.Count; i++) {
							XmlNode node = audiopoint.ChildNodes[i];
							switch (node.Name) {
							case "StimulusFrequency":
								// Convert.ToInt16 throws for text that is not a number or lies
								// outside the short range, e.g. "40000"; ParseAudiogramFromXML
								// catches this.
								ap.Freq1 = Convert.ToInt16(node.InnerText);
								break;
							case "StimulusLevel":
								ap.SetdBLevel = Convert.ToInt16(node.InnerText);
								break;
							case "MaskingFrequency":
								ap.Freq2 = Convert.ToInt16(node.InnerText);
								break;
							case "MaskingLevel":
								ap.SetMaskingDBLevel = Convert.ToInt16(node.InnerText);
								// A masking level alone turns masking on; a masking frequency
								// without a level leaves MaskingEnabled untouched.
								ap.MaskingEnabled=true;
								break;
							case "TonePointStatus":
								try {
									// Enum member names are tried first; Enum.Parse also accepts
									// numeric text. Names it rejects fall through to the
									// alternative spellings below.
									ap.Status = (AudioPointStatus) Enum.Parse(typeof(AudioPointStatus), node.InnerText);
								} catch (ArgumentException) {
									// "Normal" and "AlwaysResponse" both mean Heard, "DidNotTest"
									// and "CouldNotTest" both mean DidNotTest, and any other text
									// means Init, so ExportCurveToXML will skip that point later.
									switch (node.InnerText) {
									case "Normal":
									case "AlwaysResponse":
										ap.Status = AudioPointStatus.Heard;
										break;
									case "NoResponse":
										ap.Status = AudioPointStatus.NoResponse;
										break;
									case "DidNotTest":
									case "CouldNotTest":
										ap.Status = AudioPointStatus.DidNotTest;
										break;
									default:
										ap.Status = AudioPointStatus.Init;
										break;
									}
								}
								break;
							}
						}
                        // The slot comes from GetFreqIndex, so a 2000 Hz point replaces Curve[6].
                        // The list must already hold that slot, and an unlisted frequency gives
                        // -1, which makes the indexer throw.
                        aud.Curve[GetFreqIndex(ap.Freq1)] = ap;
					}
				}
				// Runs after every point is placed and adjusts this instance's MeasCond, not the
				// one belonging to aud.
				HandleCurveTypeMap(MeasCond);
		}
		/// <summary>
		/// Sets one MeasCond field for each recognised child element and ignores unknown tags. Enum
		/// names not in the target enum and numbers outside the short range throw out of this
		/// method.
		/// </summary>
		public void ParseMeasurementConditionsFromXML(XmlNode measCondElement, MeasCond measCond){
			foreach (XmlNode cond in measCondElement.ChildNodes) {
				switch (cond.Name) {
					case "StimulusSignalType":
						measCond.SignalType1 = (SignalType) Enum.Parse(typeof(SignalType), cond.InnerText);
						break;
					case "MaskingSignalType":
						measCond.SignalType2 = (SignalType)Enum.Parse(typeof(SignalType), cond.InnerText);
						break;
					case "StimulusSignalOutput":
						measCond.SignalOutput1 = (SignalOutput)Enum.Parse(typeof(SignalOutput), cond.InnerText);
						break;
					case "MaskingSignalOutput":
						measCond.SignalOutput2 = (SignalOutput)Enum.Parse(typeof(SignalOutput), cond.InnerText);
						break;
					// Both spellings are accepted for the stimulus weighting; export writes only
					// "StimulusdBWeighting".
					case "StimulusdWeighting":
					case "StimulusdBWeighting":
						measCond.DbWeighting1 = (dBWeighting)Enum.Parse(typeof(dBWeighting), cond.InnerText);
						break;
					case "MaskingdBWeighting":
						measCond.DbWeighting2 = (dBWeighting)Enum.Parse(typeof(dBWeighting), cond.InnerText);
						break;
					case "StimulusPresentationType":
						measCond.PresentType1 = (PresentType)Enum.Parse(typeof(PresentType), cond.InnerText);
						break;
					case "MaskingPresentationType":
						measCond.PresentType2 = (PresentType)Enum.Parse(typeof(PresentType), cond.InnerText);
						break;
					case "StimulusTransducerType":
						measCond.TransType1 = (TransType)Enum.Parse(typeof(TransType), cond.InnerText);
						break;
					case "MaskingTransducerType":
						measCond.TransType2 = (TransType)Enum.Parse(typeof(TransType), cond.InnerText);
						break;
					case "TransducerDescription":
						measCond.TransDescr = cond.InnerText;
						// Handles the prefix the same way ParseMeasCond does, e.g. "#1_12" gives
						// CurveType User1 and TransDescr "12".
						if (measCond.TransDescr.StartsWith("#1_") || measCond.TransDescr.StartsWith("#2_"))
						{
							measCond.CurveType = measCond.TransDescr.StartsWith("#1_") ? CurveType.User1 : CurveType.User2;
							measCond.TransDescr = measCond.TransDescr.Remove(0, 3);
						}
						break;
					case "StimulusTransducerCalibrationStandard":
						measCond.TransCalStand1 = (TransCalStand)Enum.Parse(typeof(TransCalStand), cond.InnerText);
						break;
					case "MaskingTransducerCalibrationStandard":
						measCond.TransCalStand2 = (TransCalStand)Enum.Parse(typeof(TransCalStand), cond.InnerText);
						break;
					case "HearingInstrument_1_Condition":
						measCond.Condition1 = (HiCondition)Enum.Parse(typeof(HiCondition), cond.InnerText);
						break;
					case "HearingInstrument_2_Condition":
						measCond.Condition2 = (HiCondition)Enum.Parse(typeof(HiCondition), cond.InnerText);
						break;

					case "HearingInstrumentDescription":
						measCond.HIDescr = cond.InnerText;
						break;
					case "StimulusAuxiliary":
						measCond.AUXParm1 = (AuxiliaryParameter_Type) Enum.Parse(typeof(AuxiliaryParameter_Type), cond.InnerText);
						break;
					case "MaskingAuxiliary":
						measCond.AUXParm2 = (AuxiliaryParameter_Type)Enum.Parse(typeof(AuxiliaryParameter_Type), cond.InnerText);
						break;
					case "WordListName":
						measCond.WordListName = cond.InnerText;
						break;
					case "AuxiliaryParameterDescription":
						measCond.AUXParmDescr = cond.InnerText;
						break;
					case "SpeechThresholdType":
						measCond.SpeechThresType = (SpeechThresholdType)Enum.Parse(typeof(SpeechThresholdType), cond.InnerText);
						break;
					case "StimulusOnTime":
						// Time, SISI and modulation values are stored exactly as given; a field
						// absent from the XML keeps its earlier value, and the exporter omits
						// fields that hold -32767.
						measCond.OnTime1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingOnTime":
						measCond.OnTime2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusOffTime":
						measCond.OffTime1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingOffTime":
						measCond.OffTime2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusSiSiParameter":
						measCond.SISIParm1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingSiSiParameter":
						measCond.SISIParm2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusWarbleModulation":
						measCond.WarbleModFreq1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingWarbleModulation":
						measCond.WarbleModFreq2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusWarbleModulationSize":
						measCond.WarbleModSize1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingWarbleModulationSize":
						measCond.WarbleModSize2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusFrequencyModulation":
						measCond.FMModSize1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingFrequencyModulation":
						measCond.FMModSize2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusAmplitudeModulation":
						measCond.AMModSize1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingAmplitudeModulation":
						measCond.AMModSize2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusPulseModulation":
						measCond.PulseModFreq1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingPulseModulation":
						measCond.PulseModFreq2 = Convert.ToInt16(cond.InnerText);
						break;
					case "StimulusPulseCycle":
						measCond.PulseDutyCycle1 = Convert.ToInt16(cond.InnerText);
						break;
					case "MaskingPulseCycle":
						measCond.PulseDutyCycle2 = Convert.ToInt16(cond.InnerText);
						break;
				}
			}
			// Indexes are recomputed only after every child has been read, because SignalOutput1
			// may appear anywhere in the list. The ear protection lookup then uses this instance's
			// TransDescr.
			HandleMeasCondMap(measCond);
			FindEarProtectionData();
		}

		/// <summary>
		/// The setter replaces the whole object; later parses, exports and the EarProtection setter
		/// all use the new one.
		/// </summary>
		public MeasCond MeasCond
		{
			get
			{
				return _measCond;
			}
			set
			{
				_measCond = value;
			}
		}

		public short CurveCapacity 
		{
			get
			{
				return this._curveCapacity;
			}
			set
			{
				_curveCapacity = value;
			}
		}
		
		public bool IsInitialized
		{
			get
			{
				return _isInitialized;
			}
			set
			{
				_isInitialized = value;
			}
		}
		/// <summary>
		/// Virtual so that subclasses can base it on something other than the flag AddAudioPoint
		/// sets.
		/// </summary>
		public virtual bool HasData
		{
			get
			{
				return _hasdata;
			}
			set
			{
				_hasdata = value;
			}
		}

		/// <summary>
		/// Setting this also rewrites MeasCond.TransDescr to a prefix plus the ID. Any curve type
		/// other than User1 gets "#2_", so an ID of 4 on an HL curve becomes "#2_4".
		/// </summary>
		public EarProtection EarProtection 
		{
			get
			{
				return this._earProtection;		
			}
			set
			{
				_earProtection = value;
				string prefix = (_measCond.CurveType == CurveType.User1) ? "#1_" : "#2_";
				_measCond.TransDescr = prefix + _earProtection.ID;
			}
		} 

		/// <summary>
		/// Gets and sets the static table, so a new array here changes frequency lookups for every
		/// instance.
		/// </summary>
		public short[] Freqs 
		{
			get
			{
				return _freqs;
			}
			set
			{
				_freqs = value;
			}
		}

		/// <summary>
		/// Gives the same count as GetNumberofEnabledAudioPoints, but it is not virtual, so
		/// overrides of that method do not affect it.
		/// </summary>
		public int GetCurveCount()
		{
			int count = 0;
			for (int i = 0; i < _curve.Count; i++)
			{
				if (_curve[i].Enabled)
					count++;
			}
			return count;
		}

		/// <summary>
		/// Exposes the live list; the setter swaps it out entirely, and the new list's Capacity
		/// then decides how many points AddAudioPoint accepts.
		/// </summary>
		public List<AudioPoint> Curve 
		{
			get
			{
				return this._curve;
			}

			set
			{
				_curve = value;
			}
		}
		/// <summary>
		/// Read-only access that returns null for any index outside the list, where Curve[index]
		/// would throw instead.
		/// </summary>
		public AudioPoint this[int index]
		{
			get
			{
				if (index >= 0 && index < Curve.Count)
					return Curve[index];
				else
					return null;
			}
		}
		
	}	
}
