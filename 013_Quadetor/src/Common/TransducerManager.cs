/*
 * Keeps a single shared TransducerManager, created by a static initializer. It builds three lookup
 * lists: transducers keyed by a sparse integer index, tymp probes, and three free-field angles.
 * Output slots such as Headphone1 or Bone point at entries of those lists. Callers reach the
 * object through GetInstance, look entries up by index or exact name, and assign slots. The Type_
 * and ProbeType_ properties are fixed-index shortcuts into the same lists, so slots and shortcuts
 * share the list objects rather than holding copies. The Preset_ methods share no state: each
 * writes a fixed table of integers into an array the caller supplies, and the caller picks the
 * table to apply.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using UsbLibrary;

namespace Quadetor.Common
{
	public class TransducerManager
	{
		/// <summary>
		/// The values 0, 1 and 2 match the Index values that the Angle setters and Init_Angle use,
		/// so each Angle can go from one to the other.
		/// </summary>
		public enum enumFreeFieldAngle
		{
			Angle_0_Degrees = 0,
			Angle_45_Degrees = 1,
			Angle_90_Degrees = 2
		}
		/// <summary>
		/// Free-field angle entry. The Enum and Index setters keep _index, _enum and _friendly_name
		/// in step with each other, while RETSPL_1000 is fixed once the constructor has run.
		/// </summary>
		public class Angle
		{
			private int _index;
			//e.g 1 /2/3/4/5
			private string _friendly_name;
			//e.g "Unknown/Not used";
			private int _RETSPL_1000;
			//10 times more. e.g 7.8db   will be stored as 78.
			private enumFreeFieldAngle _enum;

			public enumFreeFieldAngle Enum
			{
				get { return _enum; }
				// Each if tests the new value on its own, so a value outside the three named
				// members is stored but leaves _index and _friendly_name as they were. Setting
				// Angle_45_Degrees gives Index 1 and the name "45°".
				set 
				{
                    _enum = value;
                    if (_enum == enumFreeFieldAngle.Angle_0_Degrees)
                    {
                        _index = 0;
                        _friendly_name = "0°";
                    }
                    if (_enum == enumFreeFieldAngle.Angle_45_Degrees)
                    {
                        _index = 1;
                        _friendly_name = "45°";
                    }
                    if (_enum == enumFreeFieldAngle.Angle_90_Degrees)
                    {
                        _index = 2;
                        _friendly_name = "90°";
                    }
				}
			}

			public int Index
			{
				get { return _index; }
                set 
                {
                    // _index is stored before the switch, so a value outside 0–2, for example 7,
                    // becomes Index while Enum and Friendly_name keep their previous values.
                    _index = value; 
                    switch(value)
                    {
                        case 0:
                            _friendly_name = "0°";
                            _enum = enumFreeFieldAngle.Angle_0_Degrees;
                        break;
                        case 1:
                            _friendly_name = "45°";
                            _enum = enumFreeFieldAngle.Angle_45_Degrees;
                        break;
                        case 2:
                            _friendly_name = "90°";
                            _enum = enumFreeFieldAngle.Angle_90_Degrees;
                        break;
                    }
                }
			}

			public string Friendly_name
			{
				get { return _friendly_name; }
			}

			/// <summary>
			/// Read-only, and neither setter changes it, so retargeting an Angle through Index or
			/// Enum keeps the number it was built with. By the field's scale, the 0-degree entry's
			/// 20 reads as 2.0 and the 90-degree entry's -15 reads as -1.5.
			/// </summary>
			public int RETSPL_1000
			{
				get { return _RETSPL_1000; }
			}
			/// <summary>
			/// Takes all four values independently and does not check that index, name and Enum
			/// agree, unlike the two setters.
			/// </summary>
			public Angle(int index, string friendly_name, enumFreeFieldAngle Enum, int RETSPL_1000)
			{
				_index = index;
				_friendly_name = friendly_name;
				_enum = Enum;
				_RETSPL_1000 = RETSPL_1000;
			}

		}

		/// <summary>
		/// Holds whatever Angle a caller assigns, null included. It starts as the default object in
		/// _FreeFieldAngle.
		/// </summary>
		public Angle FreeFieldAngle
		{
			get { return _FreeFieldAngle; }
			set { _FreeFieldAngle = value; }
		}
		/// <summary>
		/// Init_Angle fills this with three entries from the constructor. Because it is a public
		/// field, callers can also add, remove or replace entries directly.
		/// </summary>
		public List<Angle> AngleList = new List<Angle>();

		/// <summary>
		/// This default is its own object, not the first AngleList entry, though it has the same
		/// index, enum and RETSPL_1000 of 20. Its name "0" also differs from the list's "0 degree",
		/// and a reference comparison against AngleList items will not match it.
		/// </summary>
		private Angle _FreeFieldAngle = new Angle(0, "0", enumFreeFieldAngle.Angle_0_Degrees, 20);





		/// <summary>
		/// Plain index and name pair. The parameterless constructor gives 0 and "Unknown", the same
		/// values as the first entry Init_Tympprobes adds, but as a separate object.
		/// </summary>
		public class TympProbe_Class	//tympo probe
		{
			private int _index;
			//e.g 1 /2/3/4/5
			private string _name;
			//e.g "Unknown/Not used";

			public int Index
			{
				get { return _index; }
				set { _index = value; }
			}

			public string Name
			{
				get { return _name; }
				set { _name = value; }
			}

			public TympProbe_Class()
			{
				_index = 0; _name = "Unknown";
			}

			public TympProbe_Class(int index, string name)
			{
				_index = index;
				_name = name;
			}
		}

		public class Transducer
		{
			/// <summary>
			/// Stored in tenths, which RETSPL_1000_FriendlyString undoes. The parameterless
			/// constructor leaves it at 0 until a caller sets it.
			/// </summary>
			public int RETSPL_1000 { get; set; }

			public string RETSPL_1000_FriendlyString
			{
				get
				{
					// The division is done in float and "dB" is appended with no space, using the
					// current culture's number format. So 425 gives 42.5dB, 70 gives 7dB and 0
					// gives 0dB.
					float retspl = this.RETSPL_1000;
					float newretspl = retspl / 10;
					string s = newretspl + "dB";
					return s;
				}
			}

			private int _index;
			//e.g 1 /2/3/4/5
			private string _name;
			//e.g "Unknown/Not used";

			
			public int Index
			{
				get { return _index; }
				set { _index = value; }
			}

			public string Name
			{
				get { return _name; }
				set { _name = value; }
			}

			public Transducer()
			{
				_index = 0; _name = "Unknown";
			}

			public Transducer(int index, string name)
			{
				_index = index;
				_name = name;
			}
		}
		/// <summary>
		/// Replacing the list changes what GetTympProbe and every ProbeType_ shortcut see.
		/// Assigning null makes those lookups throw NullReferenceException when the foreach starts.
		/// </summary>
		public List<TympProbe_Class> TympProbelist
		{
			get { return tympProbelist; }
			set { tympProbelist = value; }
		}
		/// <summary>
		/// Replacing the list changes what GetTranducer and every Type_ shortcut return from then
		/// on. Slots that were already assigned keep the objects they hold. A null list makes the
		/// lookups throw NullReferenceException.
		/// </summary>
		public List<Transducer> TransducerList
		{
			get { return transducerList; }
			set { transducerList = value; }
		}


		private List<Transducer> transducerList = new List<Transducer>();
		private List<TympProbe_Class> tympProbelist = new List<TympProbe_Class>();

		/// <summary>
		/// Points four slots at the index-0 entry. ProbeSpeaker, Contralateral and TympProbe are
		/// not touched, so after construction they stay null. The method needs Init_transducers to
		/// have run first, because Type_Unknown returns null when no entry has index 0.
		/// </summary>
		public void SetAllTransducersToUnKnown()
		{
			Headphone1 = Type_Unknown;
			Headphone2 = Type_Unknown;
			Bone = Type_Unknown;
			FF_speaker1 = Type_Unknown;
		}

		/// <summary>
		/// Built by a static field initializer. With the constructor private, this is the only
		/// instance, and GetInstance hands it out.
		/// </summary>
		private static TransducerManager _instance = new TransducerManager();
		private TransducerManager() 
		{
			// The order matters: Init_transducers must fill transducerList before
			// SetAllTransducersToUnKnown looks up index 0. The Init methods only append, so
			// calling one again later adds duplicates that the first-match lookups never return.
			Init_transducers();//init transducers
			Init_Tympprobes();
			SetAllTransducersToUnKnown();
			Init_Angle();//init angles
		}

		public static TransducerManager GetInstance
		{
			get { return _instance; }
		}

		/// <summary>
		/// Slot fields start null and later hold references to list entries, not copies. Changing
		/// Name or RETSPL_1000 through a slot changes the shared list entry and every other slot
		/// that points at it.
		/// </summary>
		private Transducer _Headphone1 = null;
		private Transducer _Headphone2 = null;
		private Transducer _Bone = null;
		private Transducer _FF_speaker1 = null;
		private Transducer _ProbeSpeaker = null;
		private Transducer _Contralateral = null;
		private TympProbe_Class _TympProbe = null;




//For UI Display


		public Transducer Type_Unknown {get { return GetTranducer(0); }}
		/// <summary>
		/// Each shortcut runs a linear search of transducerList on every read. A missing index, or
		/// a replaced list that lacks it, gives null.
		/// </summary>
		public Transducer Type_Not_used {get { return GetTranducer(1); }}
		public Transducer Type_TDH_39	{get { return GetTranducer(2); }}
		public Transducer Type_HDA200	{get { return GetTranducer(3); }}
		public Transducer Type_Eartone3A{get { return GetTranducer(4); }}
		public Transducer Type_DT48		{get { return GetTranducer(5); }}
		public Transducer Type_TDH49	{get { return GetTranducer(6); }}
		public Transducer Type_B71		{get { return GetTranducer(7); }}
		public Transducer Type_B72		{get { return GetTranducer(8); }}
		public Transducer Type_Beoton	{get { return GetTranducer(9); }}
		public Transducer Type_Holmberg {get { return GetTranducer(10);}}

		/// <summary>
		/// These shortcuts go by the Index value, not by list position. Index 21 is the twelfth
		/// entry Init_transducers adds, because indices jump from 10 to 21, from 25 to 40 and from
		/// 44 to 50.
		/// </summary>
		public Transducer Type_DD45            {get { return GetTranducer(21); }}
		public Transducer Type_Eartone5A       {get { return GetTranducer(22); }}
		public Transducer Type_GNO_Insert      {get { return GetTranducer(23); }}
		public Transducer Type_TDH_39_Peltor   {get { return GetTranducer(24); }}
		public Transducer Type_DD45_Peltor     {get { return GetTranducer(25); }}

		public Transducer Type_Berringer_MS16  {get { return GetTranducer(40); }}
		public Transducer Type_Edifier_MP210   {get { return GetTranducer(41); }}
		public Transducer Type_Edifier_R980T   {get { return GetTranducer(42); }}
		public Transducer Type_Teufel_B20Mk2   {get { return GetTranducer(43); }}
		public Transducer Type_UnknownSpeaker  {get { return GetTranducer(44); }}
//new 
		public Transducer Type_N71		 {get { return GetTranducer(50); }}
		public Transducer Type_NB71        { get { return GetTranducer(51); } }
		public Transducer Type_HDA280        { get { return GetTranducer(52); } }




		/// <summary>
		/// Slot setters accept any Transducer, including null or an object that is not in
		/// transducerList. Nothing is checked.
		/// </summary>
		public Transducer Headphone1 {get { return _Headphone1; }
			set { _Headphone1 = value; }
		}
		public Transducer Headphone2 {get { return _Headphone2; }
			set { _Headphone2 = value; }
		}
		public Transducer Bone
		{
			get { return _Bone; }
			set { _Bone = value; }
		}
		public Transducer FF_speaker1 {get { return _FF_speaker1; }
			set { _FF_speaker1 = value; }
		}
		public Transducer ProbeSpeaker {get { return _ProbeSpeaker; }
			set { _ProbeSpeaker = value; }
		}
		public Transducer Contralateral {get { return _Contralateral; }
			set { _Contralateral = value; }
		}
		/// <summary>
		/// Stays null after construction, since the constructor never assigns a probe to it.
		/// </summary>
		public TympProbe_Class TympProbe {get { return _TympProbe; }
			set { _TympProbe = value; }
		}


		/// <summary>
		/// Same pattern as the Type_ shortcuts: GetTympProbe(int) searches on every read and
		/// returns null when no probe has that index.
		/// </summary>
		public TympProbe_Class ProbeType_Unknown{get { return GetTympProbe(0); }}
		public TympProbe_Class ProbeType_OP1{get { return GetTympProbe(1); }}
		public TympProbe_Class ProbeType_OP2{get { return GetTympProbe(2); }}
		public TympProbe_Class ProbeType_OP3{get { return GetTympProbe(3); }}



		public void Init_Angle()
		{
			// The names set here ("0 degree" and so on) differ from the "0°" form the Enum and
			// Index setters write. Friendly_name therefore changes text once either setter runs,
			// even when it is set to the same angle.
			AngleList.Add(new Angle(0, "0 degree", enumFreeFieldAngle.Angle_0_Degrees, 20));	//add the transducers
			AngleList.Add(new Angle(1, "45 degree", enumFreeFieldAngle.Angle_45_Degrees, 0));	//add the transducers
			AngleList.Add(new Angle(2, "90 degree", enumFreeFieldAngle.Angle_90_Degrees, -15));	//add the transducers
		}


		public void Init_Tympprobes()
		{
			TympProbe_Class p = new TympProbe_Class();
			// Adds four probes with indices 0 to 3, in that order. First-match lookups depend on
			// this order only if duplicates are added later.
			p = new TympProbe_Class(0, "Unknown");	tympProbelist.Add(p);//add the transducers
			p = new TympProbe_Class(1, "OP1");		tympProbelist.Add(p);
			p = new TympProbe_Class(2, "OP2");		tympProbelist.Add(p);
			p = new TympProbe_Class(3, "OP3");		tympProbelist.Add(p);
		}


		public void Init_transducers()
		{
			Transducer t= new Transducer();

			// Adds 24 transducers in four index groups. RETSPL_1000 is assigned after construction
			// because the constructors do not take it. NB71 gets the same 425 as B71, and the five
			// entries from 40 to 44 all get 20.
			t = new Transducer(0, "Unknown");	t.RETSPL_1000 = 0; transducerList.Add(t);//add the transducers
			t = new Transducer(1, "Not used");	t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(2, "TDH-39");	t.RETSPL_1000 = 70; transducerList.Add(t);
			t = new Transducer(3, "HDA200");	t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(4, "Eartone3A"); t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(5, "DT48");		t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(6, "TDH49");		t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(7, "B71");		t.RETSPL_1000 = 425; transducerList.Add(t);
			t = new Transducer(8, "B72");		t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(9, "Beoton");	t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(10, "Holmberg"); t.RETSPL_1000 = 0; transducerList.Add(t);

			t = new Transducer(21, "DD45");     t.RETSPL_1000 = 60; transducerList.Add(t);
			t = new Transducer(22, "Eartone5A");t.RETSPL_1000 = 0; transducerList.Add(t);            
            t = new Transducer(23, "GNO_Insert");t.RETSPL_1000 = 0; transducerList.Add(t);           
            t = new Transducer(24, "TDH-39_Peltor");    t.RETSPL_1000 = 95; transducerList.Add(t);
			t = new Transducer(25, "DD45_Peltor");      t.RETSPL_1000 = 85; transducerList.Add(t);

			t = new Transducer(40, "Berringer_MS16");   t.RETSPL_1000 = 20; transducerList.Add(t);
			t = new Transducer(41, "Edifier_MP210");    t.RETSPL_1000 = 20; transducerList.Add(t);
			t = new Transducer(42, "Edifier_R980T");    t.RETSPL_1000 = 20; transducerList.Add(t);
			t = new Transducer(43, "Teufel_B20Mk2");    t.RETSPL_1000 = 20; transducerList.Add(t);
			t = new Transducer(44, "UnknownSpeaker"); t.RETSPL_1000 = 20; transducerList.Add(t);

//new one
			t = new Transducer(50, "N71");	    t.RETSPL_1000 = 0; transducerList.Add(t);
			t = new Transducer(51, "NB71");     t.RETSPL_1000 = 425; transducerList.Add(t);
			t = new Transducer(52, "HDA280");	t.RETSPL_1000 = 75; transducerList.Add(t);

		}



		public Transducer GetTranducer(int _index)
		{
			// Linear search that returns the first entry whose Index matches, or null when none
			// does. Duplicates appended by a second Init call are never reached.
			foreach (Transducer t in transducerList)
			{
				if (_index == t.Index) return t;
			}
			return null;
		}

		
		public TympProbe_Class GetTympProbe(int _index)
		{
			foreach (TympProbe_Class t in tympProbelist)
			{
				if (_index == t.Index) return t;
			}
			return null;
		}

		public TympProbe_Class GetTympProbe(string _name)
		{
			// String == is ordinal and case-sensitive, so "op1" does not find "OP1". A null name
			// matches only an entry whose Name is null.
			foreach (TympProbe_Class t in tympProbelist)
			{
				if (_name == t.Name) return t;
			}
			return null;
		}

		
		public Transducer GetTranducer(string _name)
		{
			// Exact, case-sensitive match: "TDH-39" finds index 2, but "TDH_39" finds nothing and
			// returns null.
			foreach (Transducer t in transducerList)
			{
				if (_name == t.Name) return t;
			}
			return null;
		}
		
//Preset the cal value to the DAC chipset
		public void Preset_AIR_TDH39_calvalue(int[] CalPresetsAir)        
		{
			// Like every Preset_ method, this overwrites fixed elements of the caller's array in
			// place. The array must already exist and hold at least 11 elements. A shorter one
			// throws IndexOutOfRangeException after the earlier elements have been written, and
			// elements past index 10 keep their old values.
			CalPresetsAir[0] = 625;
			CalPresetsAir[1] = 426;
			CalPresetsAir[2] = 290;
			CalPresetsAir[3] = 247;
			CalPresetsAir[4] = 236;
			CalPresetsAir[5] = 237;
			CalPresetsAir[6] = 276;
			CalPresetsAir[7] = 238;
			CalPresetsAir[8] = 258;
			CalPresetsAir[9] = 277;
			CalPresetsAir[10] = 427;
		}

        public void Preset_AIR_TDH39_calvalue_USB200(int[] CalPresetsAir)
        {
            // Holds the same eleven values as Preset_AIR_TDH39_Peltor_calvalue_USB200 and
            // Preset_AIR_HDA280_calvalue_USB200. Each table is written out separately, so editing
            // one leaves the other two unchanged.
            CalPresetsAir[0] = 175;
            CalPresetsAir[1] = 171;
            CalPresetsAir[2] = 175;
            CalPresetsAir[3] = 172;
            CalPresetsAir[4] = 166;
            CalPresetsAir[5] = 172;
            CalPresetsAir[6] = 186;
            CalPresetsAir[7] = 138;
            CalPresetsAir[8] = 163;
            CalPresetsAir[9] = 122;
            CalPresetsAir[10] = 297;
        }
		public void Preset_Mask_TDH39_calvalue(int[] CalPresetsMask)
		{
			// Needs at least 11 elements, like the air presets. This is a separate table from the
			// _USB200 variant below, and the caller chooses between them.
			CalPresetsMask[0] = 870;
			CalPresetsMask[1] = 652;
			CalPresetsMask[2] = 517;
			CalPresetsMask[3] = 485;
			CalPresetsMask[4] = 480;
			CalPresetsMask[5] = 488;
			CalPresetsMask[6] = 522;
			CalPresetsMask[7] = 494;
			CalPresetsMask[8] = 497;
            CalPresetsMask[9] = 552;
            CalPresetsMask[10] = 621;
		}
        public void Preset_Mask_TDH39_calvalue_USB200(int[] CalPresetsMask)
        {
            // Holds the same values as the TDH39 Peltor and HDA280 mask _USB200 tables, but each
            // is kept as its own copy.
            CalPresetsMask[0] = 290;
            CalPresetsMask[1] = 267;
            CalPresetsMask[2] = 272;
            CalPresetsMask[3] = 280;
            CalPresetsMask[4] = 280;
            CalPresetsMask[5] = 293;
            CalPresetsMask[6] = 302;
            CalPresetsMask[7] = 264;
            CalPresetsMask[8] = 272;
            CalPresetsMask[9] = 267;
            CalPresetsMask[10] = 197;
        }

		public void Preset_Speech_TDH39_calvalue(int[] CalPresetsSpeechMask)
		{
			// Writes only indices 0 and 1, so a two-element array is enough. Every Speech preset
			// in this class writes the same pair, 164 and 165, each in its own copy.
			CalPresetsSpeechMask[0] = 164;
			CalPresetsSpeechMask[1] = 165;
		}

        public void Preset_AIR_TDH39_Peltor_calvalue(int[] CalPresetsAir)        
		{
			// Holds eleven values of its own. The Peltor air _USB200 table below repeats the plain
			// TDH39 _USB200 values instead.
			CalPresetsAir[0] = 679;
			CalPresetsAir[1] = 568;
			CalPresetsAir[2] = 362;
			CalPresetsAir[3] = 294;
			CalPresetsAir[4] = 260;
			CalPresetsAir[5] = 285;
			CalPresetsAir[6] = 298;
			CalPresetsAir[7] = 299;
			CalPresetsAir[8] = 303;
			CalPresetsAir[9] = 405;
			CalPresetsAir[10] = 426;
		}
		public void Preset_AIR_TDH39_Peltor_calvalue_USB200(int[] CalPresetsAir)
		{
			// Identical to Preset_AIR_TDH39_calvalue_USB200. Editing either one does not change
			// the other.
			CalPresetsAir[0] = 175;
			CalPresetsAir[1] = 171;
			CalPresetsAir[2] = 175;
			CalPresetsAir[3] = 172;
			CalPresetsAir[4] = 166;
			CalPresetsAir[5] = 172;
			CalPresetsAir[6] = 186;
			CalPresetsAir[7] = 138;
			CalPresetsAir[8] = 163;
			CalPresetsAir[9] = 122;
			CalPresetsAir[10] = 297;
		}

		

		public void Preset_Mask_TDH39_Peltor_calvalue(int[] CalPresetsMask)
		{
			// Needs 11 elements. Its values differ from the plain TDH39 mask table, unlike the two
			// _USB200 mask tables, which match.
			CalPresetsMask[0] = 890;
			CalPresetsMask[1] = 802;
			CalPresetsMask[2] = 582;
			CalPresetsMask[3] = 513;
			CalPresetsMask[4] = 480;
			CalPresetsMask[5] = 506;
			CalPresetsMask[6] = 517;
			CalPresetsMask[7] = 529;
			CalPresetsMask[8] = 517;
			CalPresetsMask[9] = 629;
			CalPresetsMask[10] = 590;
		}
        public void Preset_Mask_TDH39_Peltor_calvalue_USB200(int[] CalPresetsMask)
        {
            // Same values as Preset_Mask_TDH39_calvalue_USB200 and
            // Preset_Mask_HDA280_calvalue_USB200.
            CalPresetsMask[0] = 290;
            CalPresetsMask[1] = 267;
            CalPresetsMask[2] = 272;
            CalPresetsMask[3] = 280;
            CalPresetsMask[4] = 280;
            CalPresetsMask[5] = 293;
            CalPresetsMask[6] = 302;
            CalPresetsMask[7] = 264;
            CalPresetsMask[8] = 272;
            CalPresetsMask[9] = 267;
            CalPresetsMask[10] = 197;
        }


		public void Preset_AIR_DD45_calvalue(int[] CalPresetsAir)
		{
			// The four DD45 air presets are the only ones here that check Length. When the array
			// has more than 11 elements, indices 11 to 20 are all set to 300, so such an array
			// needs at least 21 elements. A 15-element array gets 11–14 written and then throws at
			// 15.
			CalPresetsAir[0] = 620;
			CalPresetsAir[1] = 450;
			CalPresetsAir[2] = 307;
			CalPresetsAir[3] = 242;
			CalPresetsAir[4] = 242;
			CalPresetsAir[5] = 280;
			CalPresetsAir[6] = 280;
			CalPresetsAir[7] = 238;
			CalPresetsAir[8] = 300;
			CalPresetsAir[9] = 345;
			CalPresetsAir[10] = 428;
            if (CalPresetsAir.Length > 11)
            {
                for (int i=11; i < 21; i++)
                {
                    CalPresetsAir[i] = 300;
                }
            }
		}
		public void Preset_AIR_DD45_calvalue_USB200(int[] CalPresetsAir)
		{
			// Same extension rule past index 10 as the plain DD45 air table. Its first eleven
			// values match Preset_AIR_DD45_Peltor_calvalue_USB200.
			CalPresetsAir[0] = 145;
			CalPresetsAir[1] = 180;
			CalPresetsAir[2] = 177;
			CalPresetsAir[3] = 177;
			CalPresetsAir[4] = 182;
			CalPresetsAir[5] = 200;
			CalPresetsAir[6] = 200;
			CalPresetsAir[7] = 158;
			CalPresetsAir[8] = 210;
			CalPresetsAir[9] = 140;
			CalPresetsAir[10] = 308;
			if (CalPresetsAir.Length > 11)
			{
				for (int i = 11; i < 21; i++)
				{
					CalPresetsAir[i] = 300;
				}
			}
		}
		public void Preset_Mask_DD45_calvalue(int[] CalPresetsMask)
		{
			// Writes only indices 0 to 10, with no Length check, even though the DD45 air tables
			// may fill up to index 20.
			CalPresetsMask[0] = 862;
			CalPresetsMask[1] = 676;
			CalPresetsMask[2] = 537;
			CalPresetsMask[3] = 468;
			CalPresetsMask[4] = 468;
			CalPresetsMask[5] = 505;
			CalPresetsMask[6] = 501;
			CalPresetsMask[7] = 476;
			CalPresetsMask[8] = 520;
			CalPresetsMask[9] = 559;
			CalPresetsMask[10] = 593;
		}
		public void Preset_Mask_DD45_calvalue_USB200(int[] CalPresetsMask)
		{
			// Identical to Preset_Mask_DD45_Peltor_calvalue_USB200. The two tables are maintained
			// separately.
			CalPresetsMask[0] = 257;
			CalPresetsMask[1] = 276;
			CalPresetsMask[2] = 277;
			CalPresetsMask[3] = 273;
			CalPresetsMask[4] = 278;
			CalPresetsMask[5] = 295;
			CalPresetsMask[6] = 291;
			CalPresetsMask[7] = 266;
			CalPresetsMask[8] = 300;
			CalPresetsMask[9] = 224;
			CalPresetsMask[10] = 343;
		}

		public void Preset_Speech_DD45_calvalue(int[] CalPresetsSpeechMask)
		{
			// Writes the same 164 and 165 pair as every other Speech preset, so an array of two
			// elements is enough.
			CalPresetsSpeechMask[0] = 164;
			CalPresetsSpeechMask[1] = 165;
		}

		public void Preset_AIR_DD45_Peltor_calvalue(int[] CalPresetsAir)
		{
			// Same Length check and filling of indices 11–20 with 300 as Preset_AIR_DD45_calvalue.
			// Only the first eleven values differ.
			CalPresetsAir[0] = 693;
			CalPresetsAir[1] = 566;
			CalPresetsAir[2] = 366;
			CalPresetsAir[3] = 285;
			CalPresetsAir[4] = 265;
			CalPresetsAir[5] = 320;
			CalPresetsAir[6] = 276;
			CalPresetsAir[7] = 242;
			CalPresetsAir[8] = 294;
			CalPresetsAir[9] = 410;
			CalPresetsAir[10] = 405;
			if (CalPresetsAir.Length > 11)
			{
				for (int i = 11; i < 21; i++)
				{
					CalPresetsAir[i] = 300;
				}
			}
		}
		public void Preset_AIR_DD45_Peltor_calvalue_USB200(int[] CalPresetsAir)
		{
			// Duplicate of Preset_AIR_DD45_calvalue_USB200, including the conditional fill of
			// indices 11 to 20.
			CalPresetsAir[0] = 145;
			CalPresetsAir[1] = 180;
			CalPresetsAir[2] = 177;
			CalPresetsAir[3] = 177;
			CalPresetsAir[4] = 182;
			CalPresetsAir[5] = 200;
			CalPresetsAir[6] = 200;
			CalPresetsAir[7] = 158;
			CalPresetsAir[8] = 210;
			CalPresetsAir[9] = 140;
			CalPresetsAir[10] = 308;
			if (CalPresetsAir.Length > 11)
			{
				for (int i = 11; i < 21; i++)
				{
					CalPresetsAir[i] = 300;
				}
			}
		}
		public void Preset_Mask_DD45_Peltor_calvalue(int[] CalPresetsMask)
		{
			// Eleven values of its own. Several of them, such as 802, 582, 513 and 480, also
			// appear at the same positions in the TDH39 Peltor mask table.
			CalPresetsMask[0] = 930;
			CalPresetsMask[1] = 802;
			CalPresetsMask[2] = 582;
			CalPresetsMask[3] = 513;
			CalPresetsMask[4] = 480;
			CalPresetsMask[5] = 536;
			CalPresetsMask[6] = 517;
			CalPresetsMask[7] = 477;
			CalPresetsMask[8] = 497;
			CalPresetsMask[9] = 661;
			CalPresetsMask[10] = 562;
		}
		public void Preset_Mask_DD45_Peltor_calvalue_USB200(int[] CalPresetsMask)
		{
			// Duplicate of Preset_Mask_DD45_calvalue_USB200.
			CalPresetsMask[0] = 257;
			CalPresetsMask[1] = 276;
			CalPresetsMask[2] = 277;
			CalPresetsMask[3] = 273;
			CalPresetsMask[4] = 278;
			CalPresetsMask[5] = 295;
			CalPresetsMask[6] = 291;
			CalPresetsMask[7] = 266;
			CalPresetsMask[8] = 300;
			CalPresetsMask[9] = 224;
			CalPresetsMask[10] = 343;
		}

		public void Preset_AIR_HDA200_calvalue(int[] CalPresetsAir)
		{
			// Needs at least 11 elements and has no Length check, so anything past index 10 is
			// left as it was.
			CalPresetsAir[0] = 475;
			CalPresetsAir[1] = 376;
			CalPresetsAir[2] = 290;
			CalPresetsAir[3] = 297;
			CalPresetsAir[4] = 286;
			CalPresetsAir[5] = 287;
			CalPresetsAir[6] = 326;
			CalPresetsAir[7] = 288;
			CalPresetsAir[8] = 308;
			CalPresetsAir[9] = 327;
			CalPresetsAir[10] = 377;
		}
		public void Preset_AIR_HDA200_calvalue_USB200(int[] CalPresetsAir)
		{
            // Eleven values specific to HDA200. They are not shared with the other _USB200 air
            // tables.
            CalPresetsAir[0] = 170;
            CalPresetsAir[1] = 196;
            CalPresetsAir[2] = 180;
            CalPresetsAir[3] = 237;
            CalPresetsAir[4] = 231;
            CalPresetsAir[5] = 232;
            CalPresetsAir[6] = 281;
            CalPresetsAir[7] = 263;
            CalPresetsAir[8] = 213;
            CalPresetsAir[9] = 157;
            CalPresetsAir[10] = 202;
		}



		public void Preset_Mask_HDA200_calvalue(int[] CalPresetsMask)
		{
			// Writes indices 0 to 10 only.
			CalPresetsMask[0] = 712;
			CalPresetsMask[1] = 626;
			CalPresetsMask[2] = 537;
			CalPresetsMask[3] = 518;
			CalPresetsMask[4] = 518;
			CalPresetsMask[5] = 555;
			CalPresetsMask[6] = 551;
			CalPresetsMask[7] = 526;
			CalPresetsMask[8] = 570;
			CalPresetsMask[9] = 609;
			CalPresetsMask[10] = 543;
		}
		public void Preset_Mask_HDA200_calvalue_USB200(int[] CalPresetsMask)
		{
		// Writes indices 0 to 10 only. The caller chooses between this and the non-_USB200 HDA200
		// mask table.
		CalPresetsMask[0] = 277;
		CalPresetsMask[1] = 316;
		CalPresetsMask[2] = 297;
		CalPresetsMask[3] = 328;
		CalPresetsMask[4] = 333;
		CalPresetsMask[5] = 370;
		CalPresetsMask[6] = 376;
		CalPresetsMask[7] = 371;
		CalPresetsMask[8] = 345;
		CalPresetsMask[9] = 309;
		CalPresetsMask[10] = 238;
		}
        public void Preset_Speech_HDA200_calvalue(int[] CalPresetsSpeechMask)
		{
            // Same two values as the other Speech presets.
            CalPresetsSpeechMask[0] = 164;
            CalPresetsSpeechMask[1] = 165;
		}



		public void Preset_AIR_Eartone3A_calvalue(int[] CalPresetsAir)
		{
			// Needs at least 11 elements. Preset_AIR_Eartone5A_calvalue repeats these exact
			// values.
			CalPresetsAir[0] = 746;
			CalPresetsAir[1] = 541;
			CalPresetsAir[2] = 392;
			CalPresetsAir[3] = 309;
			CalPresetsAir[4] = 283;
			CalPresetsAir[5] = 325;
			CalPresetsAir[6] = 358;
			CalPresetsAir[7] = 324;
			CalPresetsAir[8] = 373;
			CalPresetsAir[9] = 698;
			CalPresetsAir[10] = 692;
		}
		public void Preset_AIR_Eartone3A_calvalue_USB200(int[] CalPresetsAir)
		{
			// Preset_AIR_Eartone5A_calvalue_USB200 repeats these exact values.
			CalPresetsAir[0] = 486;
			CalPresetsAir[1] = 401;
			CalPresetsAir[2] = 337;
			CalPresetsAir[3] = 289;
			CalPresetsAir[4] = 283;
			CalPresetsAir[5] = 305;
			CalPresetsAir[6] = 328;
			CalPresetsAir[7] = 289;
			CalPresetsAir[8] = 318;
			CalPresetsAir[9] = 678;
			CalPresetsAir[10] = 692;
		}


		public void Preset_Mask_Eartone3A_calvalue(int[] CalPresetsMask)
		{
			// Identical to Preset_Mask_Eartone5A_calvalue.
			CalPresetsMask[0] = 978;
			CalPresetsMask[1] = 769;
			CalPresetsMask[2] = 616;
			CalPresetsMask[3] = 530;
			CalPresetsMask[4] = 503;
			CalPresetsMask[5] = 545;
			CalPresetsMask[6] = 572;
			CalPresetsMask[7] = 569;
			CalPresetsMask[8] = 591;
			CalPresetsMask[9] = 852;
			CalPresetsMask[10] = 825;
		}
		public void Preset_Mask_Eartone3A_calvalue_USB200(int[] CalPresetsMask)
		{
			// The Eartone5A and GNO_Insert mask _USB200 tables repeat these exact values.
			CalPresetsMask[0] = 588;
			CalPresetsMask[1] = 499;
			CalPresetsMask[2] = 431;
			CalPresetsMask[3] = 380;
			CalPresetsMask[4] = 373;
			CalPresetsMask[5] = 395;
			CalPresetsMask[6] = 412;
			CalPresetsMask[7] = 404;
			CalPresetsMask[8] = 406;
			CalPresetsMask[9] = 702;
			CalPresetsMask[10] = 695;
		}
		public void Preset_Speech_Eartone3A_calvalue(int[] CalPresetsSpeechMask)
		{
			// Same 164 and 165 pair as every other Speech preset.
			CalPresetsSpeechMask[0] = 164;
			CalPresetsSpeechMask[1] = 165;
		}



		public void Preset_AIR_Eartone5A_calvalue(int[] CalPresetsAir)
		{
			// Copy of the Eartone3A air table rather than a call to it, so changing Eartone3A's
			// values does not carry over here.
			CalPresetsAir[0] = 746;
			CalPresetsAir[1] = 541;
			CalPresetsAir[2] = 392;
			CalPresetsAir[3] = 309;
			CalPresetsAir[4] = 283;
			CalPresetsAir[5] = 325;
			CalPresetsAir[6] = 358;
			CalPresetsAir[7] = 324;
			CalPresetsAir[8] = 373;
			CalPresetsAir[9] = 698;
			CalPresetsAir[10] = 692;
		}
		public void Preset_AIR_Eartone5A_calvalue_USB200(int[] CalPresetsAir)
		{
			// Copy of Preset_AIR_Eartone3A_calvalue_USB200.
			CalPresetsAir[0] = 486;
			CalPresetsAir[1] = 401;
			CalPresetsAir[2] = 337;
			CalPresetsAir[3] = 289;
			CalPresetsAir[4] = 283;
			CalPresetsAir[5] = 305;
			CalPresetsAir[6] = 328;
			CalPresetsAir[7] = 289;
			CalPresetsAir[8] = 318;
			CalPresetsAir[9] = 678;
			CalPresetsAir[10] = 692;
		}


		public void Preset_Mask_Eartone5A_calvalue(int[] CalPresetsMask)
		{
			// Copy of Preset_Mask_Eartone3A_calvalue.
			CalPresetsMask[0] = 978;
			CalPresetsMask[1] = 769;
			CalPresetsMask[2] = 616;
			CalPresetsMask[3] = 530;
			CalPresetsMask[4] = 503;
			CalPresetsMask[5] = 545;
			CalPresetsMask[6] = 572;
			CalPresetsMask[7] = 569;
			CalPresetsMask[8] = 591;
			CalPresetsMask[9] = 852;
			CalPresetsMask[10] = 825;
		}
		public void Preset_Mask_Eartone5A_calvalue_USB200(int[] CalPresetsMask)
		{
			// Copy of Preset_Mask_Eartone3A_calvalue_USB200, also repeated in
			// Preset_Mask_GNO_Insert_calvalue_USB200.
			CalPresetsMask[0] = 588;
			CalPresetsMask[1] = 499;
			CalPresetsMask[2] = 431;
			CalPresetsMask[3] = 380;
			CalPresetsMask[4] = 373;
			CalPresetsMask[5] = 395;
			CalPresetsMask[6] = 412;
			CalPresetsMask[7] = 404;
			CalPresetsMask[8] = 406;
			CalPresetsMask[9] = 702;
			CalPresetsMask[10] = 695;
		}

		public void Preset_Speech_Eartone5A_calvalue(int[] CalPresetsSpeechMask)
		{
			// Same two values as the other Speech presets.
			CalPresetsSpeechMask[0] = 164;
			CalPresetsSpeechMask[1] = 165;
		}



		public void Preset_AIR_GNO_insert_calvalue(int[] CalPresetsAir)
		{
			// The plain GNO methods spell "insert" in lower case, while the _USB200 ones use
			// "Insert". Since C# names are case-sensitive, callers must use each spelling exactly.
			CalPresetsAir[0] = 500;
			CalPresetsAir[1] = 346;
			CalPresetsAir[2] = 282;
			CalPresetsAir[3] = 219;
			CalPresetsAir[4] = 213;
			CalPresetsAir[5] = 225;
			CalPresetsAir[6] = 228;
			CalPresetsAir[7] = 234;
			CalPresetsAir[8] = 309;
			CalPresetsAir[9] = 489;
			CalPresetsAir[10] = 561;
		}

		public void Preset_Mask_GNO_insert_calvalue(int[] CalPresetsMask)
		{
			// Needs 11 elements. Its values differ from the _USB200 GNO mask table.
			CalPresetsMask[0] = 769;
			CalPresetsMask[1] = 572;
			CalPresetsMask[2] = 506;
			CalPresetsMask[3] = 447;
			CalPresetsMask[4] = 426;
			CalPresetsMask[5] = 437;
			CalPresetsMask[6] = 452;
			CalPresetsMask[7] = 466;
			CalPresetsMask[8] = 522;
			CalPresetsMask[9] = 643;
			CalPresetsMask[10] = 694;
		}

		public void Preset_AIR_GNO_Insert_calvalue_USB200(int[] CalPresetsAir)
		{
			// Writes indices 0 to 10. It needs at least 11 elements.
			CalPresetsAir[0] = 203;
			CalPresetsAir[1] = 197;
			CalPresetsAir[2] = 216;
			CalPresetsAir[3] = 193;
			CalPresetsAir[4] = 209;
			CalPresetsAir[5] = 186;
			CalPresetsAir[6] = 186;
			CalPresetsAir[7] = 196;
			CalPresetsAir[8] = 254;
			CalPresetsAir[9] = 428;
			CalPresetsAir[10] = 533;
		}

		public void Preset_Mask_GNO_Insert_calvalue_USB200(int[] CalPresetsMask)
		{
			// Same values as the Eartone3A and Eartone5A mask _USB200 tables, not a GNO-specific
			// set.
			CalPresetsMask[0] = 588;
			CalPresetsMask[1] = 499;
			CalPresetsMask[2] = 431;
			CalPresetsMask[3] = 380;
			CalPresetsMask[4] = 373;
			CalPresetsMask[5] = 395;
			CalPresetsMask[6] = 412;
			CalPresetsMask[7] = 404;
			CalPresetsMask[8] = 406;
			CalPresetsMask[9] = 702;
			CalPresetsMask[10] = 695;
		}

		public void Preset_Speech_GNO_insert_calvalue(int[] CalPresetsSpeechMask)
		{
			// Same 164 and 165 pair as every other Speech preset.
			CalPresetsSpeechMask[0] = 164;
			CalPresetsSpeechMask[1] = 165;
		}


		public void Preset_Bone_B71_calvalue(int[] CalPresetsBone)
		{
			// Needs at least 11 elements. The NB71 bone preset reuses this table by calling it.
			CalPresetsBone[0] = 1325;
			CalPresetsBone[1] = 1023;
			CalPresetsBone[2] = 809;
			CalPresetsBone[3] = 761;
			CalPresetsBone[4] = 701;
			CalPresetsBone[5] = 625;
			CalPresetsBone[6] = 656;
			CalPresetsBone[7] = 724;
			CalPresetsBone[8] = 711;
			CalPresetsBone[9] = 930;
			CalPresetsBone[10] = 1006;
		}
		public void Preset_Bone_B71_calvalue_USB200(int[] CalPresetsBone)
		{
			// Also reached through Preset_Bone_NB71_calvalue_USB200.
			CalPresetsBone[0] = 500;
			CalPresetsBone[1] = 348;
			CalPresetsBone[2] = 229;
			CalPresetsBone[3] = 276;
			CalPresetsBone[4] = 276;
			CalPresetsBone[5] = 260;
			CalPresetsBone[6] = 346;
			CalPresetsBone[7] = 424;
			CalPresetsBone[8] = 356;
			CalPresetsBone[9] = 530;
			CalPresetsBone[10] = 606;
		}



		public void Preset_Bone_NB71_calvalue(int[] CalPresetsBone)
		{
			// Delegates instead of copying, so any change to the B71 table also changes what NB71
			// receives.
			Preset_Bone_B71_calvalue(CalPresetsBone);
		}
		public void Preset_Bone_NB71_calvalue_USB200(int[] CalPresetsBone)
		{
			// Delegates to the B71 _USB200 table, so both transducers always get identical values.
			Preset_Bone_B71_calvalue_USB200(CalPresetsBone);
		}

        public void Preset_AIR_N71_calvalue_USB200(int[] CalPresetsAir)
        {
            // Writes indices 0 to 20 with no Length check, so the array needs at least 21
            // elements. An 11-element array gets indices 0–10 written and then throws at 11.
            CalPresetsAir[0] = 100;
            CalPresetsAir[1] = 100;
            CalPresetsAir[2] = -25;
            CalPresetsAir[3] = 100;
            CalPresetsAir[4] = 52;
            CalPresetsAir[5] = 100;
            CalPresetsAir[6] = 128;
            CalPresetsAir[7] = 137;
            CalPresetsAir[8] = 174;
            CalPresetsAir[9] = 100;
            CalPresetsAir[10] = 100;
            CalPresetsAir[11] = 100;
            CalPresetsAir[12] = 100;
            CalPresetsAir[13] = 100;
            CalPresetsAir[14] = 100;
            CalPresetsAir[15] = 100;
            CalPresetsAir[16] = 100;
            CalPresetsAir[17] = 100;
            CalPresetsAir[18] = 100;
            CalPresetsAir[19] = 199;
            CalPresetsAir[20] = 100;
        }

		
		
		
		public void Preset_AIR_HDA280_calvalue(int[] CalPresetsAir)
		{
			// Eleven values of its own, unlike the HDA280 _USB200 air table.
			CalPresetsAir[0] = 484;
			CalPresetsAir[1] = 347;
			CalPresetsAir[2] = 219;
			CalPresetsAir[3] = 167;
			CalPresetsAir[4] = 137;
			CalPresetsAir[5] = 165;
			CalPresetsAir[6] = 216;
			CalPresetsAir[7] = 250;
			CalPresetsAir[8] = 265;
			CalPresetsAir[9] = 482;
			CalPresetsAir[10] = 514;
		}
		public void Preset_AIR_HDA280_calvalue_USB200(int[] CalPresetsAir)
		{
			// Same values as the TDH39 and TDH39 Peltor air _USB200 tables.
			CalPresetsAir[0] = 175;
			CalPresetsAir[1] = 171;
			CalPresetsAir[2] = 175;
			CalPresetsAir[3] = 172;
			CalPresetsAir[4] = 166;
			CalPresetsAir[5] = 172;
			CalPresetsAir[6] = 186;
			CalPresetsAir[7] = 138;
			CalPresetsAir[8] = 163;
			CalPresetsAir[9] = 122;
			CalPresetsAir[10] = 297;
		}



		public void Preset_Mask_HDA280_calvalue(int[] CalPresetsMask)
		{
			// Writes indices 0 to 10 only.
			CalPresetsMask[0] = 719;
			CalPresetsMask[1] = 581;
			CalPresetsMask[2] = 444;
			CalPresetsMask[3] = 388;
			CalPresetsMask[4] = 358;
			CalPresetsMask[5] = 392;
			CalPresetsMask[6] = 432;
			CalPresetsMask[7] = 473;
			CalPresetsMask[8] = 494;
			CalPresetsMask[9] = 627;
			CalPresetsMask[10] = 667;
		}
		public void Preset_Mask_HDA280_calvalue_USB200(int[] CalPresetsMask)
		{
			// Same values as the TDH39 and TDH39 Peltor mask _USB200 tables.
			CalPresetsMask[0] = 290;
			CalPresetsMask[1] = 267;
			CalPresetsMask[2] = 272;
			CalPresetsMask[3] = 280;
			CalPresetsMask[4] = 280;
			CalPresetsMask[5] = 293;
			CalPresetsMask[6] = 302;
			CalPresetsMask[7] = 264;
			CalPresetsMask[8] = 272;
			CalPresetsMask[9] = 267;
			CalPresetsMask[10] = 197;
		}
		public void Preset_Speech_HDA280_calvalue(int[] CalPresetsSpeechMask)
		{
			// Same two values as the other Speech presets.
			CalPresetsSpeechMask[0] = 164;
			CalPresetsSpeechMask[1] = 165;
		}

		public void Preset_AirFF_Berringer_MS16_calvalue(int[] CalPresetsAirFF)
		{
			// The AirFF and MaskFF methods follow the same in-place rule and need arrays of at
			// least 11 elements. None of them have a _USB200 variant in this class.
			CalPresetsAirFF[0] = 612;
			CalPresetsAirFF[1] = 385;
			CalPresetsAirFF[2] = 397;
			CalPresetsAirFF[3] = 359;
			CalPresetsAirFF[4] = 312;
			CalPresetsAirFF[5] = 275;
			CalPresetsAirFF[6] = 275;
			CalPresetsAirFF[7] = 264;
			CalPresetsAirFF[8] = 308;
			CalPresetsAirFF[9] = 350;
			CalPresetsAirFF[10] = 423;
		}

		public void Preset_MaskFF_Berringer_MS16_calvalue(int[] CalPresetsMaskFF)
		{
			// Mask counterpart of the table above, with eleven values of its own.
			CalPresetsMaskFF[0] = 800;
			CalPresetsMaskFF[1] = 595;
			CalPresetsMaskFF[2] = 550;
			CalPresetsMaskFF[3] = 531;
			CalPresetsMaskFF[4] = 515;
			CalPresetsMaskFF[5] = 485;
			CalPresetsMaskFF[6] = 466;
			CalPresetsMaskFF[7] = 450;
			CalPresetsMaskFF[8] = 475;
			CalPresetsMaskFF[9] = 525;
			CalPresetsMaskFF[10] = 600;
		}
		//Edifier_MP210

		public void Preset_AirFF_Edifier_MP210_calvalue(int[] CalPresetsAirFF)
		{
			// Needs at least 11 elements. Elements past index 10 are left unchanged.
			CalPresetsAirFF[0] = 872;
			CalPresetsAirFF[1] = 585;
			CalPresetsAirFF[2] = 527;
			CalPresetsAirFF[3] = 512;
			CalPresetsAirFF[4] = 482;
			CalPresetsAirFF[5] = 475;
			CalPresetsAirFF[6] = 461;
			CalPresetsAirFF[7] = 339;
			CalPresetsAirFF[8] = 363;
			CalPresetsAirFF[9] = 440;
			CalPresetsAirFF[10] = 550;
		}

		public void Preset_MaskFF_Edifier_MP210_calvalue(int[] CalPresetsMaskFF)
		{
			// Eleven values, starting at 1080, the largest first element among the mask tables
			// here.
			CalPresetsMaskFF[0] = 1080;
			CalPresetsMaskFF[1] = 775;
			CalPresetsMaskFF[2] = 707;
			CalPresetsMaskFF[3] = 682;
			CalPresetsMaskFF[4] = 662;
			CalPresetsMaskFF[5] = 647;
			CalPresetsMaskFF[6] = 625;
			CalPresetsMaskFF[7] = 519;
			CalPresetsMaskFF[8] = 526;
			CalPresetsMaskFF[9] = 605;
			CalPresetsMaskFF[10] = 724;
		}
		//Edifier_R980T


		public void Preset_AirFF_Edifier_R980T_calvalue(int[] CalPresetsAirFF)
		{
			// Writes indices 0 to 10 of the caller's array.
			CalPresetsAirFF[0] = 665;
			CalPresetsAirFF[1] = 595;
			CalPresetsAirFF[2] = 547;
			CalPresetsAirFF[3] = 542;
			CalPresetsAirFF[4] = 464;
			CalPresetsAirFF[5] = 486;
			CalPresetsAirFF[6] = 461;
			CalPresetsAirFF[7] = 379;
			CalPresetsAirFF[8] = 433;
			CalPresetsAirFF[9] = 360;
			CalPresetsAirFF[10] = 540;
		}
		
		public void Preset_MaskFF_Edifier_R980T_calvalue(int[] CalPresetsMaskFF)
		{
			// Needs at least 11 elements.
			CalPresetsMaskFF[0] = 875;
			CalPresetsMaskFF[1] = 795;
			CalPresetsMaskFF[2] = 718;
			CalPresetsMaskFF[3] = 645;
			CalPresetsMaskFF[4] = 620;
			CalPresetsMaskFF[5] = 607;
			CalPresetsMaskFF[6] = 587;
			CalPresetsMaskFF[7] = 519;
			CalPresetsMaskFF[8] = 560;
			CalPresetsMaskFF[9] = 495;
			CalPresetsMaskFF[10] = 624;
		}
		//Teufel_B20Mk2
		public void Preset_AirFF_Teufel_B20Mk2_calvalue(int[] CalPresetsAirFF)
		{
			// Writes indices 0 to 10 only.
			CalPresetsAirFF[0] = 679;
			CalPresetsAirFF[1] = 575;
			CalPresetsAirFF[2] = 534;
			CalPresetsAirFF[3] = 454;
			CalPresetsAirFF[4] = 394;
			CalPresetsAirFF[5] = 436;
			CalPresetsAirFF[6] = 391;
			CalPresetsAirFF[7] = 359;
			CalPresetsAirFF[8] = 423;
			CalPresetsAirFF[9] = 450;
			CalPresetsAirFF[10] = 510;
		}

		public void Preset_MaskFF_Teufel_B20Mk2_calvalue(int[] CalPresetsMaskFF)
		{
			// Like the other MaskFF presets, this has no Length check, so an array shorter than 11
			// throws IndexOutOfRangeException after the earlier elements have been written.
			CalPresetsMaskFF[0] = 924;
			CalPresetsMaskFF[1] = 795;
			CalPresetsMaskFF[2] = 696;
			CalPresetsMaskFF[3] = 583;
			CalPresetsMaskFF[4] = 571;
			CalPresetsMaskFF[5] = 557;
			CalPresetsMaskFF[6] = 503;
			CalPresetsMaskFF[7] = 522;
			CalPresetsMaskFF[8] = 530;
			CalPresetsMaskFF[9] = 528;
			CalPresetsMaskFF[10] = 592;
		}
		
	}
}
