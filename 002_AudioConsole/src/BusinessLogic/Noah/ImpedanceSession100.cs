/*
 * Reads and writes one impedance session record in a fixed binary layout of Int16 fields. The
 * layout holds three tympanograms, sixteen reflex tests, a block the reader skips, an 11-byte
 * reserved block and an optional private tail. The BlobReader constructor parses in the same order
 * that EncodeData writes, so both sides must change together. The length of the tail left after
 * the fixed part decides which private layout is read, and it sets the shared BetaVersionData flag
 * on GeneralHelper. The private tail carries four strings, a copy of reflex slot 3 and, in the
 * longer layout, ten extra reflex tests.
 */
using Quadetor.Common;

namespace AudioConsole.BusinessLogic.Noah
{
	public class ImpedanceSession100
	{
		/// <summary>
		/// Three tympanogram slots. ParseTympanogram always returns three, but EncodeTympanogram
		/// writes whatever length this array has, so a round trip only lines up while it stays at
		/// three.
		/// </summary>
		private NoahTympObject[] _tympTests = new NoahTympObject[3];
		/// <summary>
		/// Sixteen reflex slots, matching ParseReflexTest. Slot 3 is the one that the private tail
		/// writes and later restores.
		/// </summary>
		private NoahReflexTestObject[] _reflexTests = new NoahReflexTestObject[16];
		/// <summary>
		/// EncodeData writes the intact and perforated tests, but the parsing constructor skips
		/// their bytes, so after parsing they still hold these default objects.
		/// </summary>
		private NoahEtfPerfTest _perforatedTest	= new NoahEtfPerfTest();
		private NoahTEtfIntactTest _intactTest	= new NoahTEtfIntactTest();
		/// <summary>
		/// Ten extra reflex tests kept only in the private tail. They are filled from the blob only
		/// when the release layout is detected; otherwise they stay as the defaults from
		/// InitObjects.
		/// </summary>
		private NoahReflexTestObject[] _privateReflexTests = new NoahReflexTestObject[10];

		/// <summary>
		/// These strings are written with fixed widths of 100, 100, 100 and 255 chars and start
		/// empty, so a blob without a private tail leaves them empty.
		/// </summary>
		private string _testMethod						= "";	
		private string _notes							= "";
		private string _department						= "";
		private string _firmSchool						= "";
	

		/// <summary>
		/// Written as-is after the perforated test. The reader skips the same 11 bytes without
		/// storing them, so a parsed session keeps this zero-filled array.
		/// </summary>
		public byte[] _reserved							= new byte[11];


		/// <summary>
		/// Every slot is filled with a default object, so encoding a fresh session writes default
		/// values instead of meeting null slots.
		/// </summary>
		public ImpedanceSession100()
		{
			InitObjects();
		}

		/// <summary>
		/// Ensures that the objects are always instantiated when this class is constructed
		/// </summary>
		private void InitObjects()
		{
			int i;

			for (i=0; i<_tympTests.Length; i++)
				_tympTests[i] = new NoahTympObject();

			for (i=0; i<_reflexTests.Length; i++)
				_reflexTests[i] = new NoahReflexTestObject();

			for (i=0; i<_privateReflexTests.Length; i++)
				_privateReflexTests[i] = new NoahReflexTestObject();
		}

		/// <summary>
		/// Reads in the exact order EncodeData writes. InitObjects runs first, so any array the
		/// blob does not replace still holds default objects.
		/// </summary>
		public ImpedanceSession100(BlobReader br)
		{
			InitObjects();
			
			_tympTests						= ParseTympanogram(br);
			_reflexTests					= ParseReflexTest(br);
			// These 5344 bytes cover the section where EncodeData puts the intact and perforated
			// tests. They are skipped rather than parsed, and the next 11 skipped bytes line up
			// with _reserved.
			br.ReadBytes(5344);
			br.ReadBytes(11);

			// The tail length picks the layout. One reflex record is 398 Int16 values, 796 bytes:
			// 128 points of three values, two unit values, the result, seven conditions and four
			// canal-volume values. So 1906 is 1110 bytes of strings plus one record, and 9866 adds
			// the ten private records (7960 bytes).
			long remainingBytes             = br.BaseStream.Length-br.BaseStream.Position;

			// Either branch sets the process-wide BetaVersionData flag before reading. Any other
			// tail length, zero included, reads nothing more and leaves the flag and the private
			// fields as they were.
			if (remainingBytes > 0 && remainingBytes == 9866) // Release version
			{
				GeneralHelper.GetInstance.BetaVersionData	= false;
				ParsePrivateDataReleaseVersion(br);
			}
			else if (remainingBytes > 0 && remainingBytes == 1906) 
			{
				GeneralHelper.GetInstance.BetaVersionData	= true;
				ParsePrivateDataBetaVersion(br);
			}
		}

		/// <summary>
		/// Writes the full record. The private tail always carries reflex slot 3, whatever its
		/// frequency, so it is the 9866 bytes that the reader takes as the release layout.
		/// </summary>
		public void EncodeData(BlobWriter bw)
		{
			// Sections go out in the order the parsing constructor expects; moving any call shifts
			// every later field.
			EncodeTympanogram(bw);
			EncodeReflexTest(bw);
			EncodeIntactTest(bw);
			EncodePerforatedTest(bw);
			bw.Write(_reserved);

			// The private tail begins here, so the bytes written from this point on are what
			// remainingBytes measures on read.
			bw.WriteStringWChars( TestMethod, 100 );
			bw.WriteStringWChars( Department, 100  );
			bw.WriteStringWChars( FirmSchool, 100  );
			bw.WriteStringWChars( Notes, 255  );

			#region Private data for 3000Hz Reflex test - first data only

			// Only slot 3 is carried in the private area, a 3000 Hz test or not. The reader puts it
			// back into this same slot.
			NoahReflexTestObject reflexTest30000Hz = _reflexTests[3];

			{
				// ReflexCrv
				EncodeReflexCrv(bw, reflexTest30000Hz.ReflexCrv);
				bw.Write( reflexTest30000Hz.ReflexResult);
				bw.Write( reflexTest30000Hz.MeasCond.SignalLevel);
				bw.Write( reflexTest30000Hz.MeasCond.SignalType);
				bw.Write( reflexTest30000Hz.MeasCond.SignalOutput );
				bw.Write(  reflexTest30000Hz.MeasCond.Frequency );
				bw.Write(  reflexTest30000Hz.MeasCond.Pressure );
				bw.Write(  reflexTest30000Hz.MeasCond.ProbeFreq );
				bw.Write(  reflexTest30000Hz.MeasCond.TestType );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplVal.ArgCompl1 );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplVal.ArgCompl2 );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplUnit.ArgUnit1 );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplUnit.ArgUnit2 );
			}
			#endregion
			// The ten private tests follow slot 3, which turns the shorter layout into the longer
			// one.
			EncodePrivateReflexTest(bw);
		}

		/// <summary>
		/// Writes only the private tail: the strings, slot 3 and the ten private tests, with no
		/// tympanogram or reflex section. The layout is the same as the end of EncodeData.
		/// </summary>
		public void EncodePrivateData(BlobWriter bw)
		{
			bw.WriteStringWChars( TestMethod, 100 );
			bw.WriteStringWChars( Department, 100  );
			bw.WriteStringWChars( FirmSchool, 100  );
			bw.WriteStringWChars( Notes, 255  );

			#region Private data for 3000Hz Reflex test - first data only
			NoahReflexTestObject reflexTest30000Hz = _reflexTests[3];

			{
				// ReflexCrv
				EncodeReflexCrv(bw, reflexTest30000Hz.ReflexCrv);
				bw.Write( reflexTest30000Hz.ReflexResult);
				bw.Write( reflexTest30000Hz.MeasCond.SignalLevel);
				bw.Write( reflexTest30000Hz.MeasCond.SignalType);
				bw.Write( reflexTest30000Hz.MeasCond.SignalOutput );
				bw.Write(  reflexTest30000Hz.MeasCond.Frequency );
				bw.Write(  reflexTest30000Hz.MeasCond.Pressure );
				bw.Write(  reflexTest30000Hz.MeasCond.ProbeFreq );
				bw.Write(  reflexTest30000Hz.MeasCond.TestType );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplVal.ArgCompl1 );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplVal.ArgCompl2 );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplUnit.ArgUnit1 );
				bw.Write(  reflexTest30000Hz.MeasCond.CanalVolume.ComplUnit.ArgUnit2 );
			}
			#endregion
			EncodePrivateReflexTest(bw);
		}


		/// <summary>
		/// For each tympanogram this writes the curve, then maximum compliance, canal volume and
		/// gradient, then DaPa, Hertz, result and three measurement conditions. That is the order
		/// ParseTympanogram reads.
		/// </summary>
		private void EncodeTympanogram(BlobWriter bw)
		{
			for (int i=0; i<_tympTests.Length; i++)
			{
				NoahTympObject tym = _tympTests[i];
			
				EncodeComplCrv(bw, tym.ComplCrv);

				bw.Write(tym.MaxCompl.ComplVal.ArgCompl1);
				bw.Write(tym.MaxCompl.ComplVal.ArgCompl2);
				bw.Write(tym.MaxCompl.ComplUnit.ArgUnit1);
				bw.Write(tym.MaxCompl.ComplUnit.ArgUnit2);

				bw.Write(tym.CanalVolume.ComplVal.ArgCompl1);
				bw.Write(tym.CanalVolume.ComplVal.ArgCompl2);
				bw.Write(tym.CanalVolume.ComplUnit.ArgUnit1);
				bw.Write(tym.CanalVolume.ComplUnit.ArgUnit2);

				bw.Write(tym.Gradient.GradiantVal.ArgCompl1);
				bw.Write(tym.Gradient.GradiantVal.ArgCompl2);
				bw.Write(tym.Gradient.GradiantUnit);

				bw.Write(tym.DaPa);
				bw.Write(tym.Hertz);
				bw.Write(tym.TympResult);

				bw.Write(tym.MeasCond.DaPaSec);
				bw.Write(tym.MeasCond.RecordMode);
				bw.Write(tym.MeasCond.Hertz);
			}
		}

		/// <summary>
		/// Writes every slot in the field order ParseReflexTest reads, so the section holds exactly
		/// one record per array entry.
		/// </summary>
		private void EncodeReflexTest(BlobWriter bw)
		{
			for (int i=0; i<_reflexTests.Length; i++)
			{
				NoahReflexTestObject rt				= _reflexTests[i];
				// A fresh default object is built for each slot, and it is written only when that
				// slot's frequency is 3000.
				NoahReflexTestObject zeroReflexTest	= new NoahReflexTestObject(); 

				// Example: slot 5 with Frequency 3000 is written here as a default record. Slot 3
				// with Frequency 3000 is also blanked in this section, but its real values go into
				// the private tail.
				if( _reflexTests[i].MeasCond.Frequency != 3000 )
				{
					EncodeReflexCrv(bw, rt.ReflexCrv);
					bw.Write( rt.ReflexResult);
					bw.Write( rt.MeasCond.SignalLevel);
					bw.Write( rt.MeasCond.SignalType);
					bw.Write( rt.MeasCond.SignalOutput );
					bw.Write(  rt.MeasCond.Frequency );
					bw.Write(  rt.MeasCond.Pressure );
					bw.Write(  rt.MeasCond.ProbeFreq );
					bw.Write(  rt.MeasCond.TestType );
					bw.Write(  rt.MeasCond.CanalVolume.ComplVal.ArgCompl1 );
					bw.Write(  rt.MeasCond.CanalVolume.ComplVal.ArgCompl2 );
					bw.Write(  rt.MeasCond.CanalVolume.ComplUnit.ArgUnit1 );
					bw.Write(  rt.MeasCond.CanalVolume.ComplUnit.ArgUnit2 );
				}
				else
				{
					EncodeReflexCrv(bw, zeroReflexTest.ReflexCrv);
					bw.Write( zeroReflexTest.ReflexResult);
					bw.Write( zeroReflexTest.MeasCond.SignalLevel);
					bw.Write( zeroReflexTest.MeasCond.SignalType);
					bw.Write( zeroReflexTest.MeasCond.SignalOutput );
					bw.Write(  zeroReflexTest.MeasCond.Frequency );
					bw.Write(  zeroReflexTest.MeasCond.Pressure );
					bw.Write(  zeroReflexTest.MeasCond.ProbeFreq );
					bw.Write(  zeroReflexTest.MeasCond.TestType );
					bw.Write(  zeroReflexTest.MeasCond.CanalVolume.ComplVal.ArgCompl1 );
					bw.Write(  zeroReflexTest.MeasCond.CanalVolume.ComplVal.ArgCompl2 );
					bw.Write(  zeroReflexTest.MeasCond.CanalVolume.ComplUnit.ArgUnit1 );
					bw.Write(  zeroReflexTest.MeasCond.CanalVolume.ComplUnit.ArgUnit2 );
				}
			}
		}

		/// <summary>
		/// Writes all ten private tests back to back in the reflex record layout.
		/// ParsePrivateReflexTest reads exactly ten, so this array must keep ten entries.
		/// </summary>
		private void EncodePrivateReflexTest(BlobWriter bw)
		{
			for (int i=0; i<_privateReflexTests.Length; i++)
			{
				NoahReflexTestObject rt			= _privateReflexTests[i];

				// ReflexCrv
				EncodeReflexCrv(bw, rt.ReflexCrv);
				bw.Write( rt.ReflexResult);
				bw.Write( rt.MeasCond.SignalLevel);
				bw.Write( rt.MeasCond.SignalType);
				bw.Write( rt.MeasCond.SignalOutput );
				bw.Write(  rt.MeasCond.Frequency );
				bw.Write(  rt.MeasCond.Pressure );
				bw.Write(  rt.MeasCond.ProbeFreq );
				bw.Write(  rt.MeasCond.TestType );
				bw.Write(  rt.MeasCond.CanalVolume.ComplVal.ArgCompl1 );
				bw.Write(  rt.MeasCond.CanalVolume.ComplVal.ArgCompl2 );
				bw.Write(  rt.MeasCond.CanalVolume.ComplUnit.ArgUnit1 );
				bw.Write(  rt.MeasCond.CanalVolume.ComplUnit.ArgUnit2 );
			}
		}

		/// <summary>
		/// Writes each point as pressure plus two compliance values, then the two unit values once
		/// for the whole curve. ParseComplCrv reads a fixed 250 points, so the curve must hold 250
		/// points to round trip.
		/// </summary>
		private void EncodeComplCrv(BlobWriter bw, ComplCrv complCrv)
		{
			ComplPoint[] cps = complCrv.ComplPoints;
			foreach (ComplPoint cp in cps)
			{
				bw.Write(cp.DaPa_pressure);
				bw.Write(cp.Compliance.ArgCompl1);
				bw.Write(cp.Compliance.ArgCompl2);
			}
			bw.Write(complCrv.ComplUnit.ArgUnit1);
			bw.Write(complCrv.ComplUnit.ArgUnit2);
		}

		/// <summary>
		/// Follows the same pattern as EncodeComplCrv but writes time instead of pressure.
		/// ParseReflexCrv expects exactly 128 points.
		/// </summary>
		private void EncodeReflexCrv(BlobWriter bw, ReflexCrv reflexCrv)
		{
			ReflexPoint[] rps = reflexCrv.ReflexPoints;
			foreach (ReflexPoint rp in rps)
			{
				bw.Write(rp.Time1000);
				bw.Write(rp.Compliance.ArgCompl1);
				bw.Write(rp.Compliance.ArgCompl2);
			}
			bw.Write(reflexCrv.ComplUnit.ArgUnit1);
			bw.Write(reflexCrv.ComplUnit.ArgUnit2);
		}

		/// <summary>
		/// The three curves come first, then the three pressures, the canal volume and the three
		/// measurement conditions.
		/// </summary>
		private void EncodeIntactTest(BlobWriter bw)
		{
			EncodeComplCrv(bw, _intactTest.ComplianceCrv[0]);
			EncodeComplCrv(bw, _intactTest.ComplianceCrv[1]);
			EncodeComplCrv(bw, _intactTest.ComplianceCrv[2]);
			
			bw.Write(_intactTest.Pressure1);
			bw.Write(_intactTest.Pressure2);
			bw.Write(_intactTest.Pressure3);
			bw.Write(_intactTest.CanalVolume.ComplVal.ArgCompl1);
			bw.Write(_intactTest.CanalVolume.ComplVal.ArgCompl2);
			bw.Write(_intactTest.CanalVolume.ComplUnit.ArgUnit1);
			bw.Write(_intactTest.CanalVolume.ComplUnit.ArgUnit2);
			bw.Write(_intactTest.MeasCond.DaPaSec);
			bw.Write(_intactTest.MeasCond.RecordMode);
			bw.Write(_intactTest.MeasCond.Hertz);
		}

		/// <summary>
		/// Writes each pressure point as time and pressure, then the three open points and the
		/// three close points.
		/// </summary>
		private void EncodePerforatedTest(BlobWriter bw)
		{
			PressurePoint[] ptPoints = _perforatedTest.PressurePoint;
			foreach (PressurePoint ptPoint in ptPoints)
			{
				bw.Write(ptPoint.Time);
				bw.Write(ptPoint.Pressure);
			}

			bw.Write(_perforatedTest.OpenPoint1);
			bw.Write(_perforatedTest.OpenPoint2);
			bw.Write(_perforatedTest.OpenPoint3);
			bw.Write(_perforatedTest.ClosePoint1);
			bw.Write(_perforatedTest.ClosePoint2);
			bw.Write(_perforatedTest.ClosePoint3);
		}

		/// <summary>
		/// Reads the shorter tail: the four strings, then one reflex record that replaces slot 3 of
		/// the main array.
		/// </summary>
		private void ParsePrivateDataBetaVersion(BlobReader br)
		{
			// CII beta version

			_testMethod                 = br.ReadStringWChars(100);
			_department                 = br.ReadStringWChars(100);
			_firmSchool                 = br.ReadStringWChars(100);
			_notes                      = br.ReadStringWChars(255);

			NoahReflexTestObject tempTest = new NoahReflexTestObject();

			ReflexCrv reflexCrv			= ParseReflexCrv(br);
			short reflexResult			= br.ReadInt16();
			// C# evaluates arguments left to right, so these nested ReadInt16 calls take from the
			// stream in written order: seven conditions, two compliance values, then two unit
			// values.
			ImpMeasCond impMeasCond = new ImpMeasCond(br.ReadInt16(),br.ReadInt16(),br.ReadInt16(),br.ReadInt16(),br.ReadInt16(),br.ReadInt16(),br.ReadInt16(),
				new Compliance(new ComplVal(br.ReadInt16(),br.ReadInt16()),new ComplUnit(br.ReadInt16(),br.ReadInt16())));

			tempTest                    = new NoahReflexTestObject(reflexCrv,reflexResult,impMeasCond);
			// Overwrites what ParseReflexTest put in slot 3, so the slot ends up holding the
			// private copy.
			_reflexTests[3]             = tempTest;
		}

		private void ParsePrivateDataReleaseVersion(BlobReader br)
		{
			// The release layout is the beta layout followed by ten private reflex records, so
			// this reuses that reader and then continues from where it stopped.
			ParsePrivateDataBetaVersion(br);

			// CII release version
			_privateReflexTests			= ParsePrivateReflexTest(br);
		}

		/// <summary>
		/// Converts the data in the BLOB format of Noah Tympanogram into C# data types, readable by Software
		/// </summary>
		/// <param name="br"></param>
		/// <returns></returns>
		private NoahTympObject[] ParseTympanogram(BlobReader br)
		{
			// Always reads three records. Each record is one 250-point compliance curve followed
			// by 17 Int16 values.
			NoahTympObject[] NoahTyms = new NoahTympObject[3];

			for (int i=0; i<NoahTyms.Length; i++)
			{
				// These log lines appear only when both logging and BLOB output are on; they do
				// not change what is read.
				if( LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog )
				{
					LogManager.GetInstance.AppendLineToLog( "------------------------------------------------------------------" );
					LogManager.GetInstance.AppendLineToLog( "Tympanogram #" + i + ":" );
					LogManager.GetInstance.AppendLineToLog( "------------------------------------------------------------------" );
				}

				ComplCrv complCrv		= ParseComplCrv(br);
				
				// In each Compliance the two value fields come before the two unit fields,
				// matching the write order in EncodeTympanogram.
				Compliance maxCompl		= new Compliance( new ComplVal( br.ReadInt16(), br.ReadInt16()), new ComplUnit( br.ReadInt16(), br.ReadInt16() ) );
				Compliance canalVolume	= new Compliance( new ComplVal( br.ReadInt16(), br.ReadInt16()), new ComplUnit( br.ReadInt16(), br.ReadInt16() ) );
				Gradient gradient		= new Gradient( new ComplVal( br.ReadInt16(), br.ReadInt16()), br.ReadInt16() );
				
				short DaPa				= br.ReadInt16();
				short Hertz				= br.ReadInt16();
				short Result			= br.ReadInt16();

				TyMeasCond measCond		= new TyMeasCond( br.ReadInt16(), br.ReadInt16(), br.ReadInt16() );
								

				NoahTyms[i] = new NoahTympObject( complCrv, maxCompl, canalVolume,
												  gradient, DaPa, Hertz, Result, measCond );

				if( LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog )
				{
					LogManager.GetInstance.AppendLineToLog("  MaxCompl (ComplUnit, ComplVal): (" 
															+ maxCompl.ComplUnit.ArgUnit1 + "," + maxCompl.ComplUnit.ArgUnit2 + ")("
															+ maxCompl.ComplVal.ArgCompl1 + "," + maxCompl.ComplVal.ArgCompl2 + ")" );
					LogManager.GetInstance.AppendLineToLog("  CanalVolume (ComplUnit, ComplVal): (" 
						+ canalVolume.ComplUnit.ArgUnit1 + "," + canalVolume.ComplUnit.ArgUnit2 + ")("
						+ canalVolume.ComplVal.ArgCompl1 + "," + canalVolume.ComplVal.ArgCompl2 + ")" );
					LogManager.GetInstance.AppendLineToLog("  Gradient (ComplVal gradiantVal, gradianUnit): (" 
						+ gradient.GradiantVal.ArgCompl1 + "," + gradient.GradiantVal.ArgCompl2 + ")("
						+ gradient.GradiantUnit+")");
					LogManager.GetInstance.AppendLineToLog("  DaPa: " + DaPa );
					LogManager.GetInstance.AppendLineToLog("  Hertz: " + Hertz );
					LogManager.GetInstance.AppendLineToLog("  TympResult: " + Result );
					LogManager.GetInstance.AppendLineToLog("  TyMeasCond (daPaSec,recordMode,hertz): (" 
						+ measCond.DaPaSec + "," + measCond.RecordMode + "," + measCond.Hertz + ")" );
					LogManager.GetInstance.AppendLineToLog( "------------------------------------------------------------------" );
				}
			}
			return NoahTyms;
		}

		/// <summary>
		/// Converts the data in the BLOB format of Noah ReflexTest into C# data types, readable by Software
		/// </summary>
		/// <param name="br"></param>
		/// <returns></returns>
		private NoahReflexTestObject[] ParseReflexTest(BlobReader br)
		{
			// Reads sixteen records of 796 bytes each, in the layout EncodeReflexTest writes.
			NoahReflexTestObject[] NoahReflexTests = new NoahReflexTestObject[16];

			for (int i=0; i<NoahReflexTests.Length; i++)
			{
				ReflexCrv reflexCrv			= ParseReflexCrv(br);
				
				short reflexResult			= br.ReadInt16();
				ImpMeasCond impMeasCond	= new ImpMeasCond(br.ReadInt16(), br.ReadInt16(), br.ReadInt16(), br.ReadInt16(),
					br.ReadInt16(), br.ReadInt16(), br.ReadInt16(), new Compliance(new ComplVal(br.ReadInt16(), br.ReadInt16()), 
					new ComplUnit(br.ReadInt16(), br.ReadInt16())));

				NoahReflexTests[i] = new NoahReflexTestObject(reflexCrv, reflexResult, impMeasCond);


				if( LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog )
				{
					LogManager.GetInstance.AppendLineToLog( "ReflexTest #" + i + ":" );
					LogManager.GetInstance.AppendLineToLog("  CanalVolume: " + impMeasCond.CanalVolume );
					LogManager.GetInstance.AppendLineToLog("  Frequency: " + impMeasCond.Frequency );
					LogManager.GetInstance.AppendLineToLog("  Pressure: " + impMeasCond.Pressure );
					LogManager.GetInstance.AppendLineToLog("  ProbeFreq: " + impMeasCond.ProbeFreq );
					LogManager.GetInstance.AppendLineToLog("  SignalLevel: " + impMeasCond.SignalLevel );
					LogManager.GetInstance.AppendLineToLog("  SignalOutput: " + impMeasCond.SignalOutput );
					LogManager.GetInstance.AppendLineToLog("  SignalType: " + impMeasCond.SignalType );
					LogManager.GetInstance.AppendLineToLog("  TestType: " + impMeasCond.TestType );
				}
			}
			return NoahReflexTests;
		}

		/// <summary>
		/// Uses the same record layout as ParseReflexTest but reads a fixed ten records, and only
		/// from the release tail.
		/// </summary>
		private NoahReflexTestObject[] ParsePrivateReflexTest(BlobReader br)
		{
			NoahReflexTestObject[] NoahReflexTests = new NoahReflexTestObject[10];

			for (int i=0; i<NoahReflexTests.Length; i++)
			{
				ReflexCrv reflexCrv			= ParseReflexCrv(br);
				
				short reflexResult			= br.ReadInt16();
				ImpMeasCond impMeasCond	= new ImpMeasCond(br.ReadInt16(), br.ReadInt16(), br.ReadInt16(), br.ReadInt16(),
					br.ReadInt16(), br.ReadInt16(), br.ReadInt16(), new Compliance(new ComplVal(br.ReadInt16(), br.ReadInt16()), 
					new ComplUnit(br.ReadInt16(), br.ReadInt16())));

				NoahReflexTests[i] = new NoahReflexTestObject(reflexCrv, reflexResult, impMeasCond);

				if( LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog )
				{
					LogManager.GetInstance.AppendLineToLog( "ReflexTest #" + i + ":" );
					LogManager.GetInstance.AppendLineToLog("  CanalVolume: " + impMeasCond.CanalVolume );
					LogManager.GetInstance.AppendLineToLog("  Frequency: " + impMeasCond.Frequency );
					LogManager.GetInstance.AppendLineToLog("  Pressure: " + impMeasCond.Pressure );
					LogManager.GetInstance.AppendLineToLog("  ProbeFreq: " + impMeasCond.ProbeFreq );
					LogManager.GetInstance.AppendLineToLog("  SignalLevel: " + impMeasCond.SignalLevel );
					LogManager.GetInstance.AppendLineToLog("  SignalOutput: " + impMeasCond.SignalOutput );
					LogManager.GetInstance.AppendLineToLog("  SignalType: " + impMeasCond.SignalType );
					LogManager.GetInstance.AppendLineToLog("  TestType: " + impMeasCond.TestType );
				}
			}
			return NoahReflexTests;
		}

		/// <summary>
		/// Converts the data in the BLOB format of Noah NoahEtfIntactTest into C# data types, readable by Software
		/// </summary>
		/// <param name="br"></param>

		private void ParseEtfIntactTest(BlobReader br)
		{
			ComplCrv ComplianceCrv1			= ParseComplCrv(br);
			ComplCrv ComplianceCrv2			= ParseComplCrv(br);
			ComplCrv ComplianceCrv3			= ParseComplCrv(br);
		}

		/// <summary>
		/// Converts the data in the BLOB format of Noah NoahEtfPerfTest into C# data types, readable by Software
		/// </summary>
		/// <param name="br"></param>

		private void ParseEtfPerfTest(BlobReader br)
		{
			ComplCrv complCrv1			= ParseComplCrv(br);
			ComplCrv complCrv2			= ParseComplCrv(br);
			ComplCrv complCrv3			= ParseComplCrv(br);
		}

		private ComplCrv ParseComplCrv(BlobReader br)
		{
			// The point count is fixed at 250 whatever the content. Each point is a pressure and
			// two compliance values, and the unit pair for the whole curve follows them.
			ComplPoint[] compPoints = new ComplPoint[250];
			for (int i=0; i<250; i++)
			{
				compPoints[i] = new ComplPoint(br.ReadInt16(), new ComplVal(br.ReadInt16(), br.ReadInt16()));
			}
			ComplUnit complUnit			= new ComplUnit(br.ReadInt16(), br.ReadInt16());

			if( LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog )
			{
				foreach( ComplPoint p in compPoints )
				{
					LogManager.GetInstance.AppendLineToLog("  CP: (DaPa:" + p.DaPa_pressure + ",ComplVal:" + p.Compliance.ArgCompl1 + "," + p.Compliance.ArgCompl2 + ")" );
				}
				LogManager.GetInstance.AppendLineToLog("  ComplUnit: " + complUnit.ArgUnit1 + "," + complUnit.ArgUnit2 + ")" );
			}
			return new ComplCrv(compPoints, complUnit); 	
		}

		private ReflexCrv ParseReflexCrv(BlobReader br)
		{
			// Reads a fixed 128 points, each a time and two compliance values, then the unit pair.
			ReflexPoint[] reflexPoints = new ReflexPoint[128];
			for (int i=0; i<128; i++)
			{
				reflexPoints[i] = new ReflexPoint(br.ReadInt16(), new ComplVal(br.ReadInt16(), br.ReadInt16()));
			}
			ComplUnit complUnit			= new ComplUnit(br.ReadInt16(), br.ReadInt16());

			if( LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog )
			{
				foreach( ReflexPoint p in reflexPoints )
				{
					LogManager.GetInstance.AppendLineToLog("  RP: (T1000:" + p.Time1000 + ",ComplVal:" + p.Compliance.ArgCompl1 + "," + p.Compliance.ArgCompl2 + ")" );
				}
				LogManager.GetInstance.AppendLineToLog("  ComplUnit: " + complUnit.ArgUnit1 + "," + complUnit.ArgUnit2 + ")" );
			}
			return new ReflexCrv(reflexPoints, complUnit); 
		}

		#region Properties
		/// <summary>
		/// The setter accepts an array of any length, but the reader always produces three entries
		/// while the writer writes however many it is given.
		/// </summary>
		public NoahTympObject[] Tymptests
		{
			get { return _tympTests;}
			set { _tympTests = value;}
		}

		/// <summary>
		/// Replacing this array also replaces the object in slot 3, which is the one copied into
		/// the private tail.
		/// </summary>
		public NoahReflexTestObject[] Reflextests
		{
			get { return _reflexTests; }
			set { _reflexTests = value; }
		}

		public string TestMethod
		{
			get { return _testMethod;}
			set { _testMethod = value;}
		}
		public string FirmSchool
		{
			get { return _firmSchool;}
			set { _firmSchool = value;}
		}
		public string Notes
		{
			get { return _notes;}
			set { _notes = value;}
		}
		public string Department
		{
			get { return _department;}
			set { _department = value;}
		}

		/// <summary>
		/// After a tail that is short or has an unrecognised length, this still holds the default
		/// objects from InitObjects.
		/// </summary>
		public NoahReflexTestObject[] PrivateReflexTests
		{
			get
			{
				return _privateReflexTests;
			}
			set
			{
				_privateReflexTests = value;
			}
		}

		#endregion	
	}
}
