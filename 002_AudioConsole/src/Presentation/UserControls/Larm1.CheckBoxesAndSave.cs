/*
 * Keeps the LS fields in step with the Larm1 form's inputs, and can reset them. Grouped check
 * boxes behave like radio buttons: checking one clears its siblings, and then each handler copies
 * its own box's final state into one LS flag. When the siblings' handlers are attached to their
 * CheckedChanged events, clearing a sibling also updates that sibling's flag. Text and cross
 * handlers copy audiometry values into LS value or cell fields as they are edited, and the L1
 * handlers also fill a shadow text box from SumTreeValues. Save_to_LS_Object blanks almost every
 * LS field but reloads the L2 measurement and Bezugsgrenzwerte boxes. The two Larm buttons flip
 * the active flags, the button colours and LS.SelectedLarm before calling Init_Panel_Main and then
 * ExecuteLarmProcess.
 */
using System;
using System.Windows.Forms;


namespace AudioConsole.Presentation.UserControls
{
    public partial class Larm1 : UserControl
    {

        /// <summary>
        /// Reads all three right-ear boxes, not just the 2K one, and uses them both for the shadow
        /// box and for the three LS values written at the end.
        /// </summary>
        private void L1_messwerte_right_2K_TextChanged(object sender, EventArgs e)
        {
            // Larm1_activ is set by button_Larm1_Click and cleared by button_Larm2_Click; while it
            // is false the shadow box keeps whatever text it had, but the LS copies below still
            // run.
            if (Larm1_activ)
            {
                // Example: with Larm1 active and FirstExamination false, the shadow box receives
                // SumTreeValues of the 2K, 3K and 4K texts. With FirstExamination true it is
                // emptied instead.
                if (!FirstExamination)
                {
                    L1_Right_SDH_textBox_shadow.Text = SumTreeValues(L1_messwerte_right_2K.Text, L1_messwerte_right_3K.Text, L1_messwerte_right_4K.Text);
                }
                else
                {
                    // Overwrites any earlier result, so a first examination never shows a value
                    // computed before the flag changed.
                    L1_Right_SDH_textBox_shadow.Text = "";
                }
            }
            // These writes sit outside the Larm1_activ check, so LS holds the current right-ear
            // texts whichever Larm is selected.
            LS.H_Erstuntersuchung_2kR_Value = L1_messwerte_right_2K.Text;
            LS.H_Erstuntersuchung_3kR_Value = L1_messwerte_right_3K.Text;
            LS.H_Erstuntersuchung_4kR_Value = L1_messwerte_right_4K.Text;
        }




        /// <summary>
        /// Left-ear twin of the right-ear handler: the same gating and the same three-box read,
        /// written to L1_Left_SDH_textBox_shadow and to the LS kL values.
        /// </summary>
        private void L1_messwerte_left_2K_TextChanged(object sender, EventArgs e)
        {
            if (Larm1_activ)
            {
                if (!FirstExamination)
                {
                    L1_Left_SDH_textBox_shadow.Text = SumTreeValues(L1_messwerte_left_2K.Text, L1_messwerte_left_3K.Text, L1_messwerte_left_4K.Text);
                }
                else
                {
                    // On a first examination the left shadow box is blanked, as on the right.
                    L1_Left_SDH_textBox_shadow.Text = "";
                }
            }
            // Copied even when Larm1 is inactive, just as in the right-ear handler.
            LS.H_Erstuntersuchung_2kL_Value = L1_messwerte_left_2K.Text;
            LS.H_Erstuntersuchung_3kL_Value = L1_messwerte_left_3K.Text;
            LS.H_Erstuntersuchung_4kL_Value = L1_messwerte_left_4K.Text;
        }

        /// <summary>
        /// checkBox6, 7 and 8 form one exclusive group. Only checking a box clears the others;
        /// unchecking leaves them alone, so all three can end up unchecked.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
            {
                // Setting Checked to false raises that box's CheckedChanged event only if the box
                // was checked. A handler attached there then sees its box unchecked, skips its own
                // clearing and stores false in its LS flag.
                checkBox7.Checked = false;
                checkBox8.Checked = false;
            }
            // Stored after the clearing, so the flag reflects this box's final state whether the
            // user checked it or unchecked it.
            LS.B_CheckBox_Uberwiegend = checkBox6.Checked;
        }

        /// <summary>
        /// Same three-way rule as checkBox6; this box's state goes to LS.B_CheckBox_Gelegentlich.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox7.Checked)
            {
                checkBox6.Checked = false;
                checkBox8.Checked = false;
            }
            LS.B_CheckBox_Gelegentlich = checkBox7.Checked;
        }

        /// <summary>
        /// Third member of the 6/7/8 group; its LS flag is B_CheckBox_In.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox8.Checked)
            {
                checkBox6.Checked = false;
                checkBox7.Checked = false;
            }
            LS.B_CheckBox_In = checkBox8.Checked;
        }


        /// <summary>
        /// checkBox10 belongs to a five-way exclusive group with 9, 11, 12 and 13. The clearing
        /// order differs between the handlers, but every handler clears the same other four.
        /// </summary>
        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox10.Checked)
            {
                checkBox9.Checked = false;
                checkBox12.Checked = false;
                checkBox11.Checked = false;
                checkBox13.Checked = false;
            }
            LS.B_CheckBox_80 = checkBox10.Checked;
        }

        /// <summary>
        /// Example: with checkBox12 checked, checking checkBox9 unchecks 12, whose handler can then
        /// store false in B_CheckBox_90. After the clearing, B_CheckBox_85 is set true.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox9.Checked)
            {
                checkBox10.Checked = false;
                checkBox12.Checked = false;
                checkBox11.Checked = false;
                checkBox13.Checked = false;
            }
            LS.B_CheckBox_85 = checkBox9.Checked;
        }

        /// <summary>
        /// checkBox12 clears 10, 9, 11 and 13 and records its state in B_CheckBox_90.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox12.Checked)
            {
                checkBox10.Checked = false;
                checkBox9.Checked = false;
                checkBox11.Checked = false;
                checkBox13.Checked = false;
            }
            LS.B_CheckBox_90 = checkBox12.Checked;
        }

        /// <summary>
        /// checkBox11 maps to B_CheckBox_95; the box numbers and flag order do not run in parallel,
        /// so match them by this code.
        /// </summary>
        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox11.Checked)
            {
                checkBox10.Checked = false;
                checkBox9.Checked = false;
                checkBox12.Checked = false;
                checkBox13.Checked = false;
            }
            LS.B_CheckBox_95 = checkBox11.Checked;
        }

        /// <summary>
        /// Last of the five; checkBox13 maps to LS.B_CheckBox_100.
        /// </summary>
        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox13.Checked)
            {
                checkBox10.Checked = false;
                checkBox9.Checked = false;
                checkBox12.Checked = false;
                checkBox11.Checked = false;
            }
            LS.B_CheckBox_100 = checkBox13.Checked;
        }

        /// <summary>
        /// checkBox14 and checkBox15 are a two-way pair, mapped to B_CheckBox_Mittel and
        /// B_CheckBox_Deutlich.
        /// </summary>
        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox14.Checked)
            {
                checkBox15.Checked = false;
            }
            LS.B_CheckBox_Mittel = checkBox14.Checked;
        }

        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox15.Checked)
            {
                checkBox14.Checked = false;
            }
            LS.B_CheckBox_Deutlich = checkBox15.Checked;
        }

        /// <summary>
        /// checkBox17 pairs with checkBox21, not with a neighbouring number, so the partner must be
        /// found from the code rather than the numbering.
        /// </summary>
        private void checkBox17_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox17.Checked)
            {
                checkBox21.Checked = false;
            }
            LS.B_CheckBox_Ganzkorpervibration = checkBox17.Checked;
        }

        private void checkBox21_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox21.Checked)
            {
                checkBox17.Checked = false;
            }
            LS.B_CheckBox_Hand = checkBox21.Checked;
        }


        /// <summary>
        /// checkBox18 clears only checkBox20, not checkBox19, so 18 and 19 may both be checked at
        /// once.
        /// </summary>
        private void checkBox18_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox18.Checked)
            {
                checkBox20.Checked = false;
            }
            LS.B_CheckBox_Gehorschutzstopsel = checkBox18.Checked;
        }

        /// <summary>
        /// checkBox19 likewise clears only 20, which leaves it compatible with 18.
        /// </summary>
        private void checkBox19_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox19.Checked)
            {
                checkBox20.Checked = false;
            }
            LS.B_CheckBox_Kapselgehorschutzer = checkBox19.Checked;
        }

        /// <summary>
        /// checkBox20 clears both 18 and 19, making it exclusive against the pair while those two
        /// stay compatible with each other.
        /// </summary>
        private void checkBox20_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox20.Checked)
            {
                checkBox18.Checked = false;
                checkBox19.Checked = false;
            }
            LS.B_CheckBox_Keine = checkBox20.Checked;
        }


        /// <summary>
        /// checkBox56 and checkBox55 are a pair: 56 maps to H_CheckBox_Mit_Pulseton and 55 to
        /// H_CheckBox_Mit_dauerTone.
        /// </summary>
        private void checkBox56_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox56.Checked)
            {
                checkBox55.Checked = false;
            }
            LS.H_CheckBox_Mit_Pulseton = checkBox56.Checked;
        }

        private void checkBox55_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox55.Checked)
            {
                checkBox56.Checked = false;
            }
            LS.H_CheckBox_Mit_dauerTone = checkBox55.Checked;
        }

        /// <summary>
        /// checkBox22, 23 and 24 form a three-way group that feeds C_CheckBox_Weiss, Nein and Ja.
        /// </summary>
        private void checkBox22_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox22.Checked)
            {
                checkBox23.Checked = false;
                checkBox24.Checked = false;
            }
            LS.C_CheckBox_Weiss = checkBox22.Checked;
        }

        private void checkBox23_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox23.Checked)
            {
                checkBox22.Checked = false;
                checkBox24.Checked = false;
            }
            LS.C_CheckBox_Nein = checkBox23.Checked;
        }

        private void checkBox24_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox24.Checked)
            {
                checkBox22.Checked = false;
                checkBox23.Checked = false;
            }
            LS.C_CheckBox_Ja = checkBox24.Checked;
        }

        /// <summary>
        /// The second C-section three-way group is 25, 26 and 27, stored in the _2 flags.
        /// </summary>
        private void checkBox25_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox25.Checked)
            {
                checkBox26.Checked = false;
                checkBox27.Checked = false;
            }
            LS.C_CheckBox_Weiss_2 = checkBox25.Checked;
        }

        private void checkBox26_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox26.Checked)
            {
                checkBox25.Checked = false;
                checkBox27.Checked = false;
            }
            LS.C_CheckBox_Nein_2 = checkBox26.Checked;
        }

        private void checkBox27_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox27.Checked)
            {
                checkBox26.Checked = false;
                checkBox25.Checked = false;
            }
            LS.C_CheckBox_Ja_2 = checkBox27.Checked;
        }



        /// <summary>
        /// 28 and 29 are a plain pair for the _3 flags, with no third option as in the Weiss
        /// groups.
        /// </summary>
        private void checkBox28_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox28.Checked)
            {
                checkBox29.Checked = false;
            }
            LS.C_CheckBox_Nein_3 = checkBox28.Checked;
        }

        private void checkBox29_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox29.Checked)
            {
                checkBox28.Checked = false;
            }
            LS.C_CheckBox_Ja_3 = checkBox29.Checked;
        }

        /// <summary>
        /// 30 and 31 pair the same way for the _4 flags.
        /// </summary>
        private void checkBox30_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox30.Checked)
            {
                checkBox31.Checked = false;
            }
            LS.C_CheckBox_Nein_4 = checkBox30.Checked;
        }

        private void checkBox31_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox31.Checked)
            {
                checkBox30.Checked = false;
            }
            LS.C_CheckBox_Ja_4 = checkBox31.Checked;
        }


        /// <summary>
        /// The third C-section three-way group is 32, 33 and 34. The flag suffixes differ here
        /// (Weiss_3 but Nein_5 and Ja_5), so match boxes to flags by this code.
        /// </summary>
        private void checkBox32_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox32.Checked)
            {
                checkBox33.Checked = false;
                checkBox34.Checked = false;
            }
            LS.C_CheckBox_Weiss_3 = checkBox32.Checked;
        }

        private void checkBox33_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox33.Checked)
            {
                checkBox32.Checked = false;
                checkBox34.Checked = false;
            }
            LS.C_CheckBox_Nein_5 = checkBox33.Checked;
        }

        private void checkBox34_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox34.Checked)
            {
                checkBox32.Checked = false;
                checkBox33.Checked = false;
            }
            LS.C_CheckBox_Ja_5 = checkBox34.Checked;
        }

        /// <summary>
        /// checkBox35 and checkBox38 pair into E_CheckBox_Ja_E and E_CheckBox_Nein_E.
        /// </summary>
        private void checkBox35_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox35.Checked)
            {
                checkBox38.Checked = false;
            }
            LS.E_CheckBox_Ja_E = checkBox35.Checked;
        }

        private void checkBox38_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox38.Checked)
            {
                checkBox35.Checked = false;
            }
            LS.E_CheckBox_Nein_E = checkBox38.Checked;
        }

        /// <summary>
        /// 36 and 37 pair into the _2_E flags, independent of the 35/38 pair.
        /// </summary>
        private void checkBox36_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox36.Checked)
            {
                checkBox37.Checked = false;
            }
            LS.E_CheckBox_Ja_2_E = checkBox36.Checked;
        }

        private void checkBox37_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox37.Checked)
            {
                checkBox36.Checked = false;
            }
            LS.E_CheckBox_Nein_2_E = checkBox37.Checked;
        }

        /// <summary>
        /// checkBox42 and checkBox41 pair into the two F RECHTS flags.
        /// </summary>
        private void checkBox42_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox42.Checked)
            {
                checkBox41.Checked = false;
            }
            LS.F_CheckBox_RECHTS_F = checkBox42.Checked;
        }

        private void checkBox41_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox41.Checked)
            {
                checkBox42.Checked = false;
            }
            LS.F_CheckBox_RECHTS_2_F = checkBox41.Checked;
        }

        /// <summary>
        /// 40 and 39 pair into the two F LINKS flags, independent of the RECHTS pair.
        /// </summary>
        private void checkBox40_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox40.Checked)
            {
                checkBox39.Checked = false;
            }
            LS.F_CheckBox_LINKS_F = checkBox40.Checked;
        }

        private void checkBox39_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox39.Checked)
            {
                checkBox40.Checked = false;
            }
            LS.F_CheckBox_LINKS_2_F = checkBox39.Checked;
        }

        /// <summary>
        /// Detaches thirteen panels, the section panels and the button space, from panel_main, then
        /// repaints and hides it. Remove only takes them out of the collection without disposing
        /// them, so they can be added back later.
        /// </summary>
        private void Clear_Panelmain()
        {
            panel_main.Controls.Remove(panel_Section_A);
            panel_main.Controls.Remove(panel_Section_C);
            panel_main.Controls.Remove(panel_Section_D);
            panel_main.Controls.Remove(panel_Section_E);
            panel_main.Controls.Remove(panel_Section_F);
            panel_main.Controls.Remove(panel_Section_G);
            panel_main.Controls.Remove(panel_Section_H);
            panel_main.Controls.Remove(panel_Section_H1);
            panel_main.Controls.Remove(panel_Section_K);
            panel_main.Controls.Remove(panel_Section_K2);
            panel_main.Controls.Remove(panel_Section_I);
            panel_main.Controls.Remove(panel_Section_J);
            panel_main.Controls.Remove(panel_ButtonSpace);
            panel_main.Refresh();
            panel_main.Visible = false;
        }

        /// <summary>
        /// Each L2 cross handler turns its check box into "X" or an empty string through SetCross
        /// and stores it in one LS cell. Right 1K to 6K use Cell103 to 107, and left 1K to 6K use
        /// Cell109 to 113.
        /// </summary>
        private void L2_cb_act_Left_6K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell113 = SetCross(L2_cb_act_left_6K.Checked);
        }

        private void L2_cb_act_Right_1K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell103 = SetCross(L2_cb_act_right_1K.Checked);
        }

        private void L2_cb_act_right_2K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell104 = SetCross(L2_cb_act_right_2K.Checked);
        }

        private void L2_cb_act_Right_3K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell105 = SetCross(L2_cb_act_right_3K.Checked);
        }

        private void L2_cb_act_Right_4K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell106 = SetCross(L2_cb_act_right_4K.Checked);
        }

        private void L2_cb_act_Right_6K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell107 = SetCross(L2_cb_act_right_6K.Checked);
        }

        private void L2_cb_act_left_1K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell109 = SetCross(L2_cb_act_left_1K.Checked);
        }

        /// <summary>
        /// Maps a flag to the text stored in the LS cross cells: true gives "X" and false gives an
        /// empty string, never null.
        /// </summary>
        private string SetCross(bool _input)
        {
            string cross = "";

            if (_input)
                cross = "X";

            return cross;
        }

        /// <summary>
        /// Resets the LS object: text fields become empty strings and flags become false. There are
        /// two exceptions: A_CheckBox_Pflichtuntersuchung and A_CheckBox_Erstuntersuchung are set
        /// true, and section I1 reloads the L2 measurement and Bezugsgrenzwerte boxes instead of
        /// blanking them.
        /// </summary>
        private void Save_to_LS_Object(object sender, EventArgs e)
        {
            #region Section A
            LS.A_Text_VersicherungsNr_Value = "";
            LS.A_Text_Familienname_Value = "";
            LS.A_Text_Geburtsname_Value = "";
            LS.A_Text_Strasse_Value = "";
            LS.A_Text_Postleitzahl_Value = "";
            LS.A_Text_ort_Value = "";
            LS.A_Text_Vorname_Value = "";
            LS.A_Text_Staatsangehorigkeit_Value = "";

            LS.A_Text_MitgliedsNr_Value = "";

            LS.A_Text_Nr_Value = "";

            LS.A_Text_Name_Value = "";

            LS.A_Text_Name_2_Value = "";
            LS.A_Text_Strasse_2_Value = "";
            LS.A_Text_Postleitzahl_2_Value = "";
            LS.A_Text_ort_2_Value = "";

            // After a reset, these two A choices start true while Nachuntersuchung and
            // Angebotuntersuchung start false.
            LS.A_CheckBox_Pflichtuntersuchung = true;
            LS.A_CheckBox_Erstuntersuchung = true;
            LS.A_CheckBox_Nachuntersuchung = false;
            LS.A_CheckBox_Angebotuntersuchung = false;

            LS.A_CheckBox_Untersuchung = false;

            #endregion

            #region Section B
            // Section B holds the flags that the exclusive check-box groups above write to; all of
            // them start false here.
            LS.B_Text_Art_Value = "";
            LS.B_CheckBox_Uberwiegend = false;
            LS.B_CheckBox_Gelegentlich = false;
            LS.B_CheckBox_In = false;

            LS.B_CheckBox_80 = false;
            LS.B_CheckBox_85 = false;
            LS.B_CheckBox_90 = false;
            LS.B_CheckBox_95 = false;
            LS.B_CheckBox_100 = false;

            LS.B_Text_Spitzenschalldruckpegel_Value = "";
            LS.B_CheckBox_Mittel = false;
            LS.B_CheckBox_Deutlich = false;
            LS.B_CheckBox_ototoxische = false;
            LS.B_Text_ototoxische_Value = "";
            LS.B_CheckBox_Ganzkorpervibration = false;
            LS.B_CheckBox_Hand = false;
            LS.B_CheckBox_Gehorschutzstopsel = false;
            LS.B_CheckBox_Kapselgehorschutzer = false;
            LS.B_CheckBox_Keine = false;
            #endregion

            #region Section C
            // Section C clears the flags fed by the 22 to 34 check-box groups together with their
            // text fields.
            LS.C_Text_Stunden_Value = "";
            LS.C_Text_Minuten_Value = "";
            LS.C_Text_Jahre_Value = "";

            LS.C_CheckBox_Weiss = false;
            LS.C_CheckBox_Nein = false;
            LS.C_CheckBox_Ja = false;

            LS.C_Text_im_Value = "";

            LS.C_CheckBox_Weiss_2 = false;
            LS.C_CheckBox_Nein_2 = false;
            LS.C_CheckBox_Ja_2 = false;

            LS.C_Text_zuletzt_Value = "";

            LS.C_CheckBox_Nein_3 = false;
            LS.C_CheckBox_Ja_3 = false;

            LS.C_CheckBox_Nein_4 = false;
            LS.C_CheckBox_Ja_4 = false;

            LS.C_Text_Monaten_Value = "";
            LS.C_CheckBox_Weiss_3 = false;
            LS.C_CheckBox_Nein_5 = false;
            LS.C_CheckBox_Ja_5 = false;

            LS.C_Text_im_2_Value = "";
            #endregion

            #region Section D
            LS.D_Text_Minuten_Value = "";
            LS.D_Text_Jahre_Value = "";
            LS.D_Text_Jahre_2_Value = "";
            LS.D_Text_durch_Value = "";
            LS.D_CheckBox_Nein = false;
            LS.D_CheckBox_Ja = false;
            LS.D_Text_im_Value = "";
            LS.D_Text_Art_Value = "";
            LS.D_CheckBox_Nein_2 = false;
            LS.D_CheckBox_Ja_2 = false;
            LS.D_CheckBox_Nein_3 = false;
            LS.D_CheckBox_Ja_3 = false;
            LS.D_Text_Art_2_Value = "";
            LS.D_CheckBox_Nein_4 = false;
            LS.D_CheckBox_Ja_4 = false;
            LS.D_Text_im_2_Value = "";
            LS.D_CheckBox_Nein_5 = false;
            LS.D_CheckBox_Ja_5 = false;
            LS.D_Text_seit_Value = "";
            LS.D_CheckBox_Nein_6 = false;
            LS.D_CheckBox_Ja_6 = false;
            LS.D_Text_seit_2_Value = "";
            LS.D_CheckBox_Knall = false;
            LS.D_CheckBox_Schiesslarm = false;
            LS.D_CheckBox_Schadeltrauma = false;
            LS.D_CheckBox_Ohroperation = false;
            LS.D_CheckBox_Infektionskrankheit = false;

            LS.D_Text_Sonstiges_1_Value_D = "";

            LS.D_Text_Sonstiges_2_Value_D = "";

            LS.D_Text_Sonstiges_3_Value_D = "";

            #endregion

            #region Section E
            // The four E flags are the ones written by the 35/38 and 36/37 pairs.
            LS.E_CheckBox_Ja_E = false;
            LS.E_CheckBox_Nein_E = false;
            LS.E_CheckBox_Ja_2_E = false;
            LS.E_CheckBox_Nein_2_E = false;

            LS.E_Text_Festgestellte_Value_E = "";
            #endregion

            #region Section F
            // The F flags match the 42/41 and 40/39 pairs.
            LS.F_CheckBox_RECHTS_F = false;
            LS.F_CheckBox_RECHTS_2_F = false;

            LS.F_CheckBox_LINKS_F = false;

            LS.F_CheckBox_LINKS_2_F = false;
            #endregion

            #region Section G
            LS.G_CheckBox_RECHTS_G = false;
            LS.G_CheckBox_RECHTS_2_G = false;
            LS.G_CheckBox_RECHTS_3_G = false;

            LS.G_CheckBox_LINKS_G = false;
            LS.G_CheckBox_LINKS_2_G = false;
            LS.G_CheckBox_LINKS_3_G = false;

            LS.G_CheckBox_RECHTS_4_G = false;
            LS.G_CheckBox_RECHTS_5_G = false;
            LS.G_CheckBox_RECHTS_6_G = false;
            LS.G_CheckBox_RECHTS_7_G = false;
            LS.G_CheckBox_RECHTS_8_G = false;

            LS.G_CheckBox_LINKS_4_G = false;
            LS.G_CheckBox_LINKS_5_G = false;
            LS.G_CheckBox_LINKS_6_G = false;
            LS.G_CheckBox_LINKS_7_G = false;
            LS.G_CheckBox_LINKS_8_G = false;
            #endregion

            #region Section H
            LS.H_CheckBox_Ja = false;

            LS.H_CheckBox_Ja_5 = false;
            LS.H_Text_dB_Value = "";
            LS.H_Text_dB_Value_4 = "";
            LS.H_Text_Differenz_Value = "";
            LS.H_Text_Bezugsgrenswert_Value = "";
            LS.H_Text_Differenz_2_Value = "";
            LS.H_Text_dB_3_Value = "";
            LS.H_Text_dB_2_Value = "";

            LS.H_CheckBox_Ja_2 = false;

            LS.H_CheckBox_Ja_3 = false;

            LS.H_CheckBox_Ja_4 = false;

            // In section H the cells are blanked in two runs of five: Cell158 to 162 and Cell168
            // to 172.
            LS.Cell158 = "";
            LS.Cell159 = "";
            LS.Cell160 = "";
            LS.Cell161 = "";
            LS.Cell162 = "";
            LS.Cell168 = "";
            LS.Cell169 = "";
            LS.Cell170 = "";
            LS.Cell171 = "";
            LS.Cell172 = "";

            // Pulseton and dauerTone are the flags set by the checkBox56 and checkBox55 pair.
            LS.H_CheckBox_Mit_Pulseton = false;
            LS.H_CheckBox_Mit_dauerTone = false;
            LS.H_CheckBox_Test_durch = false;
            LS.H_CheckBox_Proband = false;
            #endregion

            #region Section H1

            // The 2K to 4K values are also written by the L1 TextChanged handlers, so a later edit
            // there refills them after this reset.
            LS.H_Erstuntersuchung_1kR_Value = "";
            LS.H_Erstuntersuchung_2kR_Value = "";
            LS.H_Erstuntersuchung_3kR_Value = "";
            LS.H_Erstuntersuchung_4kR_Value = "";
            LS.H_Erstuntersuchung_6kR_Value = "";

            // Cell21 to 30 here, and on the left Cell49 to 53 and Cell55 to 59, are blanked
            // alongside the H1 values.
            LS.Cell21 = "";
            LS.Cell22 = "";
            LS.Cell23 = "";
            LS.Cell24 = "";
            LS.Cell25 = "";
            LS.Cell26 = "";
            LS.Cell27 = "";
            LS.Cell28 = "";
            LS.Cell29 = "";
            LS.Cell30 = "";



            LS.H_Erstuntersuchung_1kL_Value = "";
            LS.H_Erstuntersuchung_2kL_Value = "";
            LS.H_Erstuntersuchung_3kL_Value = "";
            LS.H_Erstuntersuchung_4kL_Value = "";
            LS.H_Erstuntersuchung_6kL_Value = "";

            LS.Cell49 = "";
            LS.Cell50 = "";
            LS.Cell51 = "";
            LS.Cell52 = "";
            LS.Cell53 = "";
            LS.Cell55 = "";
            LS.Cell56 = "";
            LS.Cell57 = "";
            LS.Cell58 = "";
            LS.Cell59 = "";

            LS.H_Text_Bemerkungen = "";
            #endregion

            #region Section I

            LS.I_CheckBox_Ja = false;

            LS.I_CheckBox_Ja_5 = false;
            LS.I_Text_dB_Value = "";
            LS.I_Text_dB_Value_4 = "";
            LS.I_Text_Differenz_Value = "";
            LS.I_Text_Bezugsgrenswert_Value = "";
            LS.I_Text_Differenz_2_Value = "";
            LS.I_Text_dB_3_Value = "";
            LS.I_Text_dB_2_Value = "";

            LS.I_CheckBox_Ja_4 = false;

            LS.I_CheckBox_Ja_3 = false;

            LS.I_CheckBox_Ja_2 = false;

            LS.Cell114 = "";
            LS.Cell115 = "";
            LS.Cell116 = "";
            LS.Cell117 = "";
            LS.Cell118 = "";

            LS.Cell125 = "";
            LS.Cell128 = "";
            LS.Cell129 = "";
            LS.Cell130 = "";
            LS.Cell131 = "";
            LS.Cell132 = "";
            LS.Cell133 = "";

            LS.Cell140 = "";
            LS.Cell141 = "";
            LS.Cell142 = "";
            LS.Cell143 = "";
            LS.Cell144 = "";
            LS.Cell145 = "";
            LS.Cell146 = "";
            LS.Cell147 = "";
            LS.Cell148 = "";
            LS.Cell149 = "";
            LS.Cell150 = "";
            LS.Cell151 = "";

            LS.I_CheckBox_Proband = false;

            #endregion

            #region Section I1 
            // Section I1 differs from the others. Its measurements and Bezugsgrenzwerte are copied
            // from the L2 text boxes, so those LS values keep the form's current contents through
            // the reset.
            LS.I_CheckBox_weber_Right = false;
            LS.I_CheckBox_weber_middle = false;
            LS.I_CheckBox_weber_left = false;


            LS.I_Erstuntersuchung_1kR_Value = L2_messwerte_Right_1K.Text;
            LS.I_Erstuntersuchung_2kR_Value = L2_messwerte_Right_2K.Text;
            LS.I_Erstuntersuchung_3kR_Value = L2_messwerte_Right_3K.Text;
            LS.I_Erstuntersuchung_4kR_Value = L2_messwerte_Right_4K.Text;
            LS.I_Erstuntersuchung_6kR_Value = L2_messwerte_Right_6K.Text;

            // Cell92 to 96 receive the same right-side texts that the L2_Right_Bezugsgrenzwerte
            // TextChanged handlers write, so both paths store identical values.
            LS.Cell92 = L2_Right_Bezugsgrenzwerte_1K.Text;
            LS.Cell93 = L2_Right_Bezugsgrenzwerte_2K.Text;
            LS.Cell94 = L2_Right_Bezugsgrenzwerte_3K.Text;
            LS.Cell95 = L2_Right_Bezugsgrenzwerte_4K.Text;
            LS.Cell96 = L2_Right_Bezugsgrenzwerte_6K.Text;

            // These cross cells are blanked even if the L2 check boxes are still checked; they are
            // refilled only when a cross handler runs again.
            LS.Cell104 = ""; // right 2 K
            LS.Cell105 = ""; // right 3 K
            LS.Cell106 = ""; // right 4 K
            LS.Cell107 = ""; // right 6 K

            LS.I_Erstuntersuchung_1kL_Value = L2_messwerte_Left_1K.Text;
            LS.I_Erstuntersuchung_2kL_Value = L2_messwerte_Left_2K.Text;
            LS.I_Erstuntersuchung_3kL_Value = L2_messwerte_Left_3K.Text;
            LS.I_Erstuntersuchung_4kL_Value = L2_messwerte_Left_4K.Text;
            LS.I_Erstuntersuchung_6kL_Value = L2_messwerte_Left_6K.Text;

            // Cell98 to 102 take the left Bezugsgrenzwerte, matching the left TextChanged
            // handlers.
            LS.Cell98 = L2_Left_Bezugsgrenzwerte_1K.Text;
            LS.Cell99 = L2_Left_Bezugsgrenzwerte_2K.Text;
            LS.Cell100 = L2_Left_Bezugsgrenzwerte_3K.Text;
            LS.Cell101 = L2_Left_Bezugsgrenzwerte_4K.Text;
            LS.Cell102 = L2_Left_Bezugsgrenzwerte_6K.Text;

            // The left cross cells Cell109 to 113 are blanked the same way as the right ones.
            LS.Cell109 = ""; // left 1 K
            LS.Cell110 = ""; // left 2 K
            LS.Cell111 = ""; // left 3 K
            LS.Cell112 = ""; // left 4 K
            LS.Cell113 = ""; // left 6 K

            LS.I_Text_Bemerkungen = "";

            #endregion

            #region Section J

            LS.J_Text_Letzter_Vor_Value = "";

            LS.J_CheckBox_LarmIII_nein = false;
            LS.J_CheckBox_LarmIII_ja = false;
            LS.J_Text_in_monaten = "";
            LS.J_CheckBox_Siebtest_1 = false;
            LS.J_CheckBox_Erganzung_1 = false;
            LS.J_Text_vorfristig = "";
            LS.J_CheckBox_Siebtest_2 = false;
            LS.J_CheckBox_Erganzung_2 = false;

            LS.J_Text_Weitere_Auflagen = "";
            // Several J_Text members are flags rather than texts, so they are reset to false, not
            // to an empty string.
            LS.J_Text_Deutliche_Verschlacherung = false;
            LS.J_Text_Horvrlust_zu_hoch = false;
            LS.J_Text_Auffallig = false;
            LS.J_Text_Meniere = false;
            LS.J_Text_Horsturz = false;
            LS.J_Text_Schadeltrauma = false;
            LS.J_Text_nach_OP = false;
            LS.J_Text_Aussenohrenerkrankung = false;
            LS.J_Text_Befristet_Value = "";

            LS.J_Text_Tag_der_Horprufung = "";
            LS.J_Text_Untersuchende_Stelle_Value = "";
            LS.J_Text_Unterschrift_Value = "";
            #endregion

            #region Section K 

            LS.K_Text_Letzter_Vorbefund_Valure = "";
            LS.K_Text_Naster_Termin_Value = "";
            LS.K_Text_Auflagen_Value = "";
            // As in section J, these K_Text members are flags and are set false.
            LS.K_Text_Zuhnahme = false;
            LS.K_Text_Horverlust_zu_hoch = false;
            LS.K_Text_Horverlust_grosser = false;
            LS.K_Text_Anamnestische_Frage = false;

            LS.K_Text_No_Value = "";

            LS.K_Text_Aussenohr_auffallig = false;

            LS.K_Text_Tag_der_Prufung_Value = "";
            LS.K_Text_Untersucher_Value = "";
            LS.K_Text_Untersuchende_Stelle_Value = "";
            LS.K_Text_Unterschrift_Stempel = "";

            #endregion
        }

        /// <summary>
        /// Left 2K cross, stored in Cell110.
        /// </summary>
        private void L2_cb_act_left_2K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell110 = SetCross(L2_cb_act_left_2K.Checked);
        }

        private void L2_cb_act_left_3K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell111 = SetCross(L2_cb_act_left_3K.Checked);
        }

        private void L2_cb_act_left_4K_CheckedChanged(object sender, EventArgs e)
        {
            LS.Cell112 = SetCross(L2_cb_act_left_4K.Checked);
        }

        /// <summary>
        /// Each Bezugsgrenzwerte TextChanged handler copies its box into one LS cell without
        /// parsing, so any text, including an empty string, is stored as typed.
        /// </summary>
        private void L2_Left_Bezugsgrenzwerte_1K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell98 = L2_Left_Bezugsgrenzwerte_1K.Text;
        }

        private void L2_Left_Bezugsgrenzwerte_2K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell99 = L2_Left_Bezugsgrenzwerte_2K.Text;
        }

        private void L2_Left_Bezugsgrenzwerte_3K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell100 = L2_Left_Bezugsgrenzwerte_3K.Text;
        }

        private void L2_Left_Bezugsgrenzwerte_4K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell101 = L2_Left_Bezugsgrenzwerte_4K.Text;
        }

        private void L2_Left_Bezugsgrenzwerte_6K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell102 = L2_Left_Bezugsgrenzwerte_6K.Text;
        }

        /// <summary>
        /// Right-side handlers write Cell92 to 96; the left-side handlers write Cell98 to 102.
        /// </summary>
        private void L2_Right_Bezugsgrenzwerte_1K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell92 = L2_Right_Bezugsgrenzwerte_1K.Text;
        }

        private void L2_Right_Bezugsgrenzwerte_2K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell93 = L2_Right_Bezugsgrenzwerte_2K.Text;
        }

        private void L2_Right_Bezugsgrenzwerte_3K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell94 = L2_Right_Bezugsgrenzwerte_3K.Text;
        }

        private void L2_Right_Bezugsgrenzwerte_4K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell95 = L2_Right_Bezugsgrenzwerte_4K.Text;
        }

        private void L2_Right_Bezugsgrenzwerte_6K_TextChanged(object sender, EventArgs e)
        {
            LS.Cell96 = L2_Right_Bezugsgrenzwerte_6K.Text;
        }

        /// <summary>
        /// Switches to Larm1. After either button click the two active flags are opposite, the
        /// chosen button is PaleGreen and the other is Silver.
        /// </summary>
        private void button_Larm1_Click(object sender, EventArgs e)
        {
            Larm1_activ = true;
            Larm2_activ = false;

            // BackColor and ButtonBackColor are set together on both buttons, so the two
            // properties always agree after a click.
            button_Larm1.BackColor = System.Drawing.Color.PaleGreen;
            button_Larm1.ButtonBackColor = System.Drawing.Color.PaleGreen;

            button_Larm2.BackColor = System.Drawing.Color.Silver;
            button_Larm2.ButtonBackColor = System.Drawing.Color.Silver;

            // SelectedLarm is 1 or 2, matching the button. It and the flags are set before
            // Init_Panel_Main and ExecuteLarmProcess, so those values are already in place when
            // the calls run.
            LS.SelectedLarm = 1;

            // On every switch Init_Panel_Main runs before ExecuteLarmProcess.
            Init_Panel_Main();
            ExecuteLarmProcess();
        }

        /// <summary>
        /// Mirror of button_Larm1_Click with the roles swapped; both methods must change together
        /// to keep the flags, colours and SelectedLarm consistent.
        /// </summary>
        private void button_Larm2_Click(object sender, EventArgs e)
        {
            Larm1_activ = false;
            Larm2_activ = true;

            button_Larm2.BackColor = System.Drawing.Color.PaleGreen;
            button_Larm2.ButtonBackColor = System.Drawing.Color.PaleGreen;

            button_Larm1.BackColor = System.Drawing.Color.Silver;
            button_Larm1.ButtonBackColor = System.Drawing.Color.Silver;

            // A value of 2 here pairs with Larm2_activ being true and Larm1_activ false.
            LS.SelectedLarm = 2;

            Init_Panel_Main();
            ExecuteLarmProcess();
        }

    }
}
