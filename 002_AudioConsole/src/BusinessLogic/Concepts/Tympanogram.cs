using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Text;

namespace AudioConsole.BusinessLogic.Concepts
{
	/// <summary>
	/// A Tympanogram encapsulates all the tests performed in a acoustic impedance measureemnt
	/// session. A tympanogram is initiated by creating a new Tympanogram instance with no
	/// initial data, or a new instance given the blob data of an aleady performed
	/// tympanogram instance. Internal properties allow to access each and every parameter of
	/// the tympanogram. The Tympanogram instance performs necessary consistency checks across
	/// all parameters so they are verified on an object level. The user still has to manually
	/// update the database for changes to take effect, however. The tympanogram can be exported
	/// or parsed by using a XML struct. The Compliance curves, Reflex curve and parameters
	/// are by default hold on hexadecimal strings. The user can access the raw objects
	/// through the corresponding properties should he want to perform terms of actions on
	/// them.
	/// </summary>
    public class Tympanogram : Measure
    {
		public event EventHandler OnTympanogramChanged;
		private byte[] _data = null;

		/// <summary>
		/// Creates an instance of a Tympanogram, but not assign any raw data so
		/// no data can be retrieved unless new raw compliance test is added.
		/// </summary>
        public Tympanogram( int ID ) : base( ID, MeasureTypes.ImpedanceSession )
		{
			// init with empty data
			this.InitWithEmptyData();
		}

		/// <summary>
		/// Creates an instance of a Tympanogram without an ID and with empty test data.
		/// </summary>
		public Tympanogram() : base( MeasureTypes.ImpedanceSession )
		{
			// init with empty data
			this.InitWithEmptyData();
		}

		/// <summary>
		/// Exposes the Tympanogram's raw data where it has been encoded. Using this property one
		/// can serialize a Tympanogram instance to a database blob. The property is preferred
		/// used only for the purpose of updating the database. For most other tasks, the encoding
		/// is irrelevant to the user. A call the to Encode method performs the actual encoding
		/// of the raw data.
		/// </summary>
		public byte[] Data
		{
			get { return this._data; }
			set { this._data = value; }
		}

		/// <summary>
		/// Access the probe frequency used for tympanometry in this tympanogram.
		/// </summary>
		public short ProbeFreq
		{
			get { return this._prbFreq; }
			set { this._prbFreq = value; }
		}

		/// <summary>
		/// Gets the value that determines it an instance has any test data in encoded form.
		/// This can be used by the user to determine if the tympanogram has been already
		/// performed or not.
		/// </summary>
		public bool HasData
		{
			// The first pressure point of each curve is used as an "unmeasured" marker: data
			// counts as present when at least one ear's first point differs from -32767, and not
			// when both ears hold -32727.
			get { return ( this.LeftCompl.ComplCurve.CurvePoints[0].Pressure != -32767 || 
					this.RightCompl.ComplCurve.CurvePoints[0].Pressure != -32767 ) &&
                    !(this.LeftCompl.ComplCurve.CurvePoints[0].Pressure == -32727 && this.RightCompl.ComplCurve.CurvePoints[0].Pressure == -32727); }
		}

		/// <summary>
		/// Houses both the left and right compliance curves.
		/// </summary>
		private ComplianceTest[] _complTests = new ComplianceTest[2];

		/// <summary>
		/// Access the left ear compliance curve
		/// </summary>
		public ComplianceTest LeftCompl
		{
			get { return this._complTests[0]; }
			set { this._complTests[0] = value; }
		}

		/// <summary>
		/// Access the right ear compliance curve
		/// </summary>
		public ComplianceTest RightCompl
		{
			get { return this._complTests[1]; }
			set { this._complTests[1] = value; }
		}

		/// <summary>
		/// Houses all the reflex tests of a tympanogram.
		/// </summary>
		private ReflexTest[,] _reflexTests = new ReflexTest[4,5];

        /// <summary>
		/// Access the reflex curves for left ear Ipsilateral test, 500Hz.
		/// </summary>
		public ReflexTest LeftIpsi500Hz
		{
			get { return this._reflexTests[0,0]; }
			set { this._reflexTests[0,0] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear Ipsilateral test, 1000Hz.
		/// </summary>
		public ReflexTest LeftIpsi1000Hz
		{
			get { return this._reflexTests[0,1]; }
			set { this._reflexTests[0,1] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear Ipsilateral test, 2000Hz.
		/// </summary>
		public ReflexTest LeftIpsi2000Hz
		{
			get { return this._reflexTests[0,2]; }
			set { this._reflexTests[0,2] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear Ipsilateral test, 3000Hz.
		/// </summary>
		public ReflexTest LeftIpsi3000Hz
		{
			get { return this._reflexTests[0,3]; }
			set { this._reflexTests[0,3] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear Ipsilateral test, 4000Hz.
		/// </summary>
		public ReflexTest LeftIpsi4000Hz
		{
			get { return this._reflexTests[0,4]; }
			set { this._reflexTests[0,4] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear Ipsilateral test, 500Hz.
		/// </summary>
		public ReflexTest RightIpsi500Hz
		{
			get { return this._reflexTests[1,0]; }
			set { this._reflexTests[1,0] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear Ipsilateral test, 1000Hz.
		/// </summary>
		public ReflexTest RightIpsi1000Hz
		{
			get { return this._reflexTests[1,1]; }
			set { this._reflexTests[1,1] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear Ipsilateral test, 2000Hz.
		/// </summary>
		public ReflexTest RightIpsi2000Hz
		{
			get { return this._reflexTests[1,2]; }
			set { this._reflexTests[1,2] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear Ipsilateral test, 3000Hz.
		/// </summary>
		public ReflexTest RightIpsi3000Hz
		{
			get { return this._reflexTests[1,3]; }
			set { this._reflexTests[1,3] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear Ipsilateral test, 4000Hz.
		/// </summary>
		public ReflexTest RightIpsi4000Hz
		{
			get { return this._reflexTests[1,4]; }
			set { this._reflexTests[1,4] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear contralateral test, 500Hz.
		/// </summary>
		public ReflexTest LeftContra500Hz
		{
			get { return this._reflexTests[2,0]; }
			set { this._reflexTests[2,0] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear contralateral test, 1000Hz.
		/// </summary>
		public ReflexTest LeftContra1000Hz
		{
			get { return this._reflexTests[2,1]; }
			set { this._reflexTests[2,1] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear contralateral test, 2000Hz.
		/// </summary>
		public ReflexTest LeftContra2000Hz
		{
			get { return this._reflexTests[2,2]; }
			set { this._reflexTests[2,2] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear contralateral test, 3000Hz.
		/// </summary>
		public ReflexTest LeftContra3000Hz
		{
			get { return this._reflexTests[2,3]; }
			set { this._reflexTests[2,3] = value; }
		}
		/// <summary>
		/// Access the reflex curves for left ear contralateral test, 4000Hz.
		/// </summary>
		public ReflexTest LeftContra4000Hz
		{
			get { return this._reflexTests[2,4]; }
			set { this._reflexTests[2,4] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear contralateral test, 500Hz.
		/// </summary>
		public ReflexTest RightContra500Hz
		{
			get { return this._reflexTests[3,0]; }
			set { this._reflexTests[3,0] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear contralateral test, 1000Hz.
		/// </summary>
		public ReflexTest RightContra1000Hz
		{
			get { return this._reflexTests[3,1]; }
			set { this._reflexTests[3,1] = value; }
		}
		/// <summary>
		/// Access the right ear contralateral reflex curves, 2000Hz.
		/// </summary>
		public ReflexTest RightContra2000Hz
		{
			get { return this._reflexTests[3,2]; }
			set { this._reflexTests[3,2] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear contralateral test, 3000Hz.
		/// </summary>
		public ReflexTest RightContra3000Hz
		{
			get { return this._reflexTests[3,3]; }
			set { this._reflexTests[3,3] = value; }
		}
		/// <summary>
		/// Access the reflex curves for right ear contralateral test, 4000Hz.
		/// </summary>
		public ReflexTest RightContra4000Hz
		{
			get { return this._reflexTests[3,4]; }
			set { this._reflexTests[3,4] = value; }
		}

		/// <summary>
		/// Gets the full hashtable of tympanogram parameters. This property is used
		/// by the calling class in order to manage the state of the tympanogram parameters.
		/// </summary>
		public Hashtable TympVals
		{
			get 
			{  
				// The table is filled lazily from the current tests on first access only; later
				// changes to the tests do not refresh it while it holds entries.
				if( _tympVals.Count == 0 )
					InitTympVals();
				return this._tympVals; 
			}
		}

		/// <summary>
		/// Access the sensitivity used for each reflex test in this tympanogram.
		/// </summary>
		public short ReflexSensitivity
		{
			get { return this._reflexSensitivity; }
			set { this._reflexSensitivity = value; }
		}

		/// <summary>
		/// Access the version of the firmware
		/// </summary>
		public short FirmwareVersion
		{
			get { return this._firmwareVersion; }
			set { this._firmwareVersion = value; }
		}

		#region Encoding and parsing raw data

		/// <summary>
		/// Encode a tympanogram instance into raw blob data. This is done automatically
		/// by other methods therefore not really needed to be called upon by the user.
		/// </summary>
		public void Encode()
		{
			// The writer is disposed before ToArray so that everything it buffered has reached the
			// stream.
			using( MemoryStream ms = new MemoryStream() )
			{
				using( BlobWriter bw = new BlobWriter( ms ) )
				{
					this.EncodeTympanogram( bw );
				}
				this._data = ms.ToArray();
			}
		}

		/// <summary>
		/// Parses a tympanogram instance given its binary raw blob data. This
		/// is done automatically by other methods therefore not really needed to be called
		/// upon by the user.
		/// </summary>
		public void Parse()
		{
			// Throws if Data is null, so Data must hold an encoded blob before Parse is called.
			using( MemoryStream ms = new MemoryStream( this._data ) )
			{
				using( BlobReader br = new BlobReader( ms ) )
				{
					this.ParseTympanogram( br );
				}
			}
		}

		/// <summary>
		/// Encodes in a low level a Tympanogram recording session into a sequence of bytes.
		/// </summary>
		/// <param name="bw">A BlobWriter object to be written on.</param>
		private void EncodeTympanogram( BlobWriter bw )
		{
			// The blob layout is fixed: left then right compliance test, then the twenty reflex
			// tests row by row (left ipsi, right ipsi, left contra, right contra, each 500 to 4000
			// Hz), then three shorts. ParseTympanogram must read in exactly this order.
			for( int i = 0; i < 2; i++ )
				this._complTests[i].EncodeComplianceTest( bw );
			for( int i = 0; i < 4; i++ )
				for( int j = 0; j < 5; j++ )
					this._reflexTests[i,j].EncodeReflexTest( bw );
			
			// firts the int that constitutes the Reflex sensitivity, then the
			// firmware version, and at last the probe frequency.
			bw.Write( this._reflexSensitivity );
			bw.Write( this._firmwareVersion );
			bw.Write( this._prbFreq );
		}

		/// <summary>
		/// Decodes from a sequence of bytes to a Tympanogram recording session.
		/// </summary>
		/// <param name="br">A BlobReader object to be past.</param>
		public void ParseTympanogram( BlobReader br )
		{	
			// Reads in the same order EncodeTympanogram writes; the existing test objects are
			// filled in place, so they must already exist, which both constructors ensure.
			for( int i = 0; i < 2; i++ )
				this._complTests[i].ParseComplianceTest( br );
			for( int i = 0; i < 4; i++ )
				for( int j = 0; j < 5; j++ )
					this._reflexTests[i,j].ParseReflexTest( br );
			
			// firts the int that constitutes the Reflex sensitivity, then the
			// firmware version, and at last the probe frequency.
			this._reflexSensitivity = br.ReadInt16();
			this._firmwareVersion = br.ReadInt16();
			this._prbFreq = br.ReadInt16();
		}

		#endregion	

		#region Public utility functions

		// Raises the OnChanged event for this object
		public void RaiseOnChangedEvent()
		{
			if( OnTympanogramChanged != null )
			{
				OnTympanogramChanged( this, new EventArgs() );
				// Shared properties are only resynchronized when at least one handler is attached.
				this.SyncSharedProperties();
			}
		}

		public ReflexTest GetReflexTest( int freq, int side, int signalOutput )
		{
			// Row index is side plus twice signalOutput, so side 0/1 picks left/right and
			// signalOutput 0/1 picks ipsilateral/contralateral. Example: side 1, signalOutput 1
			// gives row 3, the right contralateral tests.
			signalOutput *= 2;
			int iSide = side + signalOutput;
			// The frequency argument is a column index from 0 to 4 (500, 1000, 2000, 3000 and 4000
			// Hz), not a frequency in Hz; any other value throws IndexOutOfRangeException.
			int iFreq = freq;

			return _reflexTests[iSide, iFreq];
		}

		// Utility function to know if an individual reflex Test gave a positive response.
		public bool ReflexFound( int freq, int side, int signalOutput )
		{
			return this.GetReflexTest( freq, side, signalOutput ).ReflexResultBool;
		}

		#endregion

		#region Private methods

        /// <summary>
        /// Intialized this tympanogram instance manually. This function is called
        /// when no binary raw data exists for of a tympanogram.
        /// </summary>
		private void InitWithEmptyData()
		{
			// Just create an empty tympanograpm test.
			this._complTests[0] = new ComplianceTest();
			this._complTests[0].Ear = Ear.Left;
			this._complTests[1] = new ComplianceTest();
			this._complTests[1].Ear = Ear.Right;
			
			// Must run after both compliance tests are created, because it reads LeftCompl and
			// RightCompl to fill the ear volume of every reflex test; it is also what creates the
			// twenty reflex tests.
			SyncSharedProperties();

			// Initialize the hashtable state for tympanogram parameters
			this._tympVals = new Hashtable();
		}

		/// <summary>
		/// Synchronizes shared properties of each test with data retrieved from
		/// other sources. Might be called upon, to make sure data is updated since
		/// different class instances might share data.
		/// </summary>
		public void SyncSharedProperties()
		{
			for( int i = 0; i < 4; i++ )
			{
				for( int j = 0; j < 5; j++ )
				{
					if( this._reflexTests[i,j] == null )
					{
						this._reflexTests[i,j] = new ReflexTest();
					}
					
					if( i < 2 )
						this._reflexTests[i,j].SignalOutput = ReflexSignalOutput.Ipsilateral;
					else
						this._reflexTests[i,j].SignalOutput = ReflexSignalOutput.Contralateral;
					
					// Rows 0 and 2 are left ear and rows 1 and 3 are right ear, matching the
					// layout GetReflexTest computes; the i == 0 test adds nothing because 0 % 2 is
					// already 0.
					if( i % 2 == 0 || i == 0 )
					{
						// Reflex tests take their ear volume from the compliance test of the same
						// ear, so this must run after the compliance tests exist and again
						// whenever their ear volume changes.
						this._reflexTests[i,j].EarVolume = this.LeftCompl.EarVolume;
						this._reflexTests[i,j].Ear = Ear.Left;
					}
					else
					{
						this._reflexTests[i,j].EarVolume = this.RightCompl.EarVolume;
						this._reflexTests[i,j].Ear = Ear.Right;
					}
					
					switch( j )
					{
						case 0:
							this._reflexTests[i,j].Frequency = 500;
							break;
						case 1:
							this._reflexTests[i,j].Frequency = 1000;
							break;
						case 2:
							this._reflexTests[i,j].Frequency = 2000;
							break;
						case 3:
							this._reflexTests[i,j].Frequency = 3000;
							break;
						case 4:
							this._reflexTests[i,j].Frequency = 4000;
							break;
					}
					
					// Every reflex test and both compliance tests carry the session's single probe
					// frequency, so a change to ProbeFreq only reaches them after this method runs
					// again.
					this._reflexTests[i,j].ProbeFrequency = this._prbFreq;
				}
			}
			if( _complTests[0] != null && _complTests[1] != null )
			{
				this._complTests[0].ProbeFrequency =  this._prbFreq;
				this._complTests[1].ProbeFrequency = this._prbFreq;
			}
		}

		/// <summary>
		/// Exports a tympanogram test into XML format (slightly different that the original
		/// XML format for the AT64 devices).
		/// </summary>
		/// <param name="xmlDoc">The XML document to which the Tympanogram node should be appended.</param>
		/// <param name="xmlElement">An element at the same level as the Measurement.</param>
		public void ExportTympanogramXML3( XmlDocument xmlDoc, System.Xml.XmlElement xmlElement )
		{
			XmlElement aiples = xmlDoc.CreateElement( "AcousticImpedanceCompleteMeasurement" );
			// Synchronizing first ensures the exported reflex tests carry the current ear,
			// frequency, side and probe frequency.
			SyncSharedProperties();
			
			foreach( ComplianceTest tt in this._complTests )
				tt.ExportTympanogramTestToXML3( xmlDoc, aiples );

			// A foreach over a two-dimensional array visits it row by row, so tests are written in
			// the same order as in the blob.
			foreach( ReflexTest rt in this._reflexTests )
				rt.ExportReflexTestToXML3( xmlDoc, aiples );

			// The meta-data used for AT querying
			XmlElement impedanceNotesEl = xmlDoc.CreateElement( "ImpedanceNotes" );
			
			XmlElement equipmentEl = xmlDoc.CreateElement( "TympanometerMakeModel" );
			equipmentEl.InnerText = this.InstrumentType;
			impedanceNotesEl.AppendChild( equipmentEl );

			equipmentEl = xmlDoc.CreateElement( "TympanometerSerialNumber" );
			equipmentEl.InnerText = this.InstrumentSerialNumber;
			impedanceNotesEl.AppendChild( equipmentEl );

			equipmentEl = xmlDoc.CreateElement( "TympanometerLastCalibration" );
			equipmentEl.InnerText = this.InstrumentCalibrationDate;
			impedanceNotesEl.AppendChild( equipmentEl );

			aiples.AppendChild( impedanceNotesEl );
			
			// Append private tympanogram data
			XmlElement privateImpedanceDataEl = xmlDoc.CreateElement( "PrivateImpedanceData" );
			// The fields hold the firmware version and the reflex sensitivity, in that order. The
			// payload is base64 of ASCII "KEY=value;" pairs.
			string privateDataStr = String.Format( "FWVER={0};REFSENS={1};", this._firmwareVersion, this._reflexSensitivity );
			byte[] privateDataBytes = Encoding.ASCII.GetBytes( privateDataStr );
			privateImpedanceDataEl.InnerText = Convert.ToBase64String( privateDataBytes );

			aiples.AppendChild( privateImpedanceDataEl );
			xmlElement.AppendChild( aiples );
		}

		/// <summary>
		/// Parses the XML tree that makes up the tympankommetry data of a session.
		/// </summary>
		/// <param name="nodes">An XmlNode list of tags</param>
		public void ParseTympanogramFromXML3( XmlNodeList nodes )
		{
			foreach( XmlNode node in nodes )
				switch( node.Name )
				{
					case "TympanogramTest":
						ComplianceTest testtt = new ComplianceTest();
						testtt.ParseTympanogramTestFromXML3( node.ChildNodes );
						// Any ear other than Left is stored as the right compliance test; a later
						// node for the same ear replaces an earlier one.
						if( testtt.Ear == Ear.Left )
							this.LeftCompl = testtt;
						else
							this.RightCompl = testtt;
						break;
					case "ReflexTest":
						ReflexTest test = new ReflexTest();
						test.ParseReflexTestFromXML3( node.ChildNodes );
						// A reflex test whose ear, frequency and side match no slot is silently
						// dropped.
						if( test.Ear == Ear.Left && test.Frequency == 500 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.LeftIpsi500Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 1000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.LeftIpsi1000Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 2000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.LeftIpsi2000Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 3000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.LeftIpsi3000Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 4000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.LeftIpsi4000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 500 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.RightIpsi500Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 1000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.RightIpsi1000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 2000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.RightIpsi2000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 3000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.RightIpsi3000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 4000 && test.SignalOutput == ReflexSignalOutput.Ipsilateral )
							this.RightIpsi4000Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 500 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.LeftContra500Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 1000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.LeftContra1000Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 2000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.LeftContra2000Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 3000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.LeftContra3000Hz = test;
						else if( test.Ear == Ear.Left && test.Frequency == 4000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.LeftContra4000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 500 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.RightContra500Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 1000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.RightContra1000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 2000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.RightContra2000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 3000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.RightContra3000Hz = test;
						else if( test.Ear == Ear.Right && test.Frequency == 4000 && test.SignalOutput == ReflexSignalOutput.Contralateral )
							this.RightContra4000Hz = test;
						break;
					case "PrivateImpedanceData":
						// After splitting on '=' and ';', index 1 holds the first value and index
						// 3 the second, so the fields must appear in the export's FWVER, REFSENS
						// order.
						string privateDataStr = Encoding.ASCII.GetString( Convert.FromBase64String( node.InnerText ) );
						char[] delimiters = { '=', ';' };
						string[] privateData = privateDataStr.Split( delimiters );

						this._firmwareVersion = Convert.ToInt16( privateData[1] );
						this._reflexSensitivity = Convert.ToInt16( privateData[3] );
						break;
					case "ImpedanceNotes":
						// Reads the notes by position, so the children must appear as make/model,
						// serial number, calibration date, as written by the export.
						this.InstrumentType = node.ChildNodes[0].InnerText;
						this.InstrumentSerialNumber = node.ChildNodes[1].InnerText;
						this.InstrumentCalibrationDate = node.ChildNodes[2].InnerText;
						break;
				}
		}

		/// <summary>
		/// In case the object was obtained after several manipulations of its properties,
		/// the objects of the properties may be out if order and must be repositioned to
		/// according to frequency or tympanometer probe tone.
		/// </summary>
		public void RepositionTympanogramTests()
		{
			ComplianceTest[] orderedTympanogramTests = new ComplianceTest[2];
			// Works on a copy so that moving tests into their slots does not overwrite an entry
			// still to be visited; the copy is shallow, so the same test objects are moved.
			Array.Copy( this._complTests, orderedTympanogramTests, this._complTests.Length );

			foreach( ComplianceTest ctest in orderedTympanogramTests )
			{
				// If both tests report the same ear, one slot keeps its old object while the other
				// is replaced.
				if( ctest.Ear == Ear.Left )
					this.LeftCompl = ctest;
				else
					this.RightCompl = ctest;

			}
		}

		/// <summary>
		/// In case the object was obtained after several manipulations of its properties,
		/// the objects of the properties may be out if order and must be repositioned to
		/// according to frequency or tympanometer probe tone.
		/// </summary>
		public void RepositionReflexTests()
		{
			ReflexTest[,] orderedReflextests = new ReflexTest[4,5];
			// Array.Copy copies a two-dimensional array in row-major order, giving an identical
			// layout in the copy.
			Array.Copy( this._reflexTests, orderedReflextests, this._reflexTests.Length );

			for( int i = orderedReflextests.GetLowerBound(0); i <= orderedReflextests.GetUpperBound(0); i++ )
			{
				for( int j = orderedReflextests.GetLowerBound(1); j <= orderedReflextests.GetUpperBound(1); j++ )
				{
					ReflexTest rt = orderedReflextests[i,j];

					// Tests are placed by their own Ear, SignalOutput and Frequency; a frequency
					// outside the five handled values leaves the test unplaced.
					if( rt.Ear == Ear.Left )
					{//left
						if( rt.SignalOutput == ReflexSignalOutput.Ipsilateral )
						{
							switch( rt.Frequency ) 
							{
								case 500:
									this.LeftIpsi500Hz = rt;
									break;
								case 1000:
									this.LeftIpsi1000Hz = rt;
									break;
								case 2000:
									this.LeftIpsi2000Hz = rt;
									break;
								case 3000:
									this.LeftIpsi3000Hz = rt;
									break;
								case 4000:
									this.LeftIpsi4000Hz = rt;
									break;
							}
						}
						else // contralateral
						{
							switch( rt.Frequency ) 
							{
								case 500:
									this.LeftContra500Hz = rt;
									break;
								case 1000:
									this.LeftContra1000Hz = rt;
									break;
								case 2000:
									this.LeftContra2000Hz = rt;
									break;
								case 3000:
									this.LeftContra3000Hz = rt;
									break;
								case 4000:
									this.LeftContra4000Hz = rt;
									break;
							}
						}
					}
					else // right
					{
						if( rt.SignalOutput == ReflexSignalOutput.Ipsilateral )
						{
							switch( rt.Frequency ) 
							{
								case 500:
									this.RightIpsi500Hz = rt;
									break;
								case 1000:
									this.RightIpsi1000Hz = rt;
									break;
								case 2000:
									this.RightIpsi2000Hz = rt;
									break;
								case 3000:
									this.RightIpsi3000Hz = rt;
									break;
								case 4000:
									this.RightIpsi4000Hz = rt;
									break;
							}
						}
						else // contralateral
						{
							switch( rt.Frequency ) 
							{
								case 500:
									this.RightContra500Hz = rt;
									break;
								case 1000:
									this.RightContra1000Hz = rt;
									break;
								case 2000:
									this.RightContra2000Hz = rt;
									break;
								case 3000:
									this.RightContra3000Hz = rt;
									break;
								case 4000:
									this.RightContra4000Hz = rt;
									break;
							}
						}
					}

				}
			}
		}

		#region tympanogram properties handling

		/// <summary>
		/// Houses all the parameters of a tympanogram. This
		/// state is controlled so the UI doesn't need to do this.
		/// </summary>
		private Hashtable _tympVals;

		/// <summary>
		/// The reflex sensitivity used for each reflex test in this tympanogram.
		/// </summary>
		private short _reflexSensitivity = -32767;
		/// <summary>
		/// The firmware used by this tympanometer at the time of tympanometry.
		/// </summary>
		private short _firmwareVersion = -32767;
		/// <summary>
		/// The probe frequency used for tympanometry in this tympanogram.
		/// </summary>
		private short _prbFreq = 226;
		

		/// <summary>
		/// Initialize the hashtable of tympanogram parameters with the values coming from the tests.
		/// </summary>
		private void InitTympVals()
		{
			// The keys here must match those read back in UpdatePropertiesWithTympVals, since that
			// method converts each key without checking that it exists.
			this._tympVals["PRBFREQ"] = this._prbFreq;

			string ltStr = this.LeftCompl.ComplCurve.HexString;
			this._tympVals["LT"] = ltStr;
			string rtStr = this.RightCompl.ComplCurve.HexString;
			this._tympVals["RT"] = rtStr;
			string lr05Str = this.LeftIpsi500Hz.ReflexCurve.HexString;
			this._tympVals["LR05"] = lr05Str;
			string lr10Str = this.LeftIpsi1000Hz.ReflexCurve.HexString;
			this._tympVals["LR10"] = lr10Str;
			string lr20Str = this.LeftIpsi2000Hz.ReflexCurve.HexString;
			this._tympVals["LR20"] = lr20Str;
			string lr30Str = this.LeftIpsi3000Hz.ReflexCurve.HexString;
			this._tympVals["LR30"] = lr30Str;
			string lr40Str = this.LeftIpsi4000Hz.ReflexCurve.HexString;
			this._tympVals["LR40"] = lr40Str;

			// The left reflex results
			this._tympVals["LR05_RES"] = this.LeftIpsi500Hz.ReflexResult;
			this._tympVals["LR10_RES"] = this.LeftIpsi1000Hz.ReflexResult;
			this._tympVals["LR20_RES"] = this.LeftIpsi2000Hz.ReflexResult;
			this._tympVals["LR30_RES"] = this.LeftIpsi3000Hz.ReflexResult;
			this._tympVals["LR40_RES"] = this.LeftIpsi4000Hz.ReflexResult;

			// The left compliance measures
			this._tympVals["LMEP"] = this.LeftCompl.Pressure;
			this._tympVals["LPVO"] = this.LeftCompl.EarVolume;
			this._tympVals["LTWI"] = this.LeftCompl.TympWidth;
			this._tympVals["LCOM"] = this.LeftCompl.Compliance;

			// The right
			string rr05Str = this.RightIpsi500Hz.ReflexCurve.HexString;
			this._tympVals["RR05"] = rr05Str;
			string rr10Str = this.RightIpsi1000Hz.ReflexCurve.HexString;
			this._tympVals["RR10"] = rr10Str;
			string rr20Str = this.RightIpsi2000Hz.ReflexCurve.HexString;
			this._tympVals["RR20"] = rr20Str;
			string rr30Str = this.RightIpsi3000Hz.ReflexCurve.HexString;
			this._tympVals["RR30"] = rr30Str;
			string rr40Str = this.RightIpsi4000Hz.ReflexCurve.HexString;
			this._tympVals["RR40"] = rr40Str;

			// The right reflex results
			this._tympVals["RR05_RES"] = this.RightIpsi500Hz.ReflexResult;
			this._tympVals["RR10_RES"] = this.RightIpsi1000Hz.ReflexResult;
			this._tympVals["RR20_RES"] = this.RightIpsi2000Hz.ReflexResult;
			this._tympVals["RR30_RES"] = this.RightIpsi3000Hz.ReflexResult;
			this._tympVals["RR40_RES"] = this.RightIpsi4000Hz.ReflexResult;

			// The right compliance measures
			this._tympVals["RMEP"] = this.RightCompl.Pressure;
			this._tympVals["RPVO"] = this.RightCompl.EarVolume;
			this._tympVals["RTWI"] = this.RightCompl.TympWidth;
			this._tympVals["RCOM"] = this.RightCompl.Compliance;


			// The contralaterals (right)
			string rc05Str = this.RightContra500Hz.ReflexCurve.HexString;
			this._tympVals["RC05"] = rc05Str;
			string rc10Str = this.RightContra1000Hz.ReflexCurve.HexString;
			this._tympVals["RC10"] = rc10Str;
			string rc20Str = this.RightContra2000Hz.ReflexCurve.HexString;
			this._tympVals["RC20"] = rc20Str;
			string rc30Str = this.RightContra3000Hz.ReflexCurve.HexString;
			this._tympVals["RC30"] = rc30Str;
			string rc40Str = this.RightContra4000Hz.ReflexCurve.HexString;
			this._tympVals["RC40"] = rc40Str;

			// The contra right reflex results
			this._tympVals["RC05_RES"] = this.RightContra500Hz.ReflexResult;
			this._tympVals["RC10_RES"] = this.RightContra1000Hz.ReflexResult;
			this._tympVals["RC20_RES"] = this.RightContra2000Hz.ReflexResult;
			this._tympVals["RC30_RES"] = this.RightContra3000Hz.ReflexResult;
			this._tympVals["RC40_RES"] = this.RightContra4000Hz.ReflexResult;

			// The contralaterals (left)
			string lc05Str = this.LeftContra500Hz.ReflexCurve.HexString;
			this._tympVals["LC05"] = lc05Str;
			string lc10Str = this.LeftContra1000Hz.ReflexCurve.HexString;
			this._tympVals["LC10"] = lc10Str;
			string lc20Str = this.LeftContra2000Hz.ReflexCurve.HexString;
			this._tympVals["LC20"] = lc20Str;
			string lc30Str = this.LeftContra3000Hz.ReflexCurve.HexString;
			this._tympVals["LC30"] = lc30Str;
			string lc40Str = this.LeftContra4000Hz.ReflexCurve.HexString;
			this._tympVals["LC40"] = lc40Str;

			// The contra left reflex results
			this._tympVals["LC05_RES"] = this.LeftContra500Hz.ReflexResult;
			this._tympVals["LC10_RES"] = this.LeftContra1000Hz.ReflexResult;
			this._tympVals["LC20_RES"] = this.LeftContra2000Hz.ReflexResult;
			this._tympVals["LC30_RES"] = this.LeftContra3000Hz.ReflexResult;
			this._tympVals["LC40_RES"] = this.LeftContra4000Hz.ReflexResult;

			// The LL keys hold ipsilateral levels (left, then "_R" for right) and the RL keys hold
			// contralateral levels (left, then "_R" for right).
			this._tympVals["LL05"] = this.LeftIpsi500Hz.ReflexLevel;
			this._tympVals["LL10"] = this.LeftIpsi1000Hz.ReflexLevel;
			this._tympVals["LL20"] = this.LeftIpsi2000Hz.ReflexLevel;
			this._tympVals["LL30"] = this.LeftIpsi3000Hz.ReflexLevel;
			this._tympVals["LL40"] = this.LeftIpsi4000Hz.ReflexLevel;

			this._tympVals["LL05_R"] = this.RightIpsi500Hz.ReflexLevel;
			this._tympVals["LL10_R"] = this.RightIpsi1000Hz.ReflexLevel;
			this._tympVals["LL20_R"] = this.RightIpsi2000Hz.ReflexLevel;
			this._tympVals["LL30_R"] = this.RightIpsi3000Hz.ReflexLevel;
			this._tympVals["LL40_R"] = this.RightIpsi4000Hz.ReflexLevel;

			this._tympVals["RL05"] = this.LeftContra500Hz.ReflexLevel;
			this._tympVals["RL10"] = this.LeftContra1000Hz.ReflexLevel;
			this._tympVals["RL20"] = this.LeftContra2000Hz.ReflexLevel;
			this._tympVals["RL30"] = this.LeftContra3000Hz.ReflexLevel;
			this._tympVals["RL40"] = this.LeftContra4000Hz.ReflexLevel;

			this._tympVals["RL05_R"] = this.RightContra500Hz.ReflexLevel;
			this._tympVals["RL10_R"] = this.RightContra1000Hz.ReflexLevel;
			this._tympVals["RL20_R"] = this.RightContra2000Hz.ReflexLevel;
			this._tympVals["RL30_R"] = this.RightContra3000Hz.ReflexLevel;
			this._tympVals["RL40_R"] = this.RightContra4000Hz.ReflexLevel;

			// The reflex sensitivity
			this._tympVals["reflexSensitivity"] = this._reflexSensitivity;
			this._tympVals["firmwareVersion"] = this._firmwareVersion;
		}

		/// <summary>
		/// Sets the tympVals hashtable into the tympanogram state.
		/// </summary>
		public void UpdatePropertiesWithTympVals()
		{
			// An empty table leaves every property unchanged; a table with entries must hold every
			// key, or a missing entry makes ToString throw NullReferenceException.
			if( this._tympVals.Count > 0 )
			{
				// Convert.ToInt16 throws OverflowException for values outside -32768 to 32767 and
				// FormatException for non-numeric strings.
				this._prbFreq = Convert.ToInt16( this._tympVals["PRBFREQ"] );

				this.LeftCompl.ComplCurve.HexString = this._tympVals["LT"].ToString();
				this.RightCompl.ComplCurve.HexString = this._tympVals["RT"].ToString();
				this.LeftIpsi500Hz.ReflexCurve.HexString = this._tympVals["LR05"].ToString();
				this.LeftIpsi1000Hz.ReflexCurve.HexString = this._tympVals["LR10"].ToString();
				this.LeftIpsi2000Hz.ReflexCurve.HexString = this._tympVals["LR20"].ToString();
				this.LeftIpsi3000Hz.ReflexCurve.HexString = this._tympVals["LR30"].ToString();
				this.LeftIpsi4000Hz.ReflexCurve.HexString = this._tympVals["LR40"].ToString();

				// The left reflex results
				this.LeftIpsi500Hz.ReflexResult = Convert.ToInt16( this._tympVals["LR05_RES"] );
				this.LeftIpsi1000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LR10_RES"] );
				this.LeftIpsi2000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LR20_RES"] );
				this.LeftIpsi3000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LR30_RES"] );
				this.LeftIpsi4000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LR40_RES"] );

				// The left compliance measures
				this.LeftCompl.Pressure = Convert.ToInt16( this._tympVals["LMEP"] );
				this.LeftCompl.EarVolume = Convert.ToDouble( this._tympVals["LPVO"] );
				this.LeftCompl.TympWidth = Convert.ToInt16( this._tympVals["LTWI"] );
				this.LeftCompl.Compliance = Convert.ToDouble( this._tympVals["LCOM"] );

				this.RightIpsi500Hz.ReflexCurve.HexString = this._tympVals["RR05"].ToString();
				this.RightIpsi1000Hz.ReflexCurve.HexString = this._tympVals["RR10"].ToString();
				this.RightIpsi2000Hz.ReflexCurve.HexString = this._tympVals["RR20"].ToString();
				this.RightIpsi3000Hz.ReflexCurve.HexString = this._tympVals["RR30"].ToString();
				this.RightIpsi4000Hz.ReflexCurve.HexString = this._tympVals["RR40"].ToString();

				// The right reflex results
				this.RightIpsi500Hz.ReflexResult = Convert.ToInt16( this._tympVals["RR05_RES"] );
				this.RightIpsi1000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RR10_RES"] );
				this.RightIpsi2000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RR20_RES"] );
				this.RightIpsi3000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RR30_RES"] );
				this.RightIpsi4000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RR40_RES"] );

				// The right compliance measures
				this.RightCompl.Pressure = Convert.ToInt16( this._tympVals["RMEP"] );
				this.RightCompl.EarVolume = Convert.ToDouble( this._tympVals["RPVO"] );
				this.RightCompl.TympWidth = Convert.ToInt16( this._tympVals["RTWI"] );
				this.RightCompl.Compliance = Convert.ToDouble( this._tympVals["RCOM"] );

				// The contralaterals (left)
				this.LeftContra500Hz.ReflexCurve.HexString = this._tympVals["LC05"].ToString();
				this.LeftContra1000Hz.ReflexCurve.HexString = this._tympVals["LC10"].ToString();
				this.LeftContra2000Hz.ReflexCurve.HexString = this._tympVals["LC20"].ToString();
				this.LeftContra3000Hz.ReflexCurve.HexString = this._tympVals["LC30"].ToString();
				this.LeftContra4000Hz.ReflexCurve.HexString = this._tympVals["LC40"].ToString();

				// The contra left reflex results
				this.LeftContra500Hz.ReflexResult = Convert.ToInt16( this._tympVals["LC05_RES"] );
				this.LeftContra1000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LC10_RES"] );
				this.LeftContra2000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LC20_RES"] );
				this.LeftContra3000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LC30_RES"] );
				this.LeftContra4000Hz.ReflexResult = Convert.ToInt16( this._tympVals["LC40_RES"] );

				// The contralaterals (right)
				this.RightContra500Hz.ReflexCurve.HexString = this._tympVals["RC05"].ToString();
				this.RightContra1000Hz.ReflexCurve.HexString = this._tympVals["RC10"].ToString();
				this.RightContra2000Hz.ReflexCurve.HexString = this._tympVals["RC20"].ToString();
				this.RightContra3000Hz.ReflexCurve.HexString = this._tympVals["RC30"].ToString();
				this.RightContra4000Hz.ReflexCurve.HexString = this._tympVals["RC40"].ToString();

				// The contra right reflex results
				this.RightContra500Hz.ReflexResult = Convert.ToInt16( this._tympVals["RC05_RES"] );
				this.RightContra1000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RC10_RES"] );
				this.RightContra2000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RC20_RES"] );
				this.RightContra3000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RC30_RES"] );
				this.RightContra4000Hz.ReflexResult = Convert.ToInt16( this._tympVals["RC40_RES"] );

				this.LeftIpsi500Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL05"] );
				this.LeftIpsi1000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL10"] );
				this.LeftIpsi2000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL20"] );
				this.LeftIpsi3000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL30"] );
				this.LeftIpsi4000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL40"] );

				this.RightIpsi500Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL05_R"] );
				this.RightIpsi1000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL10_R"] );
				this.RightIpsi2000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL20_R"] );
				this.RightIpsi3000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL30_R"] );
				this.RightIpsi4000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["LL40_R"] );

				this.LeftContra500Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL05"] );
				this.LeftContra1000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL10"] );
				this.LeftContra2000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL20"] );
				this.LeftContra3000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL30"] );
				this.LeftContra4000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL40"] );

				this.RightContra500Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL05_R"] );
				this.RightContra1000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL10_R"] );
				this.RightContra2000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL20_R"] );
				this.RightContra3000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL30_R"] );
				this.RightContra4000Hz.ReflexLevel = Convert.ToInt16( this._tympVals["RL40_R"] );

				// The reflex sensitivity
				this._reflexSensitivity = Convert.ToInt16( this._tympVals["reflexSensitivity"] );
				this._firmwareVersion = Convert.ToInt16( this._tympVals["firmwareVersion"] );
			}
		}

		#endregion		

		#endregion

		#region ToString

		public override string ToString()
		{
			return String.Format( "Tympanogram {0}, {1}", this.ID, this.DateAndTime );
		}

		#endregion

		#region CompareTo Implementation

		public int CompareTo( object obj )
		{
			if( !( obj is Tympanogram ) )
				throw new ArgumentException( "Argument is not a tympanogram", "obj" );
			Tympanogram measure = obj as Tympanogram;
			// Orders tympanograms by ID only; any other argument type throws ArgumentException.
			return this.ID.CompareTo( measure.ID );
		}

		#endregion
	}
}
