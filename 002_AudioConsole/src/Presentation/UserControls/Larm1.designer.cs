namespace AudioConsole.Presentation.UserControls
{
	/// <summary>
	/// Description of Larm1.
	/// </summary>
	public partial class Larm1
	{
		private void L2_messwerte_Right_1K_TextChanged(object sender, System.EventArgs e)
		{
			
			LS.I_Erstuntersuchung_1kR_Value = L2_messwerte_Right_1K.Text;
		}
		private void L2_messwerte_Right_2K_TextChanged(object sender, System.EventArgs e)
		{
			if(Larm2_activ)
			{
				if(!FirstExamination)
				{
					L1_Right_SDH_textBox_shadow.Text = SumTreeValues(L2_messwerte_Right_2K.Text, L2_messwerte_Right_3K.Text, L2_messwerte_Right_4K.Text);
				}
				else // first examination
				{
					L1_Right_SDH_textBox_shadow.Text = "";
				}
			}
			
			LS.I_Erstuntersuchung_2kR_Value = L2_messwerte_Right_2K.Text;
            LS.I_Erstuntersuchung_3kR_Value = L2_messwerte_Right_3K.Text;
            LS.I_Erstuntersuchung_4kR_Value = L2_messwerte_Right_4K.Text;
		}
		private void L2_messwerte_Right_6K_TextChanged(object sender, System.EventArgs e)
		{
			LS.I_Erstuntersuchung_6kR_Value = L2_messwerte_Right_6K.Text;
		}
		private void L2_messwerte_Left_1K_TextChanged(object sender, System.EventArgs e)
		{
			LS.I_Erstuntersuchung_1kL_Value = L2_messwerte_Left_1K.Text;
		}
		private void L2_messwerte_Left_2K_TextChanged(object sender, System.EventArgs e)
		{
			if(Larm2_activ)
			{	
				if(!FirstExamination)
				{
					L1_Left_SDH_textBox_shadow.Text = SumTreeValues(L2_messwerte_Left_2K.Text, L2_messwerte_Left_3K.Text, L2_messwerte_Left_4K.Text);
				}
				else // first examination
				{
					L1_Left_SDH_textBox_shadow.Text = "";
				}
			}
			
			LS.I_Erstuntersuchung_2kL_Value = L2_messwerte_Left_2K.Text;
            LS.I_Erstuntersuchung_3kL_Value = L2_messwerte_Left_3K.Text;
            LS.I_Erstuntersuchung_4kL_Value = L2_messwerte_Left_4K.Text;
		}
		private void L2_messwerte_Left_6K_TextChanged(object sender, System.EventArgs e)
		{
			LS.I_Erstuntersuchung_6kL_Value = L2_messwerte_Left_6K.Text;
		}
		private void textBox59_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Text_Differenz_Value = textBox59.Text;
			LS.I_Text_Differenz_Value = textBox59.Text;
		}
		private void textBox58_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Text_Differenz_2_Value = textBox58.Text;
			LS.I_Text_Differenz_2_Value = textBox58.Text;
		}
		private void L1_textBox_table2_G20_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Text_Bezugsgrenswert_Value = L1_textBox_table2_G20.Text;
			LS.I_Text_Bezugsgrenswert_Value = L1_textBox_table2_G20.Text;
		}
		private void L1_Right_Bezugsgrenzwerte_1K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell21 = L1_Right_Bezugsgrenzwerte_1K.Text;
		}
		private void L1_Right_Bezugsgrenzwerte_2K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell22 = L1_Right_Bezugsgrenzwerte_2K.Text;
		}
		private void L1_Right_Bezugsgrenzwerte_3K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell23 = L1_Right_Bezugsgrenzwerte_3K.Text;
		}
		private void L1_Right_Bezugsgrenzwerte_4K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell24 = L1_Right_Bezugsgrenzwerte_4K.Text;
		}
		private void L1_Right_Bezugsgrenzwerte_6K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell25 = L1_Right_Bezugsgrenzwerte_6K.Text;
		}
		private void L1_Left_Bezugsgrenzwerte_1K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell49 = L1_Left_Bezugsgrenzwerte_1K.Text;
		}
		private void L1_Left_Bezugsgrenzwerte_2K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell50 = L1_Left_Bezugsgrenzwerte_2K.Text;
		}
		private void L1_Left_Bezugsgrenzwerte_3K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell51 = L1_Left_Bezugsgrenzwerte_3K.Text;
		}
		private void L1_Left_Bezugsgrenzwerte_4K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell52 = L1_Left_Bezugsgrenzwerte_4K.Text;
		}
		private void L1_Left_Bezugsgrenzwerte_6K_TextChanged(object sender, System.EventArgs e)
		{
			LS.Cell53 = L1_Left_Bezugsgrenzwerte_6K.Text;
		}
		private void L1_cb_act_right_1K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell26 = SetCross(L1_cb_act_right_1K.Checked);
		}
		private void L1_cb_act_right_2K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell27 = SetCross(L1_cb_act_right_2K.Checked);
		}
		private void L1_cb_act_right_3K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell28 = SetCross(L1_cb_act_right_3K.Checked);
		}
		private void L1_cb_act_right_4K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell29 = SetCross(L1_cb_act_right_4K.Checked);
		}
		private void L1_cb_act_right_6K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell30 = SetCross(L1_cb_act_right_6K.Checked);
		}
		private void L1_cb_act_left_1K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell55 = SetCross(L1_cb_act_left_1K.Checked);
		}
		private void L1_cb_act_left_2K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell56 = SetCross(L1_cb_act_left_2K.Checked);
		}
		private void L1_cb_act_left_3K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell57 = SetCross(L1_cb_act_left_3K.Checked);
		}
		private void L1_cb_act_left_4K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell58 = SetCross(L1_cb_act_left_4K.Checked);
		}
		private void L1_cb_act_left_6K_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.Cell59 = SetCross(L1_cb_act_left_6K.Checked);
		}
		private void L1_messwerte_right_1K_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Erstuntersuchung_1kR_Value = L1_messwerte_right_1K.Text;
		}
		private void L1_messwerte_right_6K_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Erstuntersuchung_6kR_Value = L1_messwerte_right_6K.Text;
		}
		private void L1_messwerte_left_1K_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Erstuntersuchung_1kL_Value = L1_messwerte_left_1K.Text;
		}
		private void L1_messwerte_left_6K_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Erstuntersuchung_6kL_Value = L1_messwerte_left_6K.Text;
		}
		private void checkBox60_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.H_CheckBox_Ja = checkBox60.Checked;
			LS.I_CheckBox_Ja = checkBox60.Checked;
		}
		private void checkBox59_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.H_CheckBox_Ja_5 = checkBox59.Checked;
			LS.I_CheckBox_Ja_5 = checkBox59.Checked;
		}
		private void checkBox61_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.H_CheckBox_Ja_2 = checkBox61.Checked;
			LS.I_CheckBox_Ja_2 = checkBox61.Checked;
		}
		private void checkBox58_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.H_CheckBox_Ja_3 = checkBox58.Checked;
			LS.I_CheckBox_Ja_3 = checkBox58.Checked;
		}
		private void checkBox57_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.H_CheckBox_Ja_4 = checkBox57.Checked;
			LS.I_CheckBox_Ja_4 = checkBox57.Checked;
		}
		private void I_CheckBox_Proband_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.I_CheckBox_Proband = I_CheckBox_Proband.Checked;
		}
		private void I_CheckBox_weber_Right_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.I_CheckBox_weber_Right = I_CheckBox_weber_Right.Checked;
		}
		private void I_CheckBox_weber_middle_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.I_CheckBox_weber_middle = I_CheckBox_weber_middle.Checked;
		}
		private void I_CheckBox_weber_left_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.I_CheckBox_weber_left = I_CheckBox_weber_left.Checked;
		}
		private void I_Text_Bemerkungen_TextChanged(object sender, System.EventArgs e)
		{
			LS.I_Text_Bemerkungen = I_Text_Bemerkungen.Text;
		}
		
		private void textBox8_TextChanged(object sender, System.EventArgs e)
		{
			LS.B_Text_Art_Value = textBox8.Text;
		}
		private void textBox9_TextChanged(object sender, System.EventArgs e)
		{
			LS.B_Text_Spitzenschalldruckpegel_Value = textBox9.Text;
		}
		private void textBox11_TextChanged(object sender, System.EventArgs e)
		{
			LS.B_Text_Bereitgestellter_Value = textBox11.Text;
		}
		private void textBox10_TextChanged(object sender, System.EventArgs e)
		{
			LS.B_Text_ototoxische_Value = textBox10.Text;
		}
		private void textBox25_TextChanged(object sender, System.EventArgs e)
		{
			LS.A_Text_ort_2_Value = textBox25.Text;
		}
		private void textBox12_TextChanged(object sender, System.EventArgs e)
		{
			LS.C_Text_Stunden_Value = textBox12.Text;
		}
		private void textBox13_TextChanged(object sender, System.EventArgs e)
		{
			LS.C_Text_Minuten_Value = textBox13.Text;
		}
		private void textBox18_TextChanged(object sender, System.EventArgs e)
		{
			LS.C_Text_Jahre_Value = textBox18.Text;
		}
		private void textBox14_TextChanged(object sender, System.EventArgs e)
		{
			LS.C_Text_im_Value = textBox14.Text;
		}
		private void textBox15_TextChanged(object sender, System.EventArgs e)
		{
			LS.C_Text_zuletzt_Value = textBox15.Text;
		}
		private void textBox16_TextChanged(object sender, System.EventArgs e)
		{
			LS.C_Text_Monaten_Value = textBox16.Text;
		}
		private void textBox17_TextChanged(object sender, System.EventArgs e)
		{
			LS.C_Text_im_2_Value = textBox17.Text;
		}
		private void textBox26_TextChanged(object sender, System.EventArgs e)
		{
			LS.E_Text_Festgestellte_Value_E = textBox26.Text;
		}
		private void textBox38_TextChanged(object sender, System.EventArgs e)
		{
			LS.H_Text_Bemerkungen = textBox38.Text;
		}
		private void textBox35_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Letzter_Vorbefund_Valure = textBox35.Text;
		}
		private void textBox34_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Naster_Termin_Value = textBox34.Text;
		}
		private void textBox33_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Auflagen_Value = textBox33.Text;
		}
		private void textBox30_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_No_Value = textBox30.Text;
		}
		private void K_cb_1_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Zuhnahme = K_cb_1.Checked;
		}
		private void K_cb_2_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Horverlust_zu_hoch = K_cb_2.Checked;
		}
		private void K_cb_3_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Horverlust_grosser = K_cb_3.Checked;
		}
		private void K_cb_4_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Anamnestische_Frage = K_cb_4.Checked;
		}
		private void K_cb_5_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Aussenohr_auffallig = K_cb_5.Checked;
		}
		private void textBox40_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Tag_der_Prufung_Value = textBox40.Text;
		}
		private void textBox41_TextChanged(object sender, System.EventArgs e)
		{
			LS.J_Text_Tag_der_Horprufung = textBox41.Text;
		}
		private void textBox39_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Untersucher_Value = textBox39.Text;
		}
		private void textBox37_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Untersuchende_Stelle_Value = textBox37.Text;
		}
		private void textBox36_TextChanged(object sender, System.EventArgs e)
		{
			LS.K_Text_Unterschrift_Stempel = textBox36.Text;
		}
		
		private void D_Text_Stunden_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_Stunden_Value = D_Text_Stunden_Value.Text;
		}
		private void D_Text_Minuten_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_Minuten_Value = D_Text_Minuten_Value.Text;
		}
		private void D_Text_Jahre_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_Jahre_Value = D_Text_Jahre_Value.Text;
		}
		private void D_Text_Jahre_2_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_Jahre_2_Value = D_Text_Jahre_2_Value.Text;
		}
		private void D_Text_durch_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_durch_Value = D_Text_durch_Value.Text;
		}
		private void D_Text_im_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_im_Value = D_Text_im_Value.Text;
		}
		private void D_Text_Art_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_Art_Value = D_Text_Art_Value.Text;
		}
		private void D_Text_Art_2_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_Art_2_Value = D_Text_Art_2_Value.Text;
		}
		private void D_Text_im_2_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_im_2_Value = D_Text_im_2_Value.Text;
		}
		private void D_Text_seit_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_seit_Value = D_Text_seit_Value.Text;
		}
		private void D_Text_seit_2_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_seit_2_Value = D_Text_seit_2_Value.Text;
		}
		private void D_Text_Sonstiges_1_Value_D_TextChanged(object sender, System.EventArgs e)
		{
			LS.D_Text_Sonstiges_1_Value_D = D_Text_Sonstiges_1_Value_D.Text;
		}
		private void D_CheckBox_Nein_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Nein.Checked) 			
				D_CheckBox_Ja.Checked = false;
			LS.D_CheckBox_Nein = D_CheckBox_Nein.Checked;	
		}
		private void D_CheckBox_Ja_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Ja.Checked) 			
				D_CheckBox_Nein.Checked = false;				
			LS.D_CheckBox_Ja = D_CheckBox_Ja.Checked;
		}
		private void D_CheckBox_Nein_2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Nein_2.Checked) 			
				D_CheckBox_Ja_2.Checked = false;
			LS.D_CheckBox_Nein_2 = D_CheckBox_Nein_2.Checked;				
		}
		private void D_CheckBox_Ja_2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Ja_2.Checked) 			
				D_CheckBox_Nein_2.Checked = false;
			LS.D_CheckBox_Ja_2 = D_CheckBox_Ja_2.Checked;						
		}
		private void D_CheckBox_Nein_3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Nein_3.Checked) 			
				D_CheckBox_Ja_3.Checked = false;
			LS.D_CheckBox_Nein_3 = D_CheckBox_Nein_3.Checked;						
		}
		private void D_CheckBox_Ja_3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Ja_3.Checked) 			
				D_CheckBox_Nein_3.Checked = false;
			LS.D_CheckBox_Ja_3 = D_CheckBox_Ja_3.Checked;						
		}
		private void D_CheckBox_Nein_4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Nein_4.Checked) 			
				D_CheckBox_Ja_4.Checked = false;
			LS.D_CheckBox_Nein_4 = D_CheckBox_Nein_4.Checked;						
		}
		private void D_CheckBox_Ja_4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Ja_4.Checked) 			
				D_CheckBox_Nein_4.Checked = false;
			LS.D_CheckBox_Ja_4 = D_CheckBox_Ja_4.Checked;						
		}
		private void D_CheckBox_Nein_5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Nein_5.Checked) 			
				D_CheckBox_Ja_5.Checked = false;
			LS.D_CheckBox_Nein_5 = D_CheckBox_Nein_5.Checked;						
		}
		private void D_CheckBox_Ja_5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Ja_5.Checked) 			
				D_CheckBox_Nein_5.Checked = false;
			LS.D_CheckBox_Ja_5 = D_CheckBox_Ja_5.Checked;						
		}
		private void D_CheckBox_Nein_6_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Nein_6.Checked) 			
				D_CheckBox_Ja_6.Checked = false;	
			LS.D_CheckBox_Nein_6 = D_CheckBox_Nein_6.Checked;						
		}
		private void D_CheckBox_Ja_6_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Ja_6.Checked) 			
				D_CheckBox_Nein_6.Checked = false;
			LS.D_CheckBox_Ja_6 = D_CheckBox_Ja_6.Checked;						
		}
		private void D_CheckBox_Knall_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Knall.Checked)
			{
				D_CheckBox_Knall.Checked = true;
				D_CheckBox_Schiesslarm.Checked = false;
				D_CheckBox_Schadeltrauma.Checked = false;			
			}
			LS.D_CheckBox_Knall = D_CheckBox_Knall.Checked;			
		}
		private void D_CheckBox_Schiesslarm_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Schiesslarm.Checked) 
			{ 
				D_CheckBox_Knall.Checked = false;
				D_CheckBox_Schiesslarm.Checked = true;
				D_CheckBox_Schadeltrauma.Checked = false;
			}
			LS.D_CheckBox_Schiesslarm = D_CheckBox_Schiesslarm.Checked;
		}
		private void D_CheckBox_Schadeltrauma_CheckedChanged(object sender, System.EventArgs e)
		{
			if (D_CheckBox_Schadeltrauma.Checked) 
			{
				D_CheckBox_Knall.Checked = false;
				D_CheckBox_Schiesslarm.Checked = false;
				D_CheckBox_Schadeltrauma.Checked = true;
			}
			LS.D_CheckBox_Schadeltrauma = D_CheckBox_Schadeltrauma.Checked;
		}
		private void D_CheckBox_Ohroperation_CheckedChanged(object sender, System.EventArgs e)
		{
			if(D_CheckBox_Ohroperation.Checked)
				D_CheckBox_Infektionskrankheit.Checked = false;	
			LS.D_CheckBox_Ohroperation = D_CheckBox_Ohroperation.Checked;
		}
		private void D_CheckBox_Infektionskrankheit_CheckedChanged(object sender, System.EventArgs e)
		{
			if(D_CheckBox_Infektionskrankheit.Checked)
				D_CheckBox_Ohroperation.Checked = false;
			LS.D_CheckBox_Infektionskrankheit = D_CheckBox_Infektionskrankheit.Checked;
		}
		private void G_CheckBox_RECHTS_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_RECHTS_G = G_CheckBox_RECHTS_G.Checked;
			if (G_CheckBox_RECHTS_G.Checked) {G_CheckBox_RECHTS_2_G.Checked = false; G_CheckBox_RECHTS_3_G.Checked = false;}
		}
		private void G_CheckBox_RECHTS_2_G_CheckedChanged(object sender, System.EventArgs e)
		{	
			LS.G_CheckBox_RECHTS_2_G = G_CheckBox_RECHTS_2_G.Checked	;
			if (G_CheckBox_RECHTS_2_G.Checked) {G_CheckBox_RECHTS_G.Checked = false; G_CheckBox_RECHTS_3_G.Checked =false;}		
		}
		private void G_CheckBox_RECHTS_3_G_CheckedChanged(object sender, System.EventArgs e)
		{	
			LS.G_CheckBox_RECHTS_3_G = G_CheckBox_RECHTS_3_G.Checked	;
			if (G_CheckBox_RECHTS_3_G.Checked) {G_CheckBox_RECHTS_G.Checked = false; G_CheckBox_RECHTS_2_G.Checked = false;}	
		}
		
		private void G_CheckBox_LINKS_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_LINKS_G = 	G_CheckBox_LINKS_G.Checked;
			if (G_CheckBox_LINKS_G.Checked) {G_CheckBox_LINKS_2_G.Checked = false; G_CheckBox_LINKS_3_G.Checked = false;}
		}
		private void G_CheckBox_LINKS_2_G_CheckedChanged(object sender, System.EventArgs e)
		{	
			LS.G_CheckBox_LINKS_2_G = 	G_CheckBox_LINKS_2_G.Checked;		
			if (G_CheckBox_LINKS_2_G.Checked) {G_CheckBox_LINKS_G.Checked = false; G_CheckBox_LINKS_3_G.Checked =false;}		
		}
		private void G_CheckBox_LINKS_3_G_CheckedChanged(object sender, System.EventArgs e)
		{	
			LS.G_CheckBox_LINKS_3_G = 	G_CheckBox_LINKS_3_G.Checked;	
			if (G_CheckBox_LINKS_3_G.Checked) {G_CheckBox_LINKS_G.Checked = false; G_CheckBox_LINKS_2_G.Checked = false;}	
		}
		private void G_CheckBox_RECHTS_4_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_RECHTS_4_G = G_CheckBox_RECHTS_4_G.Checked;
			if (G_CheckBox_RECHTS_4_G.Checked) {G_CheckBox_RECHTS_5_G.Checked = false; G_CheckBox_RECHTS_6_G.Checked = false; G_CheckBox_RECHTS_7_G.Checked = false; G_CheckBox_RECHTS_8_G.Checked = false;}	
		}
		private void G_CheckBox_RECHTS_5_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_RECHTS_5_G = G_CheckBox_RECHTS_5_G.Checked;
			if (G_CheckBox_RECHTS_5_G.Checked) {G_CheckBox_RECHTS_4_G.Checked = false; G_CheckBox_RECHTS_6_G.Checked = false; G_CheckBox_RECHTS_7_G.Checked = false; G_CheckBox_RECHTS_8_G.Checked = false;}		
		}
		private void G_CheckBox_RECHTS_6_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_RECHTS_6_G = G_CheckBox_RECHTS_6_G.Checked;
			if (G_CheckBox_RECHTS_6_G.Checked) {G_CheckBox_RECHTS_4_G.Checked = false; G_CheckBox_RECHTS_5_G.Checked = false; G_CheckBox_RECHTS_7_G.Checked = false; G_CheckBox_RECHTS_8_G.Checked = false;}		
		}
		private void G_CheckBox_RECHTS_7_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_RECHTS_7_G = G_CheckBox_RECHTS_7_G.Checked;
			if (G_CheckBox_RECHTS_7_G.Checked) {G_CheckBox_RECHTS_4_G.Checked = false; G_CheckBox_RECHTS_5_G.Checked = false; G_CheckBox_RECHTS_6_G.Checked = false; G_CheckBox_RECHTS_8_G.Checked = false;}		
		}
		private void G_CheckBox_RECHTS_8_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_RECHTS_8_G = G_CheckBox_RECHTS_8_G.Checked;
			if (G_CheckBox_RECHTS_8_G.Checked) {G_CheckBox_RECHTS_4_G.Checked = false; G_CheckBox_RECHTS_5_G.Checked = false; G_CheckBox_RECHTS_6_G.Checked = false; G_CheckBox_RECHTS_7_G.Checked = false;}		
		}
		
		private void G_CheckBox_LINKS_4_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_LINKS_4_G = G_CheckBox_LINKS_4_G.Checked;
			if (G_CheckBox_LINKS_4_G.Checked) {G_CheckBox_LINKS_5_G.Checked = false; G_CheckBox_LINKS_6_G.Checked = false; G_CheckBox_LINKS_7_G.Checked = false; G_CheckBox_LINKS_8_G.Checked = false;}	
		}
		private void G_CheckBox_LINKS_5_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_LINKS_5_G = G_CheckBox_LINKS_5_G.Checked;
			if (G_CheckBox_LINKS_5_G.Checked) {G_CheckBox_LINKS_4_G.Checked = false; G_CheckBox_LINKS_6_G.Checked = false; G_CheckBox_LINKS_7_G.Checked = false; G_CheckBox_LINKS_8_G.Checked = false;}		
		}
		private void G_CheckBox_LINKS_6_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_LINKS_6_G = G_CheckBox_LINKS_6_G.Checked;
			if (G_CheckBox_LINKS_6_G.Checked) {G_CheckBox_LINKS_4_G.Checked = false; G_CheckBox_LINKS_5_G.Checked = false; G_CheckBox_LINKS_7_G.Checked = false; G_CheckBox_LINKS_8_G.Checked = false;}		
		}
		private void G_CheckBox_LINKS_7_G_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.G_CheckBox_LINKS_7_G = G_CheckBox_LINKS_7_G.Checked;
			if (G_CheckBox_LINKS_7_G.Checked) {G_CheckBox_LINKS_4_G.Checked = false; G_CheckBox_LINKS_5_G.Checked = false; G_CheckBox_LINKS_6_G.Checked = false; G_CheckBox_LINKS_8_G.Checked = false;}		
		}
		private void G_CheckBox_LINKS_8_G_CheckedChanged(object sender, System.EventArgs e)
		{
			if (G_CheckBox_LINKS_8_G.Checked) {G_CheckBox_LINKS_4_G.Checked = false; G_CheckBox_LINKS_5_G.Checked = false; G_CheckBox_LINKS_6_G.Checked = false; G_CheckBox_LINKS_7_G.Checked = false;}
			LS.G_CheckBox_LINKS_8_G = G_CheckBox_LINKS_8_G.Checked;		
		}
		private void J_Text_Letzter_Vor_Value_TextChanged(object sender, System.EventArgs e)
		{
			LS.J_Text_Letzter_Vor_Value = J_Text_Letzter_Vor_Value.Text;	
		}
		private void J_CheckBox_LarmIII_nein_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.J_CheckBox_LarmIII_nein = J_CheckBox_LarmIII_nein.Checked;
			if (J_CheckBox_LarmIII_nein.Checked) 			
				J_CheckBox_LarmIII_ja.Checked = false;
		}
		private void J_CheckBox_LarmIII_ja_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.J_CheckBox_LarmIII_ja = J_CheckBox_LarmIII_ja.Checked;
			if (J_CheckBox_LarmIII_ja.Checked) 			
				J_CheckBox_LarmIII_nein.Checked = false;
		}
		private void J_CheckBox_Siebtest_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.J_CheckBox_Siebtest_1 = J_CheckBox_Siebtest.Checked;
			if (J_CheckBox_Siebtest.Checked) 			
				J_CheckBox_Erganzung.Checked = false;
		}
		private void J_CheckBox_Erganzung_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.J_CheckBox_Erganzung_1 = J_CheckBox_Erganzung.Checked;
			if (J_CheckBox_Erganzung.Checked) 			
				J_CheckBox_Siebtest.Checked = false;
		}
		private void J_CheckBox_Siebtest_2_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.J_CheckBox_Siebtest_2 = J_CheckBox_Siebtest_2.Checked;
			if (J_CheckBox_Siebtest_2.Checked) 			
				J_CheckBox_Erganzung_2.Checked = false;	
		}
		private void J_CheckBox_Erganzung_2_CheckedChanged(object sender, System.EventArgs e)
		{
			LS.J_CheckBox_Erganzung_2 = J_CheckBox_Erganzung_2.Checked;
			if (J_CheckBox_Erganzung_2.Checked) 			
				J_CheckBox_Siebtest_2.Checked = false;	
		}
		private void J_Text_in_monaten_value_TextChanged(object sender, System.EventArgs e)
		{
			LS.J_Text_in_monaten = J_Text_in_monaten_value.Text;
		}
		private void J_Text_vorfristig_TextChanged(object sender, System.EventArgs e)
		{
			LS.J_Text_vorfristig = J_Text_vorfristig.Text;
		}
		private void J_Text_Weitere_Auflagen_TextChanged(object sender, System.EventArgs e)
		{
			LS.J_Text_Weitere_Auflagen = J_Text_Weitere_Auflagen.Text;
		}
	}
}
