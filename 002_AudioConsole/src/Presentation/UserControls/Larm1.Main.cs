using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The G20 "Lärm I/II" examination form on RightControl's Lärm tab: constructor, state and
    /// the helpers the other pieces call.
    /// </summary>
    public partial class Larm1 : System.Windows.Forms.UserControl
    {
        #region Fields
        /// <summary>
        /// Replaced as a whole through the LS setter. The form does not follow a replacement until
        /// MapLarmStorageObjectToForm runs.
        /// </summary>
        private Larm_storage_class _LS = new Larm_storage_class();
        private SessionManager SA = SessionManager.GetInstance;
        private G20_tables_class G20_table = new G20_tables_class();
        private AudioGraphicsEngine _ag;

        /// <summary>
        /// Which stage's sections Init_Panel_Main stacks depends on these flags.
        /// </summary>
        private bool Larm1_activ = false;
        private bool Larm2_activ = false;
        private bool FirstExamination = true;
        private bool Larm1_all_ok = false;
        private bool Larm2_all_ok = false;
        private string ErrorStrLarm1 = "";
        private string ErrorStrLarm2 = "";
        private string ErrorStrLarm2_Bone = "";
        /// <summary>
        /// Stays "" until a Lärm PDF has been exported.
        /// </summary>
        private string _PDFpathToExport = "";

        private PureToneAudiogram Shadow_Left_Audiogram;
        private PureToneAudiogram Shadow_Right_Audiogram;
        #endregion

        public Larm1()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The form's values as the report reads them; every TextChanged/CheckedChanged handler
        /// writes into it.
        /// </summary>
        public Larm_storage_class LS
        {
            get { return _LS; }
            set { _LS = value; }
        }

        /// <summary>
        /// Path of the last exported Lärm PDF, "" when none was exported. The GDT export names it.
        /// </summary>
        public string PDFpathToExport
        {
            get { return _PDFpathToExport; }
        }

        /// <summary>
        /// The report template "03_Lärm", which the report list of the main window leaves out.
        /// </summary>
        private ComboBoxExItem LärmReport
        {
            get
            {
                // A new item is built on every read, so two reads are never the same instance and
                // cannot be matched by reference.
                ComboBoxExItem item = new ComboBoxExItem("03_Lärm");
                // The template path is built from the executable's folder. The report file must
                // lie in its Audio_Report subfolder under exactly this name.
                item.Tag = System.Windows.Forms.Application.StartupPath + "\\Audio_Report\\03_Lärm.frx";
                item.ItemObject = MeasureTypes.AudioSession;
                return item;
            }
        }

        // The curves of the current session that the examination is evaluated on; a curve the session
        // has not measured (bone conduction after an air-only test) counts as one without thresholds.
        private PureToneAudiogram Curent_Left_Audiogram
        {
            // The fallback is a new object on every read, so anything written to it is lost.
            // Callers must not rely on two reads returning the same instance.
            get { return SA.A1.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided) ?? new PureToneAudiogram(11, ""); }
        }

        private PureToneAudiogram Curent_Right_Audiogram
        {
            get { return SA.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided) ?? new PureToneAudiogram(11, ""); }
        }

        private PureToneAudiogram Curent_Left_BoneAudiogram
        {
            get { return SA.A1.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided) ?? new PureToneAudiogram(11, ""); }
        }

        private PureToneAudiogram Curent_Right_BoneAudiogram
        {
            get { return SA.A1.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided) ?? new PureToneAudiogram(11, ""); }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// A point counts when it holds a measured threshold.
        /// </summary>
        private bool IsPointValid(AudioPoint point)
        {
            // A null point, a disabled point or any status other than Heard all count as no
            // threshold.
            return point != null && point.Enabled && point.Status == AudioPointStatus.Heard;
        }

        private bool IsBothPointValid(AudioPoint left, AudioPoint right)
        {
            return IsPointValid(left) && IsPointValid(right);
        }

        /// <summary>
        /// Sum of the hearing loss at 2, 3 and 4 kHz (curve indices 6, 7 and 8); points without a
        /// threshold add nothing.
        /// </summary>
        private int HorverlustSummen_2_3_4(PureToneAudiogram audiogram)
        {
            // Missing points add 0, so a curve with no threshold at 2 to 4 kHz sums to 0, the same
            // as three measured 0 dB points. Example: 2 kHz at 30 dB, 3 kHz at 45 dB, 4 kHz not
            // heard gives 75.
            int sum = 0;
            for (int i = 6; i <= 8; i++)
            {
                // The curve needs at least nine points, or Curve[8] is out of range. The fallback
                // curves built in the Curent_* properties are read here as well.
                if (IsPointValid(audiogram.Curve[i])) sum += audiogram.Curve[i].dBLevel;
            }
            return sum;
        }

        /// <summary>
        /// Stacks the sections of the chosen stage in panel_main: Lärm I uses H and K, Lärm II
        /// uses H1, I and K2; A to G, J and the button bar belong to both.
        /// </summary>
        private void Init_Panel_Main()
        {
            // The stack is rebuilt from y = 0 on every call, so panel_main is cleared first,
            // before the sections of the chosen stage are added.
            Clear_Panelmain();

            Panel[] sections;
            if (Larm2_activ)
                sections = new Panel[] { panel_Section_A, panel_Section_C, panel_Section_D, panel_Section_E, panel_Section_F, panel_Section_G, panel_Section_H1, panel_Section_I, panel_Section_K2, panel_Section_J, panel_ButtonSpace };
            else
                sections = new Panel[] { panel_Section_A, panel_Section_C, panel_Section_D, panel_Section_E, panel_Section_F, panel_Section_G, panel_Section_H, panel_Section_K, panel_Section_J, panel_ButtonSpace };

            // The array order is the top-to-bottom order. Each section starts where the previous
            // one ends: with A 120 px and C 80 px high, C sits at y = 120 and D at y = 200.
            int y = 0;
            foreach (Panel section in sections)
            {
                // x = 3 is fixed for every section. Heights are read as they stand, so a section
                // resized later is not re-stacked until this method runs again.
                section.Location = new Point(3, y);
                panel_main.Controls.Add(section);
                y += section.Height;
            }
            // The panel is made visible only after every section of the stage has been added and
            // positioned.
            panel_main.Visible = true;
        }

        /// <summary>
        /// Fills the form from LS, the reverse of the handlers that copy the controls into it.
        /// </summary>
        public void MapLarmStorageObjectToForm()
        {
            A_text.Text = LS.A_Text_VersicherungsNr_Value;
            textBox2.Text = LS.A_Text_Familienname_Value;
            textBox3.Text = LS.A_Text_Geburtsname_Value;
            textBox5.Text = LS.A_Text_Postleitzahl_Value;
            L2_messwerte_Right_1K.Text = LS.I_Erstuntersuchung_1kR_Value;
            L2_messwerte_Right_2K.Text = LS.I_Erstuntersuchung_2kR_Value;
            L2_messwerte_Right_3K.Text = LS.I_Erstuntersuchung_3kR_Value;
            L2_messwerte_Right_4K.Text = LS.I_Erstuntersuchung_4kR_Value;
            L2_messwerte_Right_6K.Text = LS.I_Erstuntersuchung_6kR_Value;
            L2_messwerte_Left_1K.Text = LS.I_Erstuntersuchung_1kL_Value;
            L2_messwerte_Left_2K.Text = LS.I_Erstuntersuchung_2kL_Value;
            L2_messwerte_Left_3K.Text = LS.I_Erstuntersuchung_3kL_Value;
            L2_messwerte_Left_4K.Text = LS.I_Erstuntersuchung_4kL_Value;
            L2_messwerte_Left_6K.Text = LS.I_Erstuntersuchung_6kL_Value;
            textBox59.Text = LS.H_Text_Differenz_Value;
            textBox59.Text = LS.I_Text_Differenz_Value;
            textBox58.Text = LS.H_Text_Differenz_2_Value;
            textBox58.Text = LS.I_Text_Differenz_2_Value;
            L1_textBox_table2_G20.Text = LS.H_Text_Bezugsgrenswert_Value;
            L1_textBox_table2_G20.Text = LS.I_Text_Bezugsgrenswert_Value;
            L1_Right_Bezugsgrenzwerte_1K.Text = LS.Cell21;
            L1_Right_Bezugsgrenzwerte_2K.Text = LS.Cell22;
            L1_Right_Bezugsgrenzwerte_3K.Text = LS.Cell23;
            L1_Right_Bezugsgrenzwerte_4K.Text = LS.Cell24;
            L1_Right_Bezugsgrenzwerte_6K.Text = LS.Cell25;
            L1_Left_Bezugsgrenzwerte_1K.Text = LS.Cell49;
            L1_Left_Bezugsgrenzwerte_2K.Text = LS.Cell50;
            L1_Left_Bezugsgrenzwerte_3K.Text = LS.Cell51;
            L1_Left_Bezugsgrenzwerte_4K.Text = LS.Cell52;
            L1_Left_Bezugsgrenzwerte_6K.Text = LS.Cell53;
            L1_messwerte_right_1K.Text = LS.H_Erstuntersuchung_1kR_Value;
            L1_messwerte_right_6K.Text = LS.H_Erstuntersuchung_6kR_Value;
            L1_messwerte_left_1K.Text = LS.H_Erstuntersuchung_1kL_Value;
            L1_messwerte_left_6K.Text = LS.H_Erstuntersuchung_6kL_Value;
            checkBox60.Checked = LS.H_CheckBox_Ja;
            checkBox60.Checked = LS.I_CheckBox_Ja;
            checkBox59.Checked = LS.H_CheckBox_Ja_5;
            checkBox59.Checked = LS.I_CheckBox_Ja_5;
            checkBox61.Checked = LS.H_CheckBox_Ja_2;
            checkBox61.Checked = LS.I_CheckBox_Ja_2;
            checkBox58.Checked = LS.H_CheckBox_Ja_3;
            checkBox58.Checked = LS.I_CheckBox_Ja_3;
            checkBox57.Checked = LS.H_CheckBox_Ja_4;
            checkBox57.Checked = LS.I_CheckBox_Ja_4;
            I_CheckBox_Proband.Checked = LS.I_CheckBox_Proband;
            I_CheckBox_weber_Right.Checked = LS.I_CheckBox_weber_Right;
            I_CheckBox_weber_middle.Checked = LS.I_CheckBox_weber_middle;
            I_CheckBox_weber_left.Checked = LS.I_CheckBox_weber_left;
            I_Text_Bemerkungen.Text = LS.I_Text_Bemerkungen;
            textBox8.Text = LS.B_Text_Art_Value;
            textBox9.Text = LS.B_Text_Spitzenschalldruckpegel_Value;
            textBox11.Text = LS.B_Text_Bereitgestellter_Value;
            textBox10.Text = LS.B_Text_ototoxische_Value;
            textBox25.Text = LS.A_Text_ort_2_Value;
            textBox12.Text = LS.C_Text_Stunden_Value;
            textBox13.Text = LS.C_Text_Minuten_Value;
            textBox18.Text = LS.C_Text_Jahre_Value;
            textBox14.Text = LS.C_Text_im_Value;
            textBox15.Text = LS.C_Text_zuletzt_Value;
            textBox16.Text = LS.C_Text_Monaten_Value;
            textBox17.Text = LS.C_Text_im_2_Value;
            textBox26.Text = LS.E_Text_Festgestellte_Value_E;
            textBox38.Text = LS.H_Text_Bemerkungen;
            textBox35.Text = LS.K_Text_Letzter_Vorbefund_Valure;
            textBox34.Text = LS.K_Text_Naster_Termin_Value;
            textBox33.Text = LS.K_Text_Auflagen_Value;
            textBox30.Text = LS.K_Text_No_Value;
            K_cb_1.Checked = LS.K_Text_Zuhnahme;
            K_cb_2.Checked = LS.K_Text_Horverlust_zu_hoch;
            K_cb_3.Checked = LS.K_Text_Horverlust_grosser;
            K_cb_4.Checked = LS.K_Text_Anamnestische_Frage;
            K_cb_5.Checked = LS.K_Text_Aussenohr_auffallig;
            textBox40.Text = LS.K_Text_Tag_der_Prufung_Value;
            textBox41.Text = LS.J_Text_Tag_der_Horprufung;
            textBox39.Text = LS.K_Text_Untersucher_Value;
            textBox37.Text = LS.K_Text_Untersuchende_Stelle_Value;
            textBox36.Text = LS.K_Text_Unterschrift_Stempel;
            D_Text_Stunden_Value.Text = LS.D_Text_Stunden_Value;
            D_Text_Minuten_Value.Text = LS.D_Text_Minuten_Value;
            D_Text_Jahre_Value.Text = LS.D_Text_Jahre_Value;
            D_Text_Jahre_2_Value.Text = LS.D_Text_Jahre_2_Value;
            D_Text_durch_Value.Text = LS.D_Text_durch_Value;
            D_Text_im_Value.Text = LS.D_Text_im_Value;
            D_Text_Art_Value.Text = LS.D_Text_Art_Value;
            D_Text_Art_2_Value.Text = LS.D_Text_Art_2_Value;
            D_Text_im_2_Value.Text = LS.D_Text_im_2_Value;
            D_Text_seit_Value.Text = LS.D_Text_seit_Value;
            D_Text_seit_2_Value.Text = LS.D_Text_seit_2_Value;
            D_Text_Sonstiges_1_Value_D.Text = LS.D_Text_Sonstiges_1_Value_D;
            D_CheckBox_Nein.Checked = LS.D_CheckBox_Nein;
            D_CheckBox_Ja.Checked = LS.D_CheckBox_Ja;
            D_CheckBox_Nein_2.Checked = LS.D_CheckBox_Nein_2;
            D_CheckBox_Ja_2.Checked = LS.D_CheckBox_Ja_2;
            D_CheckBox_Nein_3.Checked = LS.D_CheckBox_Nein_3;
            D_CheckBox_Ja_3.Checked = LS.D_CheckBox_Ja_3;
            D_CheckBox_Nein_4.Checked = LS.D_CheckBox_Nein_4;
            D_CheckBox_Ja_4.Checked = LS.D_CheckBox_Ja_4;
            D_CheckBox_Nein_5.Checked = LS.D_CheckBox_Nein_5;
            D_CheckBox_Ja_5.Checked = LS.D_CheckBox_Ja_5;
            D_CheckBox_Nein_6.Checked = LS.D_CheckBox_Nein_6;
            D_CheckBox_Ja_6.Checked = LS.D_CheckBox_Ja_6;
            D_CheckBox_Knall.Checked = LS.D_CheckBox_Knall;
            D_CheckBox_Schiesslarm.Checked = LS.D_CheckBox_Schiesslarm;
            D_CheckBox_Schadeltrauma.Checked = LS.D_CheckBox_Schadeltrauma;
            D_CheckBox_Ohroperation.Checked = LS.D_CheckBox_Ohroperation;
            D_CheckBox_Infektionskrankheit.Checked = LS.D_CheckBox_Infektionskrankheit;
            G_CheckBox_RECHTS_G.Checked = LS.G_CheckBox_RECHTS_G;
            G_CheckBox_RECHTS_2_G.Checked = LS.G_CheckBox_RECHTS_2_G;
            G_CheckBox_RECHTS_3_G.Checked = LS.G_CheckBox_RECHTS_3_G;
            G_CheckBox_LINKS_G.Checked = LS.G_CheckBox_LINKS_G;
            G_CheckBox_LINKS_2_G.Checked = LS.G_CheckBox_LINKS_2_G;
            G_CheckBox_LINKS_3_G.Checked = LS.G_CheckBox_LINKS_3_G;
            G_CheckBox_RECHTS_4_G.Checked = LS.G_CheckBox_RECHTS_4_G;
            G_CheckBox_RECHTS_5_G.Checked = LS.G_CheckBox_RECHTS_5_G;
            G_CheckBox_RECHTS_6_G.Checked = LS.G_CheckBox_RECHTS_6_G;
            G_CheckBox_RECHTS_7_G.Checked = LS.G_CheckBox_RECHTS_7_G;
            G_CheckBox_RECHTS_8_G.Checked = LS.G_CheckBox_RECHTS_8_G;
            G_CheckBox_LINKS_4_G.Checked = LS.G_CheckBox_LINKS_4_G;
            G_CheckBox_LINKS_5_G.Checked = LS.G_CheckBox_LINKS_5_G;
            G_CheckBox_LINKS_6_G.Checked = LS.G_CheckBox_LINKS_6_G;
            G_CheckBox_LINKS_7_G.Checked = LS.G_CheckBox_LINKS_7_G;
            G_CheckBox_LINKS_8_G.Checked = LS.G_CheckBox_LINKS_8_G;
            J_Text_Letzter_Vor_Value.Text = LS.J_Text_Letzter_Vor_Value;
            J_CheckBox_LarmIII_nein.Checked = LS.J_CheckBox_LarmIII_nein;
            J_CheckBox_LarmIII_ja.Checked = LS.J_CheckBox_LarmIII_ja;
            J_CheckBox_Siebtest.Checked = LS.J_CheckBox_Siebtest_1;
            J_CheckBox_Erganzung.Checked = LS.J_CheckBox_Erganzung_1;
            J_CheckBox_Siebtest_2.Checked = LS.J_CheckBox_Siebtest_2;
            J_CheckBox_Erganzung_2.Checked = LS.J_CheckBox_Erganzung_2;
            J_Text_in_monaten_value.Text = LS.J_Text_in_monaten;
            J_Text_vorfristig.Text = LS.J_Text_vorfristig;
            J_Text_Weitere_Auflagen.Text = LS.J_Text_Weitere_Auflagen;
            L1_messwerte_right_2K.Text = LS.H_Erstuntersuchung_2kR_Value;
            L1_messwerte_right_3K.Text = LS.H_Erstuntersuchung_3kR_Value;
            L1_messwerte_right_4K.Text = LS.H_Erstuntersuchung_4kR_Value;
            L1_messwerte_left_2K.Text = LS.H_Erstuntersuchung_2kL_Value;
            L1_messwerte_left_3K.Text = LS.H_Erstuntersuchung_3kL_Value;
            L1_messwerte_left_4K.Text = LS.H_Erstuntersuchung_4kL_Value;
            checkBox6.Checked = LS.B_CheckBox_Uberwiegend;
            checkBox7.Checked = LS.B_CheckBox_Gelegentlich;
            checkBox8.Checked = LS.B_CheckBox_In;
            checkBox10.Checked = LS.B_CheckBox_80;
            checkBox9.Checked = LS.B_CheckBox_85;
            checkBox12.Checked = LS.B_CheckBox_90;
            checkBox11.Checked = LS.B_CheckBox_95;
            checkBox13.Checked = LS.B_CheckBox_100;
            checkBox14.Checked = LS.B_CheckBox_Mittel;
            checkBox15.Checked = LS.B_CheckBox_Deutlich;
            checkBox17.Checked = LS.B_CheckBox_Ganzkorpervibration;
            checkBox21.Checked = LS.B_CheckBox_Hand;
            checkBox18.Checked = LS.B_CheckBox_Gehorschutzstopsel;
            checkBox19.Checked = LS.B_CheckBox_Kapselgehorschutzer;
            checkBox20.Checked = LS.B_CheckBox_Keine;
            checkBox56.Checked = LS.H_CheckBox_Mit_Pulseton;
            checkBox55.Checked = LS.H_CheckBox_Mit_dauerTone;
            checkBox22.Checked = LS.C_CheckBox_Weiss;
            checkBox23.Checked = LS.C_CheckBox_Nein;
            checkBox24.Checked = LS.C_CheckBox_Ja;
            checkBox25.Checked = LS.C_CheckBox_Weiss_2;
            checkBox26.Checked = LS.C_CheckBox_Nein_2;
            checkBox27.Checked = LS.C_CheckBox_Ja_2;
            checkBox28.Checked = LS.C_CheckBox_Nein_3;
            checkBox29.Checked = LS.C_CheckBox_Ja_3;
            checkBox30.Checked = LS.C_CheckBox_Nein_4;
            checkBox31.Checked = LS.C_CheckBox_Ja_4;
            checkBox32.Checked = LS.C_CheckBox_Weiss_3;
            checkBox33.Checked = LS.C_CheckBox_Nein_5;
            checkBox34.Checked = LS.C_CheckBox_Ja_5;
            checkBox35.Checked = LS.E_CheckBox_Ja_E;
            checkBox38.Checked = LS.E_CheckBox_Nein_E;
            checkBox36.Checked = LS.E_CheckBox_Ja_2_E;
            checkBox37.Checked = LS.E_CheckBox_Nein_2_E;
            checkBox42.Checked = LS.F_CheckBox_RECHTS_F;
            checkBox41.Checked = LS.F_CheckBox_RECHTS_2_F;
            checkBox40.Checked = LS.F_CheckBox_LINKS_F;
            checkBox39.Checked = LS.F_CheckBox_LINKS_2_F;
            L2_Right_Bezugsgrenzwerte_1K.Text = LS.Cell92;
            L2_Right_Bezugsgrenzwerte_2K.Text = LS.Cell93;
            L2_Right_Bezugsgrenzwerte_3K.Text = LS.Cell94;
            L2_Right_Bezugsgrenzwerte_4K.Text = LS.Cell95;
            L2_Right_Bezugsgrenzwerte_6K.Text = LS.Cell96;
            L2_Left_Bezugsgrenzwerte_1K.Text = LS.Cell98;
            L2_Left_Bezugsgrenzwerte_2K.Text = LS.Cell99;
            L2_Left_Bezugsgrenzwerte_3K.Text = LS.Cell100;
            L2_Left_Bezugsgrenzwerte_4K.Text = LS.Cell101;
            L2_Left_Bezugsgrenzwerte_6K.Text = LS.Cell102;
            J_Text_Befristet_Value.Text = LS.J_Text_Befristet_Value;
            J_cb_1.Checked = LS.J_Text_Deutliche_Verschlacherung;
            J_cb_2.Checked = LS.J_Text_Horvrlust_zu_hoch;
            J_cb_3.Checked = LS.J_Text_Auffallig;
            J_cb_4.Checked = LS.J_Text_Meniere;
            J_cb_5.Checked = LS.J_Text_Horsturz;
            J_cb_6.Checked = LS.J_Text_Schadeltrauma;
            J_cb_7.Checked = LS.J_Text_nach_OP;
            J_cb_8.Checked = LS.J_Text_Aussenohrenerkrankung;
            checkBox1.Checked = LS.J_Text_Check_2_1;
            checkBox2.Checked = LS.J_Text_Check_2_2;
            checkBox3.Checked = LS.J_Text_Check_2_3;
            checkBox4.Checked = LS.J_Text_Check_2_4;
            checkBox43.Checked = LS.J_Text_Check_1_0;
            checkBox5.Checked = LS.J_Text_Check_2_0;
            checkBox44.Checked = LS.J_Text_Check_3_0;
            checkBox45.Checked = LS.J_Text_Check_4_0;
            checkBox16.Checked = LS.B_CheckBox_ototoxische;
            checkBox46.Checked = LS.I_CheckBox_Dauerton;
            checkBox47.Checked = LS.I_CheckBox_gepulst;
            J_text_Folgende_Gehorschutzer.Text = LS.J_Text_folgende;
            J_CheckBox_Besondere.Checked = LS.J_CheckBox_ja;
            K_cb_6.Checked = LS.K_Keine_gesundheitlichen_Bedenken;
            K_cb_7.Checked = LS.K_Weiterhin_keine_gesundheitlichen;
            K_cb_8.Checked = LS.K_Erganzungsuntersuchung;
            CB_Pflichtuntersuchung.Checked = LS.A_CheckBox_Pflichtuntersuchung;
            cb_Angebotsuntersuchung.Checked = LS.A_CheckBox_Angebotuntersuchung;
            cb_Erstuntersuchung.Checked = LS.A_CheckBox_Erstuntersuchung;
            cb_Nachuntersuchung.Checked = LS.A_CheckBox_Nachuntersuchung;
            cb_UntersuchungBei.Checked = LS.A_CheckBox_Untersuchung;
            L1_Left_SDH_textBox_shadow.Text = LS.H_Text_dB_2_Value;
            L1_Left_SDH_textBox.Text = LS.H_Text_dB_3_Value;
            L1_Left_SDH_textBox_shadow.Text = LS.I_Text_dB_2_Value;
            L1_Left_SDH_textBox.Text = LS.I_Text_dB_3_Value;
            L1_Right_SDH_textBox_shadow.Text = LS.H_Text_dB_Value;
            L1_Right_SDH_textBox.Text = LS.H_Text_dB_Value_4;
            L1_Right_SDH_textBox_shadow.Text = LS.I_Text_dB_Value;
            L1_Right_SDH_textBox.Text = LS.I_Text_dB_Value_4;
        }

        /// <summary>
        /// Shows the stage stored in LS.SelectedLarm (1 or 2) with the current session's values;
        /// with no stage chosen the form stays empty.
        /// </summary>
        public void ShowCurrentLarm()
        {
            // Any LS.SelectedLarm other than 1 or 2 does nothing. The stage buttons' click
            // handlers are called directly, with this control as sender, so a stored stage takes
            // the same path as a click.
            if (LS.SelectedLarm == 1) button_Larm1_Click(this, EventArgs.Empty);
            else if (LS.SelectedLarm == 2) button_Larm2_Click(this, EventArgs.Empty);
        }
        #endregion

        #region Handlers
        private void Larm1_Load(object sender, EventArgs e)
        {
            // Until a stage is chosen or ShowCurrentLarm runs, panel_main holds no sections.
            Clear_Panelmain();
        }

        // panel_main takes the control's client area in both directions: the font scaling
        // (AutoScaleMode.Font) widens it beyond the control, which would leave its scroll bar out of view.
        private void Larm1_Resize(object sender, EventArgs e)
        {
            // Example: a client area of 800 × 600 with panel_main at (0, 40) gives a panel of 800
            // × 560, keeping its right and bottom edges, and so its scroll bar, inside the
            // control.
            panel_main.Size = new Size(ClientSize.Width - panel_main.Left, ClientSize.Height - panel_main.Top);
        }

        private void A_text_TextChanged(object sender, EventArgs e)
        {
            // Every edit, including ones made by MapLarmStorageObjectToForm, is copied into LS at
            // once, so LS always holds what the box shows.
            LS.A_Text_VersicherungsNr_Value = A_text.Text;
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            LS.A_Text_Familienname_Value = textBox2.Text;
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            LS.A_Text_Geburtsname_Value = textBox3.Text;
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            LS.A_Text_Postleitzahl_Value = textBox5.Text;
        }
        #endregion
    }
}
