using System;
using System.Collections.Generic;

namespace ATlib
{
    /// <summary>
    /// Singleton-style catalogue of couplers and transducers. Both lists are filled once by the
    /// constructor and are public fields, so callers read and may change the same shared lists.
    /// </summary>
    public class TransducerManager
    {
        /// <summary>
        /// Created when the type is first initialized, so GetInstance never returns null. The
        /// constructor is still public, so "new TransducerManager()" builds a separate catalogue
        /// with its own copies of every entry.
        /// </summary>
        private static TransducerManager _instance = new TransducerManager();


        /// <summary>
        /// Every caller of this property gets the same instance, so a change made to one of its
        /// lists is seen everywhere else in the program.
        /// </summary>
        public static TransducerManager GetInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Entries are looked up by their Index field, not by their position in the list. The Index
        /// values added below are not in order (2, 21, 22, 26, 24, 7, 8, 10, 9), so a positional
        /// lookup would return the wrong transducer.
        /// </summary>
        public List<Transducer_class> TransducerList = new List<Transducer_class>();

        /// <summary>
        /// The transducer entries hold references to the objects in this list. Those references are
        /// resolved once, in Init_transducers, so replacing an object here later does not update
        /// transducers that already point at the old one.
        /// </summary>
        public List<IEC_Coupler_class> IEC_CouplerList = new List<IEC_Coupler_class>(); //NE14100 new.

        public TransducerManager()
        {
            // The order of these two calls matters. Init_transducers calls Get_IEC_Coupler, which
            // searches IEC_CouplerList; if that list were still empty, every transducer would get
            // a null coupler.
            Init_IEC_Couplers(); //must be done first as also the transducer class has pointers to it
            Init_transducers(); 
        }


        /// <summary>
        /// Linear search that returns the first entry whose Index matches, or null if none does. If
        /// two entries ever share an Index, the later one can never be returned.
        /// </summary>
        public Transducer_class GetTranducerByIndex(int _index)
        {
            foreach (Transducer_class td in TransducerList)
            {
                if (_index == td.Index)
                    return td;
            }
            return null;
        }

        /// <summary>
        /// Compares names with ==, which is an ordinal, case-sensitive match. "tdh-39" will not
        /// find "TDH-39". A null argument finds nothing unless some Name is null, so the usual
        /// result for null is null.
        /// </summary>
        public Transducer_class GetTranducerByName(string _name)
        {
            foreach (Transducer_class td in TransducerList)
            {
                if (_name == td.Name )
                    return td;
            }
            return null;
        }

        /// <summary>
        /// Short names are not unique. Entries 2 and 24 are both "TDH-39", and because the search
        /// stops at the first match in list order, it always returns entry 2 (the headband). Use
        /// GetTranducerByIndex when the exact transducer matters.
        /// </summary>
        public Transducer_class GetTranducerByShortName(string _shortname)
        {
            foreach (Transducer_class td in TransducerList)
            {
                if (_shortname == td.Shortname)
                    return td;
            }
            return null;
        }

        //Functions related to IEC_Coupler_class: NE14100 new.

        public IEC_Coupler_class Get_IEC_Coupler(int _index)
        {
            // Returns null for an index with no coupler. Only 1 to 5 are defined below.
            foreach (IEC_Coupler_class iec_coupler in IEC_CouplerList)
            {
                if (_index == iec_coupler.Index )
                    return iec_coupler;
            }
            return null;
        }

        /// <summary>
        /// This is an exact, case-sensitive match on the full Name string, such as "IEC60318-3
        /// Artificial ear". A short form or a partial name returns null.
        /// </summary>
        public IEC_Coupler_class Get_IEC_CouplerByName(string _name) 
        {
            foreach (IEC_Coupler_class iec_coupler in IEC_CouplerList)
            {
                if (_name == iec_coupler.Name)
                    return iec_coupler;
            }
            return null;
        }




        //private functions

        /// <summary>
        /// Must be done before transducsers are initialized as the Transducer contains pointers to IEC_Coupler
        /// </summary>
        private void Init_IEC_Couplers()
        {
            //New for NE14100
            IEC_Coupler_class  iec_coupl = new IEC_Coupler_class();
            // Index 1 is the coupler with an adapter plate. It is assigned below to the
            // circumaural headsets and to the Peltor H7A.
            iec_coupl.Name = "IEC60318-1 Ear simulator with adapter plate";
            iec_coupl.Description = "½ Inch microphone with a 2cc acoustic coupler with adapter for circumaural calibration";
            iec_coupl.Products = "Brüel and Kjær 4153 w. Adapter or GRAS 43AA w. Adapter";
            // These Index values are what Init_transducers passes to Get_IEC_Coupler. Renumbering
            // a coupler here silently changes which coupler each transducer uses.
            iec_coupl.Index = 1;
            IEC_CouplerList.Add(iec_coupl);

            //New for NE14100
            iec_coupl = new IEC_Coupler_class();
            iec_coupl.Name = "IEC60318-1 Ear simulator";
            iec_coupl.Description = "½ Inch microphone with a 2cc acoustic coupler";
            iec_coupl.Products = "Brüel and Kjær 4153 or GRAS 43AA";
            iec_coupl.Index = 2;
            IEC_CouplerList.Add(iec_coupl);


            //New for NE14100
            iec_coupl = new IEC_Coupler_class();
            iec_coupl.Name = "IEC60318-3 Artificial ear";
            iec_coupl.Description = " 1 Inch microphone with a  6cc acoustic coupler(NBS6A) for supra-aural earphones";
            iec_coupl.Products = "Brüel and Kjær 4152 or GRAS 43AF";
            // Index 3 is used by the supra-aural headbands (TDH-39 entry 2 and DD45 entry 21).
            iec_coupl.Index = 3;
            IEC_CouplerList.Add(iec_coupl);



            //New for NE14100
            iec_coupl = new IEC_Coupler_class();
            iec_coupl.Name = "IEC60318-6 Artificial mastoid";
            iec_coupl.Description = "Mechanical coupler for the measurement on bone vibrators";
            iec_coupl.Products = "Brüel and Kjær 4930";
            // Index 4 is used by every bone vibrator below, that is, every entry whose
            // TransducerCategory is 1.
            iec_coupl.Index = 4;
            IEC_CouplerList.Add(iec_coupl);

            //New for NE14100
            iec_coupl = new IEC_Coupler_class();
            iec_coupl.Name = "IEC61672-1 Sound level meter";
            iec_coupl.Description = "Level meter for measurement of sound pressure";
            iec_coupl.Products = "Brüel and Kjær 2250, GRAS HW1001, Norsonic NOR140";
            // No transducer below refers to index 5. It can only be reached through a lookup made
            // elsewhere.
            iec_coupl.Index = 5;
            IEC_CouplerList.Add(iec_coupl);
        }


        private void Init_transducers()
        {
            // The first constructor argument becomes the Index that the lookups match on. The
            // third is the short name, and "TDH-39" is shared with entry 24.
            Transducer_class td = new Transducer_class(2, "Headband with TDH-39 supra-aural", "TDH-39");
            td.CalStandartName = "IS0 389-1 1998";
            td.CalStandartName_NBN = "IS0 389-1 + NBN";
            td.DualSN = true;
            // In the shown entries, category 0 marks the air-conduction earphones and category 1
            // marks the bone vibrators. Each of those groups uses its own coupler (index 3 or 1
            // for earphones, index 4 for bone vibrators).
            td.TransducerCategory = 0;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(3);

            // RETspl has slots 0 to 10. The preset blocks below label the same eleven slots 125 Hz
            // to 8000 Hz, so a value moved to another slot applies to a different frequency.
            td.RETspl[0] = 450;
            td.RETspl[1] = 255;
            td.RETspl[2] = 115;
            td.RETspl[3] = 75;
            td.RETspl[4] = 70;
            td.RETspl[5] = 65;
            td.RETspl[6] = 90;
            td.RETspl[7] = 100;
            td.RETspl[8] = 95;
            td.RETspl[9] = 155;
            td.RETspl[10] = 130;

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            // This call comes after the corrections above are written, so it works from this
            // transducer's table. If it is moved before those lines, it runs on whatever the
            // arrays held before.
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = -83;      //< @ 125 Hz
            td.CalPreset[1] = -95;      //< @ 250 Hz
            td.CalPreset[2] = -102;     //< @ 500 Hz
            td.CalPreset[3] = -107;     //< @ 750 Hz
            td.CalPreset[4] = -109;     //< @ 1000 Hz
            td.CalPreset[5] = -99;      //< @ 1500 Hz
            td.CalPreset[6] = -80;      //< @ 2000 Hz
            td.CalPreset[7] = -114;     //< @ 3000 Hz
            td.CalPreset[8] = -80;      //< @ 4000 Hz
            td.CalPreset[9] = -132;     //< @ 6000 Hz
            td.CalPreset[10] = -6;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = -83;      //< @ 125 Hz
            td.CalMaskPreset[1] = -95;      //< @ 250 Hz
            td.CalMaskPreset[2] = -102;     //< @ 500 Hz
            td.CalMaskPreset[3] = -107;     //< @ 750 Hz
            td.CalMaskPreset[4] = -109;     //< @ 1000 Hz
            td.CalMaskPreset[5] = -99;      //< @ 1500 Hz
            td.CalMaskPreset[6] = -80;      //< @ 2000 Hz
            td.CalMaskPreset[7] = -114;     //< @ 3000 Hz
            td.CalMaskPreset[8] = -80;      //< @ 4000 Hz
            td.CalMaskPreset[9] = -132;     //< @ 6000 Hz
            td.CalMaskPreset[10] = -6;      //< @ 8000 Hz

            // A transducer only becomes visible to the lookups after this Add. Any field set on td
            // after this point still changes the listed object, because the list holds a reference
            // to td, not a copy.
            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(21, "Headband with DD45 supra-aural", "DD45");
            td.CalStandartName = "WDH DD45";
            td.CalStandartName_NBN = "WDH DD45 + NBN";
            td.DualSN = true;
            td.TransducerCategory = 0;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(3);

            td.RETspl[0] = 475;
            td.RETspl[1] = 270;
            td.RETspl[2] = 130;
            td.RETspl[3] = 65;
            td.RETspl[4] = 60;
            td.RETspl[5] = 80;
            td.RETspl[6] = 80;
            td.RETspl[7] = 80;
            td.RETspl[8] = 90;
            td.RETspl[9] = 205;
            td.RETspl[10] = 120;

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = 300;      //< @ 125 Hz
            td.CalPreset[1] = 300;      //< @ 250 Hz
            td.CalPreset[2] = 300;     //< @ 500 Hz
            td.CalPreset[3] = 300;     //< @ 750 Hz
            td.CalPreset[4] = 300;     //< @ 1000 Hz
            td.CalPreset[5] = 300;      //< @ 1500 Hz
            td.CalPreset[6] = 300;      //< @ 2000 Hz
            td.CalPreset[7] = 300;     //< @ 3000 Hz
            td.CalPreset[8] = 300;      //< @ 4000 Hz
            td.CalPreset[9] = 300;     //< @ 6000 Hz
            td.CalPreset[10] = 300;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = 300;      //< @ 125 Hz
            td.CalMaskPreset[1] = 300;      //< @ 250 Hz
            td.CalMaskPreset[2] = 300;     //< @ 500 Hz
            td.CalMaskPreset[3] = 300;     //< @ 750 Hz
            td.CalMaskPreset[4] = 300;     //< @ 1000 Hz
            td.CalMaskPreset[5] = 300;      //< @ 1500 Hz
            td.CalMaskPreset[6] = 300;      //< @ 2000 Hz
            td.CalMaskPreset[7] = 300;     //< @ 3000 Hz
            td.CalMaskPreset[8] = 300;      //< @ 4000 Hz
            td.CalMaskPreset[9] = 300;     //< @ 6000 Hz
            td.CalMaskPreset[10] = 300;      //< @ 8000 Hz

            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(22, "DD65 v2 circumaural Headset", "DD65");
            td.DualSN = false;
            td.TransducerCategory = 0;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(1);


            td.CalStandartName = "PTB_AAU_DD65";
            td.CalStandartName_NBN = "PTB_AAU_DD65 + NBN";
            td.RETspl[0] = 305;
            td.RETspl[1] = 170;
            td.RETspl[2] = 80;
            td.RETspl[3] = 55;
            td.RETspl[4] = 45;
            td.RETspl[5] = 25;
            td.RETspl[6] = 25;
            td.RETspl[7] = 20;
            td.RETspl[8] = 95;
            td.RETspl[9] = 210;
            td.RETspl[10] = 210;

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = 105;      //< @ 125 Hz
            td.CalPreset[1] = 41;      //< @ 250 Hz
            td.CalPreset[2] = 21;     //< @ 500 Hz
            td.CalPreset[3] = 25;     //< @ 750 Hz
            td.CalPreset[4] = 24;     //< @ 1000 Hz
            td.CalPreset[5] = 33;      //< @ 1500 Hz
            td.CalPreset[6] = 52;      //< @ 2000 Hz
            td.CalPreset[7] = 44;     //< @ 3000 Hz
            td.CalPreset[8] = 2;      //< @ 4000 Hz
            td.CalPreset[9] = 14;     //< @ 6000 Hz
            td.CalPreset[10] = 43;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = 106;      //< @ 125 Hz
            td.CalMaskPreset[1] = 44;      //< @ 250 Hz
            td.CalMaskPreset[2] = 19;     //< @ 500 Hz
            td.CalMaskPreset[3] = 18;     //< @ 750 Hz
            td.CalMaskPreset[4] = 18;     //< @ 1000 Hz
            td.CalMaskPreset[5] = 25;      //< @ 1500 Hz
            td.CalMaskPreset[6] = 41;      //< @ 2000 Hz
            td.CalMaskPreset[7] = 27;     //< @ 3000 Hz
            td.CalMaskPreset[8] = -8;      //< @ 4000 Hz
            td.CalMaskPreset[9] = 0;     //< @ 6000 Hz
            td.CalMaskPreset[10] = 16;      //< @ 8000 Hz

            // EQ settings to get a flat speech spectrum - NE14100
            td.Speech_EQPreset[0] = 64;      //< @ 63 Hz
            td.Speech_EQPreset[1] = 11;      //< @ 125 Hz
            td.Speech_EQPreset[2] = 3;       //< @ 250 Hz
            td.Speech_EQPreset[3] = 10;      //< @ 500 Hz
            td.Speech_EQPreset[4] = 14;      //< @ 1k Hz
            td.Speech_EQPreset[5] = 53;      //< @ 2k Hz
            td.Speech_EQPreset[6] = -34;     //< @ 4k Hz
            td.Speech_EQPreset[7] = 1;     //< @ 8k Hz

            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(26, "H210A circumaural Headset", "H210A");
            td.DualSN = false;
            td.TransducerCategory = 0;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(1);


            td.CalStandartName = "PTB 4106973";
            td.CalStandartName_NBN = "PTB + NBN";
            td.RETspl[0] = 347;
            td.RETspl[1] = 165;
            td.RETspl[2] = 51;
            td.RETspl[3] = 9;
            td.RETspl[4] = 31;
            td.RETspl[5] = 0;
            td.RETspl[6] = -29;
            td.RETspl[7] = -7;
            td.RETspl[8] = 92;
            td.RETspl[9] = 178;
            td.RETspl[10] = 223;

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = 100;      //< @ 125 Hz
            td.CalPreset[1] = 61;      //< @ 250 Hz
            td.CalPreset[2] = 27;     //< @ 500 Hz
            td.CalPreset[3] = 12;     //< @ 750 Hz
            td.CalPreset[4] = 21;     //< @ 1000 Hz
            td.CalPreset[5] = 57;      //< @ 1500 Hz
            td.CalPreset[6] = 87;      //< @ 2000 Hz
            td.CalPreset[7] = 10;     //< @ 3000 Hz
            td.CalPreset[8] = -6;      //< @ 4000 Hz
            td.CalPreset[9] = -70;     //< @ 6000 Hz
            td.CalPreset[10] = -21;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = 87;      //< @ 125 Hz
            td.CalMaskPreset[1] = 61;      //< @ 250 Hz
            td.CalMaskPreset[2] = 4;     //< @ 500 Hz
            td.CalMaskPreset[3] = -5;     //< @ 750 Hz
            td.CalMaskPreset[4] = 12;     //< @ 1000 Hz
            td.CalMaskPreset[5] = 42;      //< @ 1500 Hz
            td.CalMaskPreset[6] = 37;      //< @ 2000 Hz
            td.CalMaskPreset[7] = -31;     //< @ 3000 Hz
            td.CalMaskPreset[8] = -45;      //< @ 4000 Hz
            td.CalMaskPreset[9] = -86;     //< @ 6000 Hz
            td.CalMaskPreset[10] = -53;      //< @ 8000 Hz

            // EQ settings to get a flat speech spectrum - NE14100
            // Note only reproduction from 125-8k
            td.Speech_CalPreset[0] = 20;      //< @ 125 Hz
            td.Speech_CalPreset[1] = -25;      //< @ 250 Hz
            td.Speech_CalPreset[2] = -15;     //< @ 500 Hz
            td.Speech_CalPreset[3] = 25;     //< @ 750 Hz
            td.Speech_CalPreset[4] = -20;     //< @ 1000 Hz
            td.Speech_CalPreset[5] = -5;      //< @ 1500 Hz
            td.Speech_CalPreset[6] = -15;      //< @ 2000 Hz
            td.Speech_CalPreset[7] = -25;     //< @ 3000 Hz

            // EQ settings to get a flat speech spectrum - NE14100
            td.Speech_EQPreset[0] = 64;      //< @ 63 Hz
            td.Speech_EQPreset[1] = 10;      //< @ 125 Hz
            td.Speech_EQPreset[2] = 3;       //< @ 250 Hz
            td.Speech_EQPreset[3] = 10;      //< @ 500 Hz
            td.Speech_EQPreset[4] = 18;      //< @ 1k Hz
            td.Speech_EQPreset[5] = 80;      //< @ 2k Hz
            td.Speech_EQPreset[6] = -50;     //< @ 4k Hz
            td.Speech_EQPreset[7] = 1;     //< @ 8k Hz

            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(24, "Peltor H7A with TDH-39 built-in", "TDH-39");
            // Unlike the headband entries, this one sets no CalStandartName_NBN, so that field
            // keeps whatever Transducer_class gives it by default.
            td.CalStandartName = "Aalen University 04.15";
            td.DualSN = true;
            td.TransducerCategory = 0;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(1);


            td.RETspl[0] = 325;
            td.RETspl[1] = 173;
            td.RETspl[2] = 99;
            td.RETspl[3] = 41;
            td.RETspl[4] = 48;
            td.RETspl[5] = 38;
            td.RETspl[6] = 33;
            td.RETspl[7] = -34;
            td.RETspl[8] = -48;
            td.RETspl[9] =214;
            td.RETspl[10] = 196;

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = 509;      //< @ 125 Hz
            td.CalPreset[1] = 538;      //< @ 250 Hz
            td.CalPreset[2] = 373;     //< @ 500 Hz
            td.CalPreset[3] = 317;     //< @ 750 Hz
            td.CalPreset[4] = 309;     //< @ 1000 Hz
            td.CalPreset[5] = 366;      //< @ 1500 Hz
            td.CalPreset[6] = 405;      //< @ 2000 Hz
            td.CalPreset[7] = 399;     //< @ 3000 Hz
            td.CalPreset[8] = 426;      //< @ 4000 Hz
            td.CalPreset[9] = 290;     //< @ 6000 Hz
            td.CalPreset[10] = 382;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = 613;      //< @ 125 Hz
            td.CalMaskPreset[1] = 609;      //< @ 250 Hz
            td.CalMaskPreset[2] = 434;     //< @ 500 Hz
            td.CalMaskPreset[3] = 402;     //< @ 750 Hz
            td.CalMaskPreset[4] = 407;     //< @ 1000 Hz
            td.CalMaskPreset[5] = 453;      //< @ 1500 Hz
            td.CalMaskPreset[6] = 491;      //< @ 2000 Hz
            td.CalMaskPreset[7] = 490;     //< @ 3000 Hz
            td.CalMaskPreset[8] = 489;      //< @ 4000 Hz
            td.CalMaskPreset[9] = 414;     //< @ 6000 Hz
            td.CalMaskPreset[10] = 394;      //< @ 8000 Hz

            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(7, "RadioEar B71", "B71");
            td.CalStandartName = "ISO 389-3 1999";
            td.DualSN = true;
            // UDI_DI is set only on the bone vibrators. Every earphone entry keeps its default
            // value for this field.
            td.UDI_DI = "05711117180855";
            td.TransducerCategory = 1;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(4);


            //ISO 389-3:1999
            td.RETspl[0] = 705;
            // Slot 1 is the only place where RETspl (675) differs from RETspl_ANSI (670) for this
            // transducer.
            td.RETspl[1] = 675; // 670
            td.RETspl[2] = 580;
            td.RETspl[3] = 485;
            td.RETspl[4] = 425;
            td.RETspl[5] = 365;
            td.RETspl[6] = 310;
            td.RETspl[7] = 300;
            td.RETspl[8] = 355;
            td.RETspl[9] = 400;
            td.RETspl[10] = 400;

            //ANSI S3.6:2010
            td.RETspl_ANSI[0] = 705;
            td.RETspl_ANSI[1] = 670; 
            td.RETspl_ANSI[2] = 580;
            td.RETspl_ANSI[3] = 485;
            td.RETspl_ANSI[4] = 425;
            td.RETspl_ANSI[5] = 365;
            td.RETspl_ANSI[6] = 310;
            td.RETspl_ANSI[7] = 300;
            td.RETspl_ANSI[8] = 355;
            td.RETspl_ANSI[9] = 400;
            td.RETspl_ANSI[10] = 400;


            // These corrections are filled before calculateForheadRetFl runs, so that call sees
            // this entry's values. The same table is repeated for every bone vibrator.
            td.RETFL_Forhead_corrections[0] = 120;
            td.RETFL_Forhead_corrections[1] = 120;
            td.RETFL_Forhead_corrections[2] = 140;
            td.RETFL_Forhead_corrections[3] = 130;
            td.RETFL_Forhead_corrections[4] = 85;
            td.RETFL_Forhead_corrections[5] = 110;
            td.RETFL_Forhead_corrections[6] = 115;
            td.RETFL_Forhead_corrections[7] = 120;
            td.RETFL_Forhead_corrections[8] = 80;
            td.RETFL_Forhead_corrections[9] = 110;
            td.RETFL_Forhead_corrections[10] = 100;

            // This call has to stay after the forehead corrections are written. If it is moved up,
            // it would work from values the arrays held before this block.
            td.calculateForheadRetFl();

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;

            td.calculateMaskingRetSPL();  //Currently not used (disabled supra as the calibration is not final) - future use

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            //Theses settings mean that setting -360 t/m -710 changes the output of the transducer continous from excellent to the lowest outputlevel across this whole area NE13300
            td.CalPreset[0] = 198;      //< @ 125 Hz
            td.CalPreset[1] = -8;      //< @ 250 Hz
            td.CalPreset[2] = -46;     //< @ 500 Hz
            td.CalPreset[3] = -8;     //< @ 750 Hz
            td.CalPreset[4] = 3;     //< @ 1000 Hz
            td.CalPreset[5] = -11;      //< @ 1500 Hz
            td.CalPreset[6] = 101;      //< @ 2000 Hz
            td.CalPreset[7] = 150;     //< @ 3000 Hz
            td.CalPreset[8] = 73;      //< @ 4000 Hz
            td.CalPreset[9] = 233;     //< @ 6000 Hz
            td.CalPreset[10] = 315;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = 0;      //< @ 125 Hz
            td.CalMaskPreset[1] = 0;      //< @ 250 Hz
            td.CalMaskPreset[2] = 0;     //< @ 500 Hz
            td.CalMaskPreset[3] = 0;     //< @ 750 Hz
            td.CalMaskPreset[4] = 0;     //< @ 1000 Hz
            td.CalMaskPreset[5] = 0;      //< @ 1500 Hz
            td.CalMaskPreset[6] = 0;      //< @ 2000 Hz
            td.CalMaskPreset[7] = 0;     //< @ 3000 Hz
            td.CalMaskPreset[8] = 0;     //< @ 4000 Hz
            td.CalMaskPreset[9] = 0;     //< @ 6000 Hz
            td.CalMaskPreset[10] = 0;      //< @ 8000 Hz

            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(8, "RadioEar B81", "B81");
            td.CalStandartName = "ISO 389-3 1999";
            td.DualSN = true;
            td.UDI_DI = "05711117219470";
            td.TransducerCategory = 1;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(4);


            //ISO 389-3:1999
            td.RETspl[0] = 705;
            td.RETspl[1] = 670;
            td.RETspl[2] = 580;
            td.RETspl[3] = 485;
            td.RETspl[4] = 425;
            td.RETspl[5] = 365;
            td.RETspl[6] = 310;
            td.RETspl[7] = 300;
            td.RETspl[8] = 355;
            td.RETspl[9] = 400;
            td.RETspl[10] = 400;

            td.RETFL_Forhead_corrections[0] = 120;
            td.RETFL_Forhead_corrections[1] = 120;
            td.RETFL_Forhead_corrections[2] = 140;
            td.RETFL_Forhead_corrections[3] = 130;
            td.RETFL_Forhead_corrections[4] = 85;
            td.RETFL_Forhead_corrections[5] = 110;
            td.RETFL_Forhead_corrections[6] = 115;
            td.RETFL_Forhead_corrections[7] = 120;
            td.RETFL_Forhead_corrections[8] = 80;
            td.RETFL_Forhead_corrections[9] = 110;
            td.RETFL_Forhead_corrections[10] = 100;

            td.calculateForheadRetFl();

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = 231;      //< @ 125 Hz
            td.CalPreset[1] = 59;      //< @ 250 Hz
            td.CalPreset[2] = -83;     //< @ 500 Hz
            td.CalPreset[3] = -33;     //< @ 750 Hz
            td.CalPreset[4] = 11;     //< @ 1000 Hz
            td.CalPreset[5] = -48;      //< @ 1500 Hz
            td.CalPreset[6] = 41;      //< @ 2000 Hz
            td.CalPreset[7] = 139;     //< @ 3000 Hz
            td.CalPreset[8] = 125;      //< @ 4000 Hz
            td.CalPreset[9] = 253;     //< @ 6000 Hz
            td.CalPreset[10] = 351;      //< @ 8000 Hz

            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(10, "BHM BC-1", "BC-1");
            td.CalStandartName = "ISO 389-3 1999";
            td.DualSN = true;
            td.UDI_DI = "09120041052378";
            td.TransducerCategory = 1;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(4);

            //ISO 389-3:1999
            td.RETspl[0] = 705;
            // Slot 1 is 675 here, as in B71's RETspl, while B81 uses 670 in the same slot.
            td.RETspl[1] = 675;
            td.RETspl[2] = 580;
            td.RETspl[3] = 485;
            td.RETspl[4] = 425;
            td.RETspl[5] = 365;
            td.RETspl[6] = 310;
            td.RETspl[7] = 300;
            td.RETspl[8] = 355;
            td.RETspl[9] = 400;
            td.RETspl[10] = 400;

            td.RETFL_Forhead_corrections[0] = 120;
            td.RETFL_Forhead_corrections[1] = 120;
            td.RETFL_Forhead_corrections[2] = 140;
            td.RETFL_Forhead_corrections[3] = 130;
            td.RETFL_Forhead_corrections[4] = 85;
            td.RETFL_Forhead_corrections[5] = 110;
            td.RETFL_Forhead_corrections[6] = 115;
            td.RETFL_Forhead_corrections[7] = 120;
            td.RETFL_Forhead_corrections[8] = 80;
            td.RETFL_Forhead_corrections[9] = 110;
            td.RETFL_Forhead_corrections[10] = 100;

            td.calculateForheadRetFl();

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = 185;      //< @ 125 Hz
            td.CalPreset[1] = 0;      //< @ 250 Hz
            td.CalPreset[2] = 0;     //< @ 500 Hz
            td.CalPreset[3] = 0;     //< @ 750 Hz
            td.CalPreset[4] = 0;     //< @ 1000 Hz
            td.CalPreset[5] = 0;      //< @ 1500 Hz
            td.CalPreset[6] = 100;      //< @ 2000 Hz
            td.CalPreset[7] = 140;     //< @ 3000 Hz
            td.CalPreset[8] = 120;      //< @ 4000 Hz
            td.CalPreset[9] = 270;     //< @ 6000 Hz
            td.CalPreset[10] = 380;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = 300;      //< @ 125 Hz
            td.CalMaskPreset[1] = 300;      //< @ 250 Hz
            td.CalMaskPreset[2] = 300;     //< @ 500 Hz
            td.CalMaskPreset[3] = 300;     //< @ 750 Hz
            td.CalMaskPreset[4] = 300;     //< @ 1000 Hz
            td.CalMaskPreset[5] = 300;      //< @ 1500 Hz
            td.CalMaskPreset[6] = 300;      //< @ 2000 Hz
            td.CalMaskPreset[7] = 300;     //< @ 3000 Hz
            td.CalMaskPreset[8] = 300;      //< @ 4000 Hz
            td.CalMaskPreset[9] = 300;     //< @ 6000 Hz
            td.CalMaskPreset[10] = 300;      //< @ 8000 Hz

            TransducerList.Add(td);

            ///////////////////////////////////////////////////////////////////////////
            td = new Transducer_class(9, "BHM BC-2LD", "BC-2");
			td.CalStandartName = "ISO 389-3 1999";
            td.DualSN = true;
            td.UDI_DI = "09120041052361";
            td.TransducerCategory = 1;

            //This will be in the hardware calibration NE14100
            td.IEC_Coupler = Get_IEC_Coupler(4);

            //ISO 389-3:1999
            td.RETspl[0] = 705;
            td.RETspl[1] = 675;
            td.RETspl[2] = 580;
            td.RETspl[3] = 485;
            td.RETspl[4] = 425;
            td.RETspl[5] = 365;
            td.RETspl[6] = 310;
            td.RETspl[7] = 300;
            td.RETspl[8] = 355;
            td.RETspl[9] = 400;
            td.RETspl[10] = 400;

            //ANSI S3.6:2010
            td.RETspl_ANSI[0] = 705;
            td.RETspl_ANSI[1] = 670;
            td.RETspl_ANSI[2] = 580;
            td.RETspl_ANSI[3] = 485;
            td.RETspl_ANSI[4] = 425;
            td.RETspl_ANSI[5] = 365;
            td.RETspl_ANSI[6] = 310;
            td.RETspl_ANSI[7] = 300;
            td.RETspl_ANSI[8] = 355;
            td.RETspl_ANSI[9] = 400;
            td.RETspl_ANSI[10] = 400;

            td.RETFL_Forhead_corrections[0] = 120;
            td.RETFL_Forhead_corrections[1] = 120;
            td.RETFL_Forhead_corrections[2] = 140;
            td.RETFL_Forhead_corrections[3] = 130;
            td.RETFL_Forhead_corrections[4] = 85;
            td.RETFL_Forhead_corrections[5] = 110;
            td.RETFL_Forhead_corrections[6] = 115;
            td.RETFL_Forhead_corrections[7] = 120;
            td.RETFL_Forhead_corrections[8] = 80;
            td.RETFL_Forhead_corrections[9] = 110;
            td.RETFL_Forhead_corrections[10] = 100;

            td.calculateForheadRetFl();

            // ANSI S3.6-2004 Table A.8 + (EN ISO 8253-1:2010 Table 5 - EN ISO 389-1:1998 Table 5 8k and 16k)
            td.NBN_Masking_corrertions[0] = 40;
            td.NBN_Masking_corrertions[1] = 40;
            td.NBN_Masking_corrertions[2] = 40;
            td.NBN_Masking_corrertions[3] = 50;
            td.NBN_Masking_corrertions[4] = 60;
            td.NBN_Masking_corrertions[5] = 60;
            td.NBN_Masking_corrertions[6] = 60;
            td.NBN_Masking_corrertions[7] = 60;
            td.NBN_Masking_corrertions[8] = 50;
            td.NBN_Masking_corrertions[9] = 50;
            td.NBN_Masking_corrertions[10] = 50;
            td.calculateMaskingRetSPL();

            //Calibration presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalPreset[0] = 185;      //< @ 125 Hz
            td.CalPreset[1] = 0;      //< @ 250 Hz
            td.CalPreset[2] = 0;     //< @ 500 Hz
            td.CalPreset[3] = 0;     //< @ 750 Hz
            td.CalPreset[4] = 0;     //< @ 1000 Hz
            td.CalPreset[5] = 0;      //< @ 1500 Hz
            td.CalPreset[6] = 100;      //< @ 2000 Hz
            td.CalPreset[7] = 140;     //< @ 3000 Hz
            td.CalPreset[8] = 120;      //< @ 4000 Hz
            td.CalPreset[9] = 270;     //< @ 6000 Hz
            td.CalPreset[10] = 380;      //< @ 8000 Hz

            //Calibration masking presets (temperature C x 10, Humidity %rH x 10, Pressure 100 + Pa  x 10)
            td.CalMaskPreset[0] = 300;      //< @ 125 Hz
            td.CalMaskPreset[1] = 300;      //< @ 250 Hz
            td.CalMaskPreset[2] = 300;     //< @ 500 Hz
            td.CalMaskPreset[3] = 300;     //< @ 750 Hz
            td.CalMaskPreset[4] = 300;     //< @ 1000 Hz
            td.CalMaskPreset[5] = 300;      //< @ 1500 Hz
            td.CalMaskPreset[6] = 300;      //< @ 2000 Hz
            td.CalMaskPreset[7] = 300;     //< @ 3000 Hz
            td.CalMaskPreset[8] = 300;      //< @ 4000 Hz
            td.CalMaskPreset[9] = 300;     //< @ 6000 Hz
            td.CalMaskPreset[10] = 300;      //< @ 8000 Hz

            // This is the last Add. The list therefore holds nine transducers, in the order they
            // were added, and that order decides which entry wins when short names collide.
            TransducerList.Add(td);

        }


    }
}
