/*
 * Holds one record of free-text values and on/off flags as public, mutable fields, with no
 * behavior beyond a constructor that gives every field a starting value. String fields start as
 * empty strings and bool fields as false, so code reading a freshly built instance never meets a
 * null string. Fields are grouped by a leading letter from A to K; strings mostly carry Text or
 * Value in their names and flags mostly carry CheckBox, though several J_Text and K_Text members
 * are bools. Other code writes and reads the fields directly, and nothing here validates, links or
 * derives one field from another.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Instances are reference objects with public fields, so every holder of one instance sees
    /// each write; two separate records need two instances.
    /// </summary>
    public class Larm_storage_class
    {
        /// <summary>
        /// Assigns each public field a start value. The order here differs from the declaration
        /// order in places, which is harmless because no assignment reads another field. A field
        /// added to the class without a line here keeps the language default, which is null for a
        /// string field.
        /// </summary>
        public Larm_storage_class()
        {
            // The bool assignments match the false a bool field already holds, so they only spell
            // out the start state; the string assignments do real work, replacing the null
            // default.
            PrintingInBlackAndWhite = false;
            // Fifteen A strings start empty, including the _2 copies of Name, Strasse,
            // Postleitzahl and ort, which are separate fields from their unnumbered twins.
            A_Text_VersicherungsNr_Value = "";
            A_Text_Familienname_Value = "";
            A_Text_Geburtsname_Value = "";
            A_Text_Strasse_Value = "";
            A_Text_Postleitzahl_Value = "";
            A_Text_ort_Value = "";
            A_Text_Vorname_Value ="";
            A_Text_Staatsangehorigkeit_Value = "";
            A_Text_MitgliedsNr_Value = "";
            A_Text_Nr_Value = "";
            A_Text_Name_Value = "";
            A_Text_Name_2_Value = "";
            A_Text_Strasse_2_Value = "";
            A_Text_Postleitzahl_2_Value = "";
            A_Text_ort_2_Value = "";
            // A_CheckBox_Angebotuntersuchung is set here after Erst and Nach, though it is
            // declared before them; each A flag is independent, so setting one later does not
            // clear the others.
            A_CheckBox_Pflichtuntersuchung= false;
            A_CheckBox_Erstuntersuchung = false;
            A_CheckBox_Nachuntersuchung = false;
            A_CheckBox_Angebotuntersuchung = false;
            A_CheckBox_Untersuchung = false;
            // B has four strings (Art, Spitzenschalldruckpegel, ototoxische and Bereitgestellter)
            // against sixteen flags, and they are set here in the same order they are declared.
            B_Text_Art_Value = "";
            B_CheckBox_Uberwiegend = false;
            B_CheckBox_Gelegentlich = false;
            B_CheckBox_In = false;
            B_CheckBox_80 = false;
            B_CheckBox_85 = false;
            B_CheckBox_90 = false;
            B_CheckBox_95 = false;
            B_CheckBox_100 = false;
            B_Text_Spitzenschalldruckpegel_Value = "";
            B_CheckBox_Mittel = false;
            B_CheckBox_Deutlich = false;
            B_CheckBox_ototoxische = false;
            B_Text_ototoxische_Value = "";
            B_CheckBox_Ganzkorpervibration = false;
            B_CheckBox_Hand = false;
            B_CheckBox_Gehorschutzstopsel = false;
            B_CheckBox_Kapselgehorschutzer = false;
            B_CheckBox_Keine = false;
            B_Text_Bereitgestellter_Value = "";
            // C_Text_Stunden_Value, C_Text_Minuten_Value and C_Text_Jahre_Value are strings, so
            // they start empty rather than at 0, and nothing parses or range-checks them.
            C_Text_Stunden_Value = "";
            C_Text_Minuten_Value = "";
            C_Text_Jahre_Value = "";
            C_CheckBox_Weiss = false;
            C_CheckBox_Nein = false;
            C_CheckBox_Ja = false;
            C_Text_im_Value = "";
            // Suffix numbers do not line up across a set: C_CheckBox_Weiss_2 sits with Nein_2 and
            // Ja_2, but C_CheckBox_Weiss_3 sits with Nein_5 and Ja_5, and the Nein_3, Ja_3, Nein_4
            // and Ja_4 flags have no Weiss partner.
            C_CheckBox_Weiss_2 = false;
            C_CheckBox_Nein_2 = false;
            C_CheckBox_Ja_2 = false;
            C_Text_zuletzt_Value = "";
            C_CheckBox_Nein_3 = false;
            C_CheckBox_Ja_3 = false;
            C_CheckBox_Nein_4 = false;
            C_CheckBox_Ja_4 = false;
            C_Text_Monaten_Value = "";
            C_CheckBox_Weiss_3 = false;
            C_CheckBox_Nein_5 = false;
            C_CheckBox_Ja_5 = false;
            C_Text_im_2_Value = "";
            // D repeats the Stunden, Minuten and Jahre strings under D names and adds
            // D_Text_Jahre_2_Value; the C and D copies are distinct fields, so filling one leaves
            // the other empty.
            D_Text_Stunden_Value = "";
            D_Text_Minuten_Value = "";
            D_Text_Jahre_Value = "";
            D_Text_Jahre_2_Value = "";
            D_Text_durch_Value = "";
            // D flags run as six Nein and Ja pairs, from D_CheckBox_Nein and D_CheckBox_Ja up to
            // Nein_6 and Ja_6, and each pair starts with both members false.
            D_CheckBox_Nein = false;
            D_CheckBox_Ja = false;
            D_Text_im_Value ="";
            D_Text_Art_Value = "";
            D_CheckBox_Nein_2 = false;
            D_CheckBox_Ja_2 = false;
            D_CheckBox_Nein_3 = false;
            D_CheckBox_Ja_3 = false;
            D_Text_Art_2_Value = "";
            D_CheckBox_Nein_4 = false;
            D_CheckBox_Ja_4 = false;
            D_Text_im_2_Value="";
            D_CheckBox_Nein_5 = false;
            D_CheckBox_Ja_5 = false;
            D_Text_seit_Value = "";
            D_CheckBox_Nein_6 = false;
            D_CheckBox_Ja_6 = false;
            D_Text_seit_2_Value ="";
            // The five flags from D_CheckBox_Knall to D_CheckBox_Infektionskrankheit and the three
            // Sonstiges strings after them are unrelated fields; text in a Sonstiges string sets
            // no flag.
            D_CheckBox_Knall = false;
            D_CheckBox_Schiesslarm = false;
            D_CheckBox_Schadeltrauma = false;
            D_CheckBox_Ohroperation = false;
            D_CheckBox_Infektionskrankheit = false;
            D_Text_Sonstiges_1_Value_D = "";
            D_Text_Sonstiges_2_Value_D = "";
            D_Text_Sonstiges_3_Value_D = "";
            // A fresh instance has neither E_CheckBox_Ja_E nor E_CheckBox_Nein_E set, and likewise
            // for the _2_E pair.
            E_CheckBox_Ja_E = false;
            E_CheckBox_Nein_E = false;
            E_CheckBox_Ja_2_E = false;
            E_CheckBox_Nein_2_E = false;
            E_Text_Festgestellte_Value_E = "";
            // F has four flags, two RECHTS and two LINKS. G follows with sixteen, eight per side,
            // declared as RECHTS_G to _3_G, then LINKS_G to _3_G, then RECHTS_4_G to _8_G and
            // LINKS_4_G to _8_G.
            F_CheckBox_RECHTS_F = false;
            F_CheckBox_RECHTS_2_F = false;
            F_CheckBox_LINKS_F = false;
            F_CheckBox_LINKS_2_F = false;
            G_CheckBox_RECHTS_G = false;
            G_CheckBox_RECHTS_2_G = false;
            G_CheckBox_RECHTS_3_G = false;
            G_CheckBox_LINKS_G = false;
            G_CheckBox_LINKS_2_G = false;
            G_CheckBox_LINKS_3_G = false;
            G_CheckBox_RECHTS_4_G = false;
            G_CheckBox_RECHTS_5_G = false;
            G_CheckBox_RECHTS_6_G = false;
            G_CheckBox_RECHTS_7_G = false;
            G_CheckBox_RECHTS_8_G = false;
            G_CheckBox_LINKS_4_G = false;
            G_CheckBox_LINKS_5_G = false;
            G_CheckBox_LINKS_6_G = false;
            G_CheckBox_LINKS_7_G = false;
            G_CheckBox_LINKS_8_G = false;
            // H result entries such as H_Text_dB_Value and H_Text_Differenz_Value are plain
            // strings; no field is computed from another, so a Differenz value is whatever the
            // writer put in.
            H_CheckBox_Ja = false;
            H_CheckBox_Ja_5 = false;
            H_Text_dB_Value = "";
            H_Text_dB_Value_4 = "";
            H_Text_Differenz_Value = "";
            H_Text_Bezugsgrenswert_Value = "";
            H_Text_Differenz_2_Value = "";
            H_Text_dB_3_Value = "";
            H_Text_dB_2_Value = "";
            H_CheckBox_Ja_2 = false;
            H_CheckBox_Ja_3 = false;
            H_CheckBox_Ja_4 = false;
            // CellNNN names carry only numbers, and the numbers skip: 158 to 162, then 168 to 172,
            // with no Cell163 to Cell167 fields.
            Cell158 = "";
            Cell159 = "";
            Cell160 = "";
            Cell161 = "";
            Cell162 = "";
            Cell168 = "";
            Cell169 = "";
            Cell170 = "";
            Cell171 = "";
            Cell172 = "";
            H_CheckBox_Mit_Pulseton= false;
            H_CheckBox_Mit_dauerTone = false;
            H_CheckBox_Test_durch = false;
            H_CheckBox_Proband = false;
            // The H_Erstuntersuchung strings come in a kR set and a kL set of five each, named 1k,
            // 2k, 3k, 4k and 6k, with no 5k member.
            H_Erstuntersuchung_1kR_Value = "";
            H_Erstuntersuchung_2kR_Value = "";
            H_Erstuntersuchung_3kR_Value = "";
            H_Erstuntersuchung_4kR_Value = "";
            H_Erstuntersuchung_6kR_Value = "";
            // Ten Cell strings follow each set: Cell21 to Cell30 after kR, and Cell49 to Cell53
            // plus Cell55 to Cell59 after kL, so there is no Cell54.
            Cell21 = "";
            Cell22 = "";
            Cell23 = "";
            Cell24 = "";
            Cell25 = "";
            Cell26 = "";
            Cell27 = "";
            Cell28 = "";
            Cell29 = "";
            Cell30 = "";
            H_Erstuntersuchung_1kL_Value = "";
            H_Erstuntersuchung_2kL_Value = "";
            H_Erstuntersuchung_3kL_Value = "";
            H_Erstuntersuchung_4kL_Value = "";
            H_Erstuntersuchung_6kL_Value = "";
            Cell49 = "";
            Cell50 = "";
            Cell51 = "";
            Cell52 = "";
            Cell53 = "";
            Cell55 = "";
            Cell56 = "";
            Cell57 = "";
            Cell58 = "";
            Cell59 = "";
            H_Text_Bemerkungen = "";
            I_CheckBox_Ja = false;
            I_CheckBox_Ja_5 = false;
            I_Text_dB_Value = "";
            I_Text_dB_Value_4 = "";
            I_Text_Differenz_Value= "";
            I_Text_Bezugsgrenswert_Value = "";
            I_Text_Differenz_2_Value = "";
            I_Text_dB_3_Value = "";
            I_Text_dB_2_Value = "";
            I_CheckBox_Ja_4 = false;
            I_CheckBox_Ja_3 = false;
            I_CheckBox_Ja_2 = false;
            I_CheckBox_Dauerton = false;
            I_CheckBox_gepulst = false;
            // I's first Cell block is Cell114 to Cell118, Cell125, Cell128 to Cell133 and Cell140
            // to Cell151: twenty-four strings with gaps between the runs.
            Cell114 = "";
            Cell115 = "";
            Cell116 = "";
            Cell117 = "";
            Cell118 = "";
            Cell125 = "";
            Cell128 = "";
            Cell129 = "";
            Cell130 = "";
            Cell131 = "";
            Cell132 = "";
            Cell133 = "";
            Cell140 = "";
            Cell141 = "";
            Cell142 = "";
            Cell143 = "";
            Cell144 = "";
            Cell145 = "";
            Cell146 = "";
            Cell147 = "";
            Cell148 = "";
            Cell149 = "";
            Cell150 = "";
            Cell151 = "";
            I_CheckBox_Proband = false;
            I_CheckBox_weber_Right = false;
            I_CheckBox_weber_middle = false;
            I_CheckBox_weber_left = false;
            // As in H, there are five kR and five kL strings, each set followed by ten Cell
            // strings: Cell92 to Cell96 and Cell103 to Cell107 after kR, and Cell98 to Cell102 and
            // Cell109 to Cell113 after kL.
            I_Erstuntersuchung_1kR_Value = "";
            I_Erstuntersuchung_2kR_Value = "";
            I_Erstuntersuchung_3kR_Value = "";
            I_Erstuntersuchung_4kR_Value = "";
            I_Erstuntersuchung_6kR_Value = "";
            Cell92 = "";
            Cell93 = "";
            Cell94 = "";
            Cell95 = "";
            Cell96 = "";
            Cell103 = "";
            Cell104 = "";
            Cell105 = "";
            Cell106 = "";
            Cell107 = "";
            I_Erstuntersuchung_1kL_Value = "";
            I_Erstuntersuchung_2kL_Value = "";
            I_Erstuntersuchung_3kL_Value = "";
            I_Erstuntersuchung_4kL_Value = "";
            I_Erstuntersuchung_6kL_Value = "";
            Cell98 = "";
            Cell99 = "";
            Cell100 = "";
            Cell101 = "";
            Cell102 = "";
            Cell109 = "";
            Cell110 = "";
            Cell111 = "";
            Cell112 = "";
            Cell113 = "";
            // H_Text_Bemerkungen and I_Text_Bemerkungen are separate strings, and nothing in the
            // class joins them.
            I_Text_Bemerkungen= "";
            J_Text_Letzter_Vor_Value = "";
            J_CheckBox_LarmIII_nein = false;
            J_CheckBox_LarmIII_ja = false;
            J_Text_in_monaten = "";
            J_CheckBox_Siebtest_1 = false;
            J_CheckBox_Erganzung_1 = false;
            J_Text_vorfristig = "";
            J_CheckBox_Siebtest_2 = false;
            J_CheckBox_Erganzung_2 = false;
            J_Text_Weitere_Auflagen = "";
            // J_Text_Deutliche_Verschlacherung through J_Text_Aussenohrenerkrankung are bools
            // despite the Text in their names, so they start false, not empty.
            J_Text_Deutliche_Verschlacherung = false;
            J_Text_Horvrlust_zu_hoch = false;
            J_Text_Auffallig = false;
            J_Text_Meniere = false;
            J_Text_Horsturz = false;
            J_Text_Schadeltrauma = false;
            J_Text_nach_OP = false;
            J_Text_Aussenohrenerkrankung = false;
            J_Text_Befristet_Value = "";
            J_Text_Tag_der_Horprufung = "";
            J_Text_Untersuchende_Stelle_Value = "";
            J_Text_Unterschrift_Value = "";
            // J_Text_Check_1_0 through J_Text_Check_4_0 are eight bools; the two numbers are only
            // part of each name, and no array or loop ties them together.
            J_Text_Check_1_0 = false;
            J_Text_Check_2_0 = false;
            J_Text_Check_2_1 = false;
            J_Text_Check_2_2 = false;
            J_Text_Check_2_3 = false;
            J_Text_Check_2_4 = false;
            J_Text_Check_3_0 = false;
            J_Text_Check_4_0 = false;
            J_CheckBox_ja = false;
            J_Text_folgende = "";
            K_Text_Letzter_Vorbefund_Valure = "";
            K_Text_Naster_Termin_Value = "";
            K_Text_Auflagen_Value = "";
            // K_Text_Zuhnahme, K_Text_Horverlust_zu_hoch, K_Text_Horverlust_grosser,
            // K_Text_Anamnestische_Frage and K_Text_Aussenohr_auffallig are bools and start false
            // despite Text in their names.
            K_Text_Zuhnahme = false;
            K_Text_Horverlust_zu_hoch = false;
            K_Text_Horverlust_grosser = false;
            K_Text_Anamnestische_Frage = false;
            K_Text_No_Value = "";
            K_Text_Aussenohr_auffallig = false;
            K_Text_Tag_der_Prufung_Value = "";
            K_Text_Untersucher_Value = "";
            K_Text_Untersuchende_Stelle_Value = "";
            K_Text_Unterschrift_Stempel = "";
            // The last three K flags have no CheckBox or Text part in their names, but they are
            // bools like the others and start false.
            K_Keine_gesundheitlichen_Bedenken = false;
            K_Weiterhin_keine_gesundheitlichen = false;
            K_Erganzungsuntersuchung = false;
        }

        /// <summary>
        /// Passes straight through to _SelcetedLarm with no range check, so any int, negatives
        /// included, is stored and returned as given.
        /// </summary>
        public int SelectedLarm
        {
            get { return _SelcetedLarm; }
            set { _SelcetedLarm = value; }
        }

        /// <summary>
        /// Starts at 0 through its initializer, which runs before the constructor body; the
        /// constructor leaves it alone.
        /// </summary>
        private int _SelcetedLarm = 0;


        public bool PrintingInBlackAndWhite;

        /// <summary>
        /// These are public fields rather than properties, so writes cannot be checked: a caller
        /// may still store null in a string later, and the empty start value holds only until then.
        /// </summary>
        public string A_Text_VersicherungsNr_Value;

        public string A_Text_Familienname_Value;

        public string A_Text_Geburtsname_Value;

        public string A_Text_Strasse_Value;

        public string A_Text_Postleitzahl_Value;

        public string A_Text_ort_Value;

        public string A_Text_Vorname_Value;

        public string A_Text_Staatsangehorigkeit_Value;

        public string A_Text_MitgliedsNr_Value;

        public string A_Text_Nr_Value;

        public string A_Text_Name_Value;



        public string A_Text_Name_2_Value;

        
        public string A_Text_Strasse_2_Value;


        public string A_Text_Postleitzahl_2_Value;


        public string A_Text_ort_2_Value;

        


        public bool A_CheckBox_Pflichtuntersuchung;

        public bool A_CheckBox_Angebotuntersuchung;

        public bool A_CheckBox_Erstuntersuchung;

        public bool A_CheckBox_Nachuntersuchung;

        public bool A_CheckBox_Untersuchung;



        public string B_Text_Art_Value;


        public bool B_CheckBox_Uberwiegend;

        public bool B_CheckBox_Gelegentlich;

        public bool B_CheckBox_In;

        /// <summary>
        /// Five separate flags named 80 to 100 in steps of five, not one number; getting a single
        /// choice out of them means testing each, and more than one may be true.
        /// </summary>
        public bool B_CheckBox_80;

        public bool B_CheckBox_85;

        public bool B_CheckBox_90;

        public bool B_CheckBox_95;

        public bool B_CheckBox_100;



        public string B_Text_Spitzenschalldruckpegel_Value;



        public bool B_CheckBox_Mittel;


        public bool B_CheckBox_Deutlich;


        public bool B_CheckBox_ototoxische;

        /// <summary>
        /// Sits beside B_CheckBox_ototoxische but is not tied to it; the text can be non-empty
        /// while the flag is false.
        /// </summary>
        public string B_Text_ototoxische_Value;



        public bool B_CheckBox_Ganzkorpervibration;

        public bool B_CheckBox_Hand;



        public bool B_CheckBox_Gehorschutzstopsel;

        public bool B_CheckBox_Kapselgehorschutzer;

        /// <summary>
        /// Independent of B_CheckBox_Gehorschutzstopsel and B_CheckBox_Kapselgehorschutzer; setting
        /// it clears neither.
        /// </summary>
        public bool B_CheckBox_Keine;

        public string B_Text_Bereitgestellter_Value;



        public string C_Text_Stunden_Value;


        public string C_Text_Minuten_Value;



        public string C_Text_Jahre_Value;

        

        public bool C_CheckBox_Weiss;
        
        public bool C_CheckBox_Nein;

        public bool C_CheckBox_Ja;

        public string C_Text_im_Value;

        

        public bool C_CheckBox_Weiss_2;


        public bool C_CheckBox_Nein_2;

        public bool C_CheckBox_Ja_2;

        public string C_Text_zuletzt_Value;

        
        
        public bool C_CheckBox_Nein_3;

        public bool C_CheckBox_Ja_3;



        public bool C_CheckBox_Nein_4;

        public bool C_CheckBox_Ja_4;

        public string C_Text_Monaten_Value;



        public bool C_CheckBox_Weiss_3;

        public bool C_CheckBox_Nein_5;

        public bool C_CheckBox_Ja_5;


        public string C_Text_im_2_Value;






        public string D_Text_Stunden_Value;

        public string D_Text_Minuten_Value;

        public string D_Text_Jahre_Value;


        public string D_Text_Jahre_2_Value;

        public string D_Text_durch_Value;



        public bool D_CheckBox_Nein;

        public bool D_CheckBox_Ja;

        public string D_Text_im_Value;



        public string D_Text_Art_Value;



        public bool D_CheckBox_Nein_2;

        public bool D_CheckBox_Ja_2;



        public bool D_CheckBox_Nein_3;

        public bool D_CheckBox_Ja_3;



        public string D_Text_Art_2_Value;



        public bool D_CheckBox_Nein_4;

        public bool D_CheckBox_Ja_4;

        public string D_Text_im_2_Value;

        public bool D_CheckBox_Nein_5;

        public bool D_CheckBox_Ja_5;



        public string D_Text_seit_Value;



        public bool D_CheckBox_Nein_6;

        public bool D_CheckBox_Ja_6;



        public string D_Text_seit_2_Value;

        public bool D_CheckBox_Knall;


        public bool D_CheckBox_Schiesslarm;


        public bool D_CheckBox_Schadeltrauma;


        public bool D_CheckBox_Ohroperation;


        public bool D_CheckBox_Infektionskrankheit;

        public string D_Text_Sonstiges_1_Value_D;

        public string D_Text_Sonstiges_2_Value_D;

        public string D_Text_Sonstiges_3_Value_D;

        public bool E_CheckBox_Ja_E;


        public bool E_CheckBox_Nein_E;

        public bool E_CheckBox_Ja_2_E;

        public bool E_CheckBox_Nein_2_E;



        /// <summary>
        /// The only E string; the four E flags before it do not depend on it.
        /// </summary>
        public string E_Text_Festgestellte_Value_E;


        public bool F_CheckBox_RECHTS_F;

        public bool F_CheckBox_RECHTS_2_F;

        public bool F_CheckBox_LINKS_F;

        public bool F_CheckBox_LINKS_2_F;

        public bool G_CheckBox_RECHTS_G;

        public bool G_CheckBox_RECHTS_2_G;

        public bool G_CheckBox_RECHTS_3_G;




        public bool G_CheckBox_LINKS_G;

        public bool G_CheckBox_LINKS_2_G;

        public bool G_CheckBox_LINKS_3_G;



        public bool G_CheckBox_RECHTS_4_G;

        public bool G_CheckBox_RECHTS_5_G;

        public bool G_CheckBox_RECHTS_6_G;

        public bool G_CheckBox_RECHTS_7_G;

        public bool G_CheckBox_RECHTS_8_G;



        public bool G_CheckBox_LINKS_4_G;

        public bool G_CheckBox_LINKS_5_G;

        public bool G_CheckBox_LINKS_6_G;

        public bool G_CheckBox_LINKS_7_G;

        public bool G_CheckBox_LINKS_8_G;


        public bool H_CheckBox_Ja;

        public bool H_CheckBox_Ja_5;



        public string H_Text_dB_Value;

        public string H_Text_dB_Value_4;

        public string H_Text_Differenz_Value;

        public string H_Text_Bezugsgrenswert_Value;

        public string H_Text_Differenz_2_Value;

        public string H_Text_dB_3_Value;

        public string H_Text_dB_2_Value;



        public bool H_CheckBox_Ja_2;

        public bool H_CheckBox_Ja_3;

        public bool H_CheckBox_Ja_4;



        public string Cell158;

        public string Cell159;

        public string Cell160;

        public string Cell161;

        public string Cell162;

        public string Cell168;

        public string Cell169;

        public string Cell170;

        public string Cell171;

        public string Cell172;



        public bool H_CheckBox_Mit_Pulseton;

        public bool H_CheckBox_Mit_dauerTone;

        public bool H_CheckBox_Test_durch;

        public bool H_CheckBox_Proband;



        public string H_Erstuntersuchung_1kR_Value;

        public string H_Erstuntersuchung_2kR_Value;

        public string H_Erstuntersuchung_3kR_Value;

        public string H_Erstuntersuchung_4kR_Value;

        public string H_Erstuntersuchung_6kR_Value;

        public string Cell21;

        public string Cell22;

        public string Cell23;

        public string Cell24;

        public string Cell25;

        public string Cell26;

        public string Cell27;

        public string Cell28;

        public string Cell29;

        public string Cell30;



        public string H_Erstuntersuchung_1kL_Value;

        public string H_Erstuntersuchung_2kL_Value;

        public string H_Erstuntersuchung_3kL_Value;

        public string H_Erstuntersuchung_4kL_Value;

        public string H_Erstuntersuchung_6kL_Value;

        public string Cell49;

        public string Cell50;

        public string Cell51;

        public string Cell52;

        public string Cell53;

        public string Cell55;

        public string Cell56;

        public string Cell57;

        public string Cell58;

        public string Cell59;



        public string H_Text_Bemerkungen;



        public bool I_CheckBox_Ja;

        public bool I_CheckBox_Ja_5;



        public string I_Text_dB_Value;

        public string I_Text_dB_Value_4;

        public string I_Text_Differenz_Value;

        public string I_Text_Bezugsgrenswert_Value;

        public string I_Text_Differenz_2_Value;

        public string I_Text_dB_3_Value;

        public string I_Text_dB_2_Value;



        public bool I_CheckBox_Ja_4;

        public bool I_CheckBox_Ja_3;

        public bool I_CheckBox_Ja_2;



        public string Cell114;

        public string Cell115;

        public string Cell116;

        public string Cell117;

        public string Cell118;

        public string Cell125;

        public string Cell128;

        public string Cell129;

        public string Cell130;

        public string Cell131;

        public string Cell132;

        public string Cell133;

        public string Cell140;

        public string Cell141;

        public string Cell142;

        public string Cell143;

        public string Cell144;

        public string Cell145;

        public string Cell146;

        public string Cell147;

        public string Cell148;

        public string Cell149;

        public string Cell150;

        public string Cell151;


        /// <summary>
        /// I_CheckBox_weber_Right, _middle and _left are three separate bools, so nothing forces
        /// exactly one of them to be true.
        /// </summary>
        public bool I_CheckBox_Proband;

        public bool I_CheckBox_weber_Right;

        public bool I_CheckBox_weber_middle;

        public bool I_CheckBox_weber_left;

        public bool I_CheckBox_Dauerton;

        public bool I_CheckBox_gepulst;



        public string I_Erstuntersuchung_1kR_Value;

        public string I_Erstuntersuchung_2kR_Value;

        public string I_Erstuntersuchung_3kR_Value;

        public string I_Erstuntersuchung_4kR_Value;

        public string I_Erstuntersuchung_6kR_Value;

        public string Cell92;

        public string Cell93;

        public string Cell94;

        public string Cell95;

        public string Cell96;

        public string Cell103;

        public string Cell104;

        public string Cell105;

        public string Cell106;

        public string Cell107;



        public string I_Erstuntersuchung_1kL_Value;

        public string I_Erstuntersuchung_2kL_Value;

        public string I_Erstuntersuchung_3kL_Value;

        public string I_Erstuntersuchung_4kL_Value;

        public string I_Erstuntersuchung_6kL_Value;

        public string Cell98;

        public string Cell99;

        public string Cell100;

        public string Cell101;

        public string Cell102;

        public string Cell109;

        public string Cell110;

        public string Cell111;

        public string Cell112;

        public string Cell113;



        public string I_Text_Bemerkungen;



        public string J_Text_Letzter_Vor_Value;




        /// <summary>
        /// J_CheckBox_LarmIII_nein and J_CheckBox_LarmIII_ja are independent, so both can be true
        /// or both false.
        /// </summary>
        public bool J_CheckBox_LarmIII_nein;

        public bool J_CheckBox_LarmIII_ja;

        /// <summary>
        /// J_Text_in_monaten and J_Text_vorfristig are strings rather than numbers; they hold
        /// whatever text is written and are never parsed here.
        /// </summary>
        public string J_Text_in_monaten;



        public bool J_CheckBox_Siebtest_1;

        public bool J_CheckBox_Erganzung_1;



        public string J_Text_vorfristig;



        public bool J_CheckBox_Siebtest_2;

        public bool J_CheckBox_Erganzung_2;



        public string J_Text_Weitere_Auflagen;
        public bool J_Text_Deutliche_Verschlacherung;


        public bool J_Text_Horvrlust_zu_hoch;

        public bool J_Text_Auffallig;

        public bool J_Text_Meniere;

        public bool J_Text_Horsturz;

        public bool J_Text_Schadeltrauma;

        public bool J_Text_nach_OP;

        public bool J_Text_Aussenohrenerkrankung;

        public string J_Text_Befristet_Value;



        public string J_Text_Tag_der_Horprufung;

        public string J_Text_Untersuchende_Stelle_Value;

        public string J_Text_Unterschrift_Value;



        public bool J_Text_Check_1_0;


        public bool J_Text_Check_2_0;

        public bool J_Text_Check_2_1;

        public bool J_Text_Check_2_2;

        public bool J_Text_Check_2_3;

        public bool J_Text_Check_2_4;


        public bool J_Text_Check_3_0;



        public bool J_Text_Check_4_0;

        /// <summary>
        /// J_CheckBox_ja, with a lowercase ja, is a separate field from J_CheckBox_LarmIII_ja and
        /// from the Ja flags of other groups; C# names are case-sensitive, so the spelling must
        /// match exactly.
        /// </summary>
        public bool J_CheckBox_ja;


        public string J_Text_folgende;




        public string K_Text_Letzter_Vorbefund_Valure;

        public string K_Text_Naster_Termin_Value;

        public string K_Text_Auflagen_Value;



        public bool K_Text_Zuhnahme;

        public bool K_Text_Horverlust_zu_hoch;

        public bool K_Text_Horverlust_grosser;

        public bool K_Text_Anamnestische_Frage;


        /// <summary>
        /// A string, unlike the K_Text bools around it, so it starts empty rather than false.
        /// </summary>
        public string K_Text_No_Value;


        public bool K_Text_Aussenohr_auffallig;


        /// <summary>
        /// K_Text_Tag_der_Prufung_Value, K_Text_Untersucher_Value,
        /// K_Text_Untersuchende_Stelle_Value and K_Text_Unterschrift_Stempel are plain strings,
        /// held as given with no format check.
        /// </summary>
        public string K_Text_Tag_der_Prufung_Value;
        public string K_Text_Untersucher_Value;

       



        public string K_Text_Untersuchende_Stelle_Value;

        public string K_Text_Unterschrift_Stempel;



        /// <summary>
        /// These three flags are separate, so nothing stops K_Keine_gesundheitlichen_Bedenken and
        /// K_Erganzungsuntersuchung from being true together.
        /// </summary>
        public bool K_Keine_gesundheitlichen_Bedenken;

        public bool K_Weiterhin_keine_gesundheitlichen;

        public bool K_Erganzungsuntersuchung;
    }
}
