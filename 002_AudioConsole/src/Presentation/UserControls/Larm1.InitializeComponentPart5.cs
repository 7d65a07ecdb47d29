/*
 * Sets the position, size, text and change handlers of form controls, places them in panels, then
 * resumes the panels' layout.
 */
using Quadetor;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using FastReport;
using System.Xml.XPath;
using System.Xml.Xsl;
using AudioConsole;


namespace AudioConsole.Presentation.UserControls
{
    public partial class Larm1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The ResumeLayout and EndInit calls at the end must follow all property settings, so new
        /// controls belong above them.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Larm1));
            this.L2_Left_Bezugsgrenzwerte_1K.Multiline = true;
            this.L2_Left_Bezugsgrenzwerte_1K.Name = "L2_Left_Bezugsgrenzwerte_1K";
            this.L2_Left_Bezugsgrenzwerte_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_Left_Bezugsgrenzwerte_1K.TabIndex = 180;
            this.L2_Left_Bezugsgrenzwerte_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Left_Bezugsgrenzwerte_1K.TextChanged += new System.EventHandler(this.L2_Left_Bezugsgrenzwerte_1K_TextChanged);
            // 
            // L2_messwerte_Left_6K
            // 
            this.L2_messwerte_Left_6K.Location = new System.Drawing.Point(678, 371);
            this.L2_messwerte_Left_6K.Multiline = true;
            this.L2_messwerte_Left_6K.Name = "L2_messwerte_Left_6K";
            this.L2_messwerte_Left_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Left_6K.TabIndex = 179;
            this.L2_messwerte_Left_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Left_6K.TextChanged += new System.EventHandler(this.L2_messwerte_Left_6K_TextChanged);
            // 
            // L2_messwerte_Left_4K
            // 
            this.L2_messwerte_Left_4K.Location = new System.Drawing.Point(646, 371);
            this.L2_messwerte_Left_4K.Multiline = true;
            this.L2_messwerte_Left_4K.Name = "L2_messwerte_Left_4K";
            this.L2_messwerte_Left_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Left_4K.TabIndex = 178;
            this.L2_messwerte_Left_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Left_4K.TextChanged += new System.EventHandler(this.L2_messwerte_Left_2K_TextChanged);
            // 
            // L2_messwerte_Left_3K
            // 
            this.L2_messwerte_Left_3K.Location = new System.Drawing.Point(614, 371);
            this.L2_messwerte_Left_3K.Multiline = true;
            this.L2_messwerte_Left_3K.Name = "L2_messwerte_Left_3K";
            this.L2_messwerte_Left_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Left_3K.TabIndex = 177;
            this.L2_messwerte_Left_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Left_3K.TextChanged += new System.EventHandler(this.L2_messwerte_Left_2K_TextChanged);
            // 
            // L2_messwerte_Left_2K
            // 
            this.L2_messwerte_Left_2K.Location = new System.Drawing.Point(582, 371);
            this.L2_messwerte_Left_2K.Multiline = true;
            this.L2_messwerte_Left_2K.Name = "L2_messwerte_Left_2K";
            this.L2_messwerte_Left_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Left_2K.TabIndex = 176;
            this.L2_messwerte_Left_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Left_2K.TextChanged += new System.EventHandler(this.L2_messwerte_Left_2K_TextChanged);
            // 
            // L2_messwerte_Left_1K
            // 
            this.L2_messwerte_Left_1K.Location = new System.Drawing.Point(550, 371);
            this.L2_messwerte_Left_1K.Multiline = true;
            this.L2_messwerte_Left_1K.Name = "L2_messwerte_Left_1K";
            this.L2_messwerte_Left_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Left_1K.TabIndex = 175;
            this.L2_messwerte_Left_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Left_1K.TextChanged += new System.EventHandler(this.L2_messwerte_Left_1K_TextChanged);
            // 
            // L2_Right_Bezugsgrenzwerte_6K
            // 
            this.L2_Right_Bezugsgrenzwerte_6K.Location = new System.Drawing.Point(221, 393);
            this.L2_Right_Bezugsgrenzwerte_6K.Multiline = true;
            this.L2_Right_Bezugsgrenzwerte_6K.Name = "L2_Right_Bezugsgrenzwerte_6K";
            this.L2_Right_Bezugsgrenzwerte_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_Right_Bezugsgrenzwerte_6K.TabIndex = 174;
            this.L2_Right_Bezugsgrenzwerte_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Right_Bezugsgrenzwerte_6K.TextChanged += new System.EventHandler(this.L2_Right_Bezugsgrenzwerte_6K_TextChanged);
            // 
            // L2_Right_Bezugsgrenzwerte_4K
            // 
            this.L2_Right_Bezugsgrenzwerte_4K.Location = new System.Drawing.Point(189, 393);
            this.L2_Right_Bezugsgrenzwerte_4K.Multiline = true;
            this.L2_Right_Bezugsgrenzwerte_4K.Name = "L2_Right_Bezugsgrenzwerte_4K";
            this.L2_Right_Bezugsgrenzwerte_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_Right_Bezugsgrenzwerte_4K.TabIndex = 173;
            this.L2_Right_Bezugsgrenzwerte_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Right_Bezugsgrenzwerte_4K.TextChanged += new System.EventHandler(this.L2_Right_Bezugsgrenzwerte_4K_TextChanged);
            // 
            // L2_Right_Bezugsgrenzwerte_3K
            // 
            this.L2_Right_Bezugsgrenzwerte_3K.Location = new System.Drawing.Point(157, 393);
            this.L2_Right_Bezugsgrenzwerte_3K.Multiline = true;
            this.L2_Right_Bezugsgrenzwerte_3K.Name = "L2_Right_Bezugsgrenzwerte_3K";
            this.L2_Right_Bezugsgrenzwerte_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_Right_Bezugsgrenzwerte_3K.TabIndex = 172;
            this.L2_Right_Bezugsgrenzwerte_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Right_Bezugsgrenzwerte_3K.TextChanged += new System.EventHandler(this.L2_Right_Bezugsgrenzwerte_3K_TextChanged);
            // 
            // L2_Right_Bezugsgrenzwerte_2K
            // 
            this.L2_Right_Bezugsgrenzwerte_2K.Location = new System.Drawing.Point(125, 393);
            this.L2_Right_Bezugsgrenzwerte_2K.Multiline = true;
            this.L2_Right_Bezugsgrenzwerte_2K.Name = "L2_Right_Bezugsgrenzwerte_2K";
            this.L2_Right_Bezugsgrenzwerte_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_Right_Bezugsgrenzwerte_2K.TabIndex = 171;
            this.L2_Right_Bezugsgrenzwerte_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Right_Bezugsgrenzwerte_2K.TextChanged += new System.EventHandler(this.L2_Right_Bezugsgrenzwerte_2K_TextChanged);
            // 
            // L2_messwerte_Right_6K
            // 
            this.L2_messwerte_Right_6K.AcceptsReturn = true;
            this.L2_messwerte_Right_6K.Location = new System.Drawing.Point(221, 365);
            this.L2_messwerte_Right_6K.Multiline = true;
            this.L2_messwerte_Right_6K.Name = "L2_messwerte_Right_6K";
            this.L2_messwerte_Right_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Right_6K.TabIndex = 169;
            this.L2_messwerte_Right_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Right_6K.TextChanged += new System.EventHandler(this.L2_messwerte_Right_6K_TextChanged);
            // 
            // L2_messwerte_Right_4K
            // 
            this.L2_messwerte_Right_4K.Location = new System.Drawing.Point(189, 365);
            this.L2_messwerte_Right_4K.Multiline = true;
            this.L2_messwerte_Right_4K.Name = "L2_messwerte_Right_4K";
            this.L2_messwerte_Right_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Right_4K.TabIndex = 168;
            this.L2_messwerte_Right_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Right_4K.TextChanged += new System.EventHandler(this.L2_messwerte_Right_2K_TextChanged);
            // 
            // L2_messwerte_Right_3K
            // 
            this.L2_messwerte_Right_3K.Location = new System.Drawing.Point(157, 365);
            this.L2_messwerte_Right_3K.Multiline = true;
            this.L2_messwerte_Right_3K.Name = "L2_messwerte_Right_3K";
            this.L2_messwerte_Right_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Right_3K.TabIndex = 167;
            this.L2_messwerte_Right_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Right_3K.TextChanged += new System.EventHandler(this.L2_messwerte_Right_2K_TextChanged);
            // 
            // L2_messwerte_Right_2K
            // 
            this.L2_messwerte_Right_2K.Location = new System.Drawing.Point(125, 365);
            this.L2_messwerte_Right_2K.Multiline = true;
            this.L2_messwerte_Right_2K.Name = "L2_messwerte_Right_2K";
            this.L2_messwerte_Right_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Right_2K.TabIndex = 166;
            this.L2_messwerte_Right_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Right_2K.TextChanged += new System.EventHandler(this.L2_messwerte_Right_2K_TextChanged);
            // 
            // L2_messwerte_Right_1K
            // 
            this.L2_messwerte_Right_1K.Location = new System.Drawing.Point(93, 365);
            this.L2_messwerte_Right_1K.Multiline = true;
            this.L2_messwerte_Right_1K.Name = "L2_messwerte_Right_1K";
            this.L2_messwerte_Right_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_messwerte_Right_1K.TabIndex = 165;
            this.L2_messwerte_Right_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_messwerte_Right_1K.TextChanged += new System.EventHandler(this.L2_messwerte_Right_1K_TextChanged);
            // 
            // label187
            // 
            this.label187.Location = new System.Drawing.Point(6, 371);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(113, 31);
            this.label187.TabIndex = 164;
            this.label187.Text = "Auswertung";
            // 
            // label188
            // 
            this.label188.Location = new System.Drawing.Point(307, 393);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(207, 16);
            this.label188.TabIndex = 162;
            this.label188.Text = "Bezugsgrenzwerte nach Tab. 1 eintragen";
            // 
            // label189
            // 
            this.label189.Location = new System.Drawing.Point(286, 368);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(267, 19);
            this.label189.TabIndex = 161;
            this.label189.Text = "Messwerte nach Abschnitt 3.4.5 G 20 eintragen!";
            // 
            // panel_Section_J
            // 
            this.panel_Section_J.BackColor = System.Drawing.Color.PaleGreen;
            this.panel_Section_J.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Section_J.Controls.Add(this.J_CheckBox_Besondere);
            this.panel_Section_J.Controls.Add(this.J_text_Folgende_Gehorschutzer);
            this.panel_Section_J.Controls.Add(this.checkBox45);
            this.panel_Section_J.Controls.Add(this.checkBox44);
            this.panel_Section_J.Controls.Add(this.checkBox43);
            this.panel_Section_J.Controls.Add(this.checkBox5);
            this.panel_Section_J.Controls.Add(this.checkBox4);
            this.panel_Section_J.Controls.Add(this.checkBox3);
            this.panel_Section_J.Controls.Add(this.checkBox2);
            this.panel_Section_J.Controls.Add(this.checkBox1);
            this.panel_Section_J.Controls.Add(this.panel3);
            this.panel_Section_J.Controls.Add(this.label231);
            this.panel_Section_J.Controls.Add(this.textBox41);
            this.panel_Section_J.Controls.Add(this.textBox42);
            this.panel_Section_J.Controls.Add(this.label228);
            this.panel_Section_J.Controls.Add(this.label229);
            this.panel_Section_J.Controls.Add(this.label230);
            this.panel_Section_J.Controls.Add(this.label227);
            this.panel_Section_J.Controls.Add(this.panel2);
            this.panel_Section_J.Controls.Add(this.label212);
            this.panel_Section_J.Controls.Add(this.label213);
            this.panel_Section_J.Controls.Add(this.J_Text_Befristet_Value);
            this.panel_Section_J.Controls.Add(this.label214);
            this.panel_Section_J.Controls.Add(this.label215);
            this.panel_Section_J.Controls.Add(this.J_Text_Weitere_Auflagen);
            this.panel_Section_J.Controls.Add(this.label216);
            this.panel_Section_J.Controls.Add(this.label217);
            this.panel_Section_J.Controls.Add(this.label218);
            this.panel_Section_J.Controls.Add(this.J_CheckBox_Erganzung_2);
            this.panel_Section_J.Controls.Add(this.J_CheckBox_Siebtest_2);
            this.panel_Section_J.Controls.Add(this.label219);
            this.panel_Section_J.Controls.Add(this.J_Text_vorfristig);
            this.panel_Section_J.Controls.Add(this.label220);
            this.panel_Section_J.Controls.Add(this.label221);
            this.panel_Section_J.Controls.Add(this.J_CheckBox_Erganzung);
            this.panel_Section_J.Controls.Add(this.J_CheckBox_LarmIII_ja);
            this.panel_Section_J.Controls.Add(this.J_CheckBox_LarmIII_nein);
            this.panel_Section_J.Controls.Add(this.label222);
            this.panel_Section_J.Controls.Add(this.J_Text_in_monaten_value);
            this.panel_Section_J.Controls.Add(this.label223);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_4);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_3);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_2_4);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_2_3);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_2_2);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_2_1);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_2);
            this.panel_Section_J.Controls.Add(this.J_Text_Check_1);
            this.panel_Section_J.Controls.Add(this.label224);
            this.panel_Section_J.Controls.Add(this.label225);
            this.panel_Section_J.Controls.Add(this.J_CheckBox_Siebtest);
            this.panel_Section_J.Controls.Add(this.J_Text_Letzter_Vor_Value);
            this.panel_Section_J.Controls.Add(this.label226);
            this.panel_Section_J.Location = new System.Drawing.Point(2334, 760);
            this.panel_Section_J.Name = "panel_Section_J";
            this.panel_Section_J.Size = new System.Drawing.Size(725, 469);
            this.panel_Section_J.TabIndex = 29;
            // 
            // J_CheckBox_Besondere
            // 
            this.J_CheckBox_Besondere.AutoSize = true;
            this.J_CheckBox_Besondere.Location = new System.Drawing.Point(329, 170);
            this.J_CheckBox_Besondere.Name = "J_CheckBox_Besondere";
            this.J_CheckBox_Besondere.Size = new System.Drawing.Size(37, 17);
            this.J_CheckBox_Besondere.TabIndex = 183;
            this.J_CheckBox_Besondere.Text = "Ja";
            this.J_CheckBox_Besondere.UseVisualStyleBackColor = true;
            this.J_CheckBox_Besondere.CheckedChanged += new System.EventHandler(this.J_CheckBox_Besondere_CheckedChanged);
            // 
            // J_text_Folgende_Gehorschutzer
            // 
            this.J_text_Folgende_Gehorschutzer.Location = new System.Drawing.Point(285, 144);
            this.J_text_Folgende_Gehorschutzer.Multiline = true;
            this.J_text_Folgende_Gehorschutzer.Name = "J_text_Folgende_Gehorschutzer";
            this.J_text_Folgende_Gehorschutzer.Size = new System.Drawing.Size(160, 19);
            this.J_text_Folgende_Gehorschutzer.TabIndex = 182;
            this.J_text_Folgende_Gehorschutzer.TextChanged += new System.EventHandler(this.J_text_Folgende_Gehorschutzer_TextChanged);
            // 
            // checkBox45
            // 
            this.checkBox45.AutoSize = true;
            this.checkBox45.Location = new System.Drawing.Point(12, 284);
            this.checkBox45.Name = "checkBox45";
            this.checkBox45.Size = new System.Drawing.Size(15, 14);
            this.checkBox45.TabIndex = 181;
            this.checkBox45.UseVisualStyleBackColor = true;
            this.checkBox45.CheckedChanged += new System.EventHandler(this.checkBox45_CheckedChanged_1);
            // 
            // checkBox44
            // 
            this.checkBox44.AutoSize = true;
            this.checkBox44.Location = new System.Drawing.Point(12, 261);
            this.checkBox44.Name = "checkBox44";
            this.checkBox44.Size = new System.Drawing.Size(15, 14);
            this.checkBox44.TabIndex = 180;
            this.checkBox44.UseVisualStyleBackColor = true;
            this.checkBox44.CheckedChanged += new System.EventHandler(this.checkBox44_CheckedChanged);
            // 
            // checkBox43
            // 
            this.checkBox43.AutoSize = true;
            this.checkBox43.Location = new System.Drawing.Point(12, 55);
            this.checkBox43.Name = "checkBox43";
            this.checkBox43.Size = new System.Drawing.Size(15, 14);
            this.checkBox43.TabIndex = 179;
            this.checkBox43.UseVisualStyleBackColor = true;
            this.checkBox43.CheckedChanged += new System.EventHandler(this.checkBox43_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(12, 93);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(15, 14);
            this.checkBox5.TabIndex = 178;
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(34, 191);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 177;
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(34, 169);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 176;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(34, 146);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 175;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(34, 123);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 174;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pictureBox4);
            this.panel3.Controls.Add(this.textBox43);
            this.panel3.Location = new System.Drawing.Point(117, 364);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(312, 93);
            this.panel3.TabIndex = 173;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.Image = global::AudioConsole.Properties.Resources.clinic_logo;
            this.pictureBox4.Location = new System.Drawing.Point(1, 1);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(90, 90);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 171;
            this.pictureBox4.TabStop = false;
            // 
            // textBox43
            // 
            this.textBox43.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox43.Location = new System.Drawing.Point(92, 1);
            this.textBox43.Multiline = true;
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(216, 90);
            this.textBox43.TabIndex = 169;
            // 
            // label231
            // 
            this.label231.AutoSize = true;
            this.label231.BackColor = System.Drawing.Color.Transparent;
            this.label231.Location = new System.Drawing.Point(444, 346);
            this.label231.Name = "label231";
            this.label231.Size = new System.Drawing.Size(219, 13);
            this.label231.TabIndex = 172;
            this.label231.Text = "Unterschrift/Stempel des beauftragten Arztes";
            // 
            // textBox41
            // 
            this.textBox41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox41.Location = new System.Drawing.Point(116, 335);
            this.textBox41.Multiline = true;
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new System.Drawing.Size(86, 22);
            this.textBox41.TabIndex = 165;
            this.textBox41.TextChanged += new System.EventHandler(this.textBox41_TextChanged);
            // 
            // textBox42
            // 
            this.textBox42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox42.Location = new System.Drawing.Point(446, 364);
            this.textBox42.Multiline = true;
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(266, 93);
            this.textBox42.TabIndex = 170;
            // 
            // label228
            // 
            this.label228.Location = new System.Drawing.Point(8, 388);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(131, 22);
            this.label228.TabIndex = 168;
            this.label228.Text = "Stelle:";
            // 
            // label229
            // 
            this.label229.Location = new System.Drawing.Point(7, 366);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(131, 22);
            this.label229.TabIndex = 167;
            this.label229.Text = "Untersuchende";
            // 
            // label230
            // 
            this.label230.Location = new System.Drawing.Point(8, 335);
            this.label230.Name = "label230";
            this.label230.Size = new System.Drawing.Size(131, 22);
            this.label230.TabIndex = 166;
            this.label230.Text = "Tag der Hörprüfung";
            // 
            // label227
            // 
            this.label227.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label227.Location = new System.Drawing.Point(-2, 326);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(726, 2);
            this.label227.TabIndex = 164;
            this.label227.Text = "label227";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.J_cb_8);
            this.panel2.Controls.Add(this.J_cb_7);
            this.panel2.Controls.Add(this.J_cb_6);
            this.panel2.Controls.Add(this.J_cb_5);
            this.panel2.Controls.Add(this.J_cb_4);
            this.panel2.Controls.Add(this.J_cb_3);
            this.panel2.Controls.Add(this.J_cb_2);
            this.panel2.Controls.Add(this.J_cb_1);
            this.panel2.Controls.Add(this.label201);
            this.panel2.Controls.Add(this.label202);
            this.panel2.Controls.Add(this.label203);
            this.panel2.Controls.Add(this.label204);
            this.panel2.Controls.Add(this.label205);
            this.panel2.Controls.Add(this.label206);
            this.panel2.Controls.Add(this.label207);
            this.panel2.Controls.Add(this.label208);
            this.panel2.Controls.Add(this.label209);
            this.panel2.Controls.Add(this.label210);
            this.panel2.Controls.Add(this.J_Text_Aussenohrenerkrankung);
            this.panel2.Controls.Add(this.J_Text_nach_OP);
            this.panel2.Controls.Add(this.J_Text_Schadeltrauma);
            this.panel2.Controls.Add(this.J_Text_Horsturz);
            this.panel2.Controls.Add(this.J_Text_Meniere);
            this.panel2.Controls.Add(this.J_Text_SP_Auffallig);
            this.panel2.Controls.Add(this.J_Text_Horvrlust_zu_hoch);
            this.panel2.Controls.Add(this.J_Text_Deutliche_Verschlacherung);
            this.panel2.Controls.Add(this.label211);
            this.panel2.Location = new System.Drawing.Point(530, 93);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(215, 235);
            this.panel2.TabIndex = 143;
            // 
            // J_cb_8
            // 
            this.J_cb_8.AutoSize = true;
            this.J_cb_8.Location = new System.Drawing.Point(9, 197);
            this.J_cb_8.Name = "J_cb_8";
            this.J_cb_8.Size = new System.Drawing.Size(15, 14);
            this.J_cb_8.TabIndex = 185;
            this.J_cb_8.UseVisualStyleBackColor = true;
            this.J_cb_8.CheckedChanged += new System.EventHandler(this.J_cb_8_CheckedChanged);
            // 
            // J_cb_7
            // 
            this.J_cb_7.AutoSize = true;
            this.J_cb_7.Location = new System.Drawing.Point(9, 172);
            this.J_cb_7.Name = "J_cb_7";
            this.J_cb_7.Size = new System.Drawing.Size(15, 14);
            this.J_cb_7.TabIndex = 184;
            this.J_cb_7.UseVisualStyleBackColor = true;
            this.J_cb_7.CheckedChanged += new System.EventHandler(this.J_cb_7_CheckedChanged);
            // 
            // J_cb_6
            // 
            this.J_cb_6.AutoSize = true;
            this.J_cb_6.Location = new System.Drawing.Point(9, 148);
            this.J_cb_6.Name = "J_cb_6";
            this.J_cb_6.Size = new System.Drawing.Size(15, 14);
            this.J_cb_6.TabIndex = 183;
            this.J_cb_6.UseVisualStyleBackColor = true;
            this.J_cb_6.CheckedChanged += new System.EventHandler(this.J_cb_6_CheckedChanged);
            // 
            // J_cb_5
            // 
            this.J_cb_5.AutoSize = true;
            this.J_cb_5.Location = new System.Drawing.Point(9, 124);
            this.J_cb_5.Name = "J_cb_5";
            this.J_cb_5.Size = new System.Drawing.Size(15, 14);
            this.J_cb_5.TabIndex = 182;
            this.J_cb_5.UseVisualStyleBackColor = true;
            this.J_cb_5.CheckedChanged += new System.EventHandler(this.J_cb_5_CheckedChanged);
            // 
            // J_cb_4
            // 
            this.J_cb_4.AutoSize = true;
            this.J_cb_4.Location = new System.Drawing.Point(9, 99);
            this.J_cb_4.Name = "J_cb_4";
            this.J_cb_4.Size = new System.Drawing.Size(15, 14);
            this.J_cb_4.TabIndex = 181;
            this.J_cb_4.UseVisualStyleBackColor = true;
            this.J_cb_4.CheckedChanged += new System.EventHandler(this.J_cb_4_CheckedChanged);
            // 
            // J_cb_3
            // 
            this.J_cb_3.AutoSize = true;
            this.J_cb_3.Location = new System.Drawing.Point(9, 75);
            this.J_cb_3.Name = "J_cb_3";
            this.J_cb_3.Size = new System.Drawing.Size(15, 14);
            this.J_cb_3.TabIndex = 180;
            this.J_cb_3.UseVisualStyleBackColor = true;
            this.J_cb_3.CheckedChanged += new System.EventHandler(this.J_cb_3_CheckedChanged);
            // 
            // J_cb_2
            // 
            this.J_cb_2.AutoSize = true;
            this.J_cb_2.Location = new System.Drawing.Point(9, 50);
            this.J_cb_2.Name = "J_cb_2";
            this.J_cb_2.Size = new System.Drawing.Size(15, 14);
            this.J_cb_2.TabIndex = 179;
            this.J_cb_2.UseVisualStyleBackColor = true;
            this.J_cb_2.CheckedChanged += new System.EventHandler(this.J_cb_2_CheckedChanged);
            // 
            // J_cb_1
            // 
            this.J_cb_1.AutoSize = true;
            this.J_cb_1.Location = new System.Drawing.Point(9, 25);
            this.J_cb_1.Name = "J_cb_1";
            this.J_cb_1.Size = new System.Drawing.Size(15, 14);
            this.J_cb_1.TabIndex = 178;
            this.J_cb_1.UseVisualStyleBackColor = true;
            this.J_cb_1.CheckedChanged += new System.EventHandler(this.J_cb_1_CheckedChanged);
            // 
            // label201
            // 
            this.label201.Location = new System.Drawing.Point(57, 205);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(74, 19);
            this.label201.TabIndex = 177;
            this.label201.Text = "z. B. Ekzem,";
            // 
            // label202
            // 
            this.label202.Location = new System.Drawing.Point(54, 171);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(136, 19);
            this.label202.TabIndex = 176;
            this.label202.Text = "Zustand nach Operation";
            // 
            // label203
            // 
            this.label203.Location = new System.Drawing.Point(54, 147);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(74, 19);
            this.label203.TabIndex = 175;
            this.label203.Text = "Schädeltrauma";
            // 
            // label204
            // 
            this.label204.Location = new System.Drawing.Point(56, 193);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(136, 19);
            this.label204.TabIndex = 174;
            this.label204.Text = "Außenohrenerkrankung";
            // 
            // label205
            // 
            this.label205.Location = new System.Drawing.Point(54, 123);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(74, 19);
            this.label205.TabIndex = 173;
            this.label205.Text = "Hörsturz";
            // 
            // label206
            // 
            this.label206.Location = new System.Drawing.Point(56, 98);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(74, 19);
            this.label206.TabIndex = 172;
            this.label206.Text = "Menière";
            // 
            // label207
            // 
            this.label207.Location = new System.Drawing.Point(54, 73);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(160, 19);
            this.label207.TabIndex = 171;
            this.label207.Text = "Sprachaudiogramm auffällig";
            // 
            // label208
            // 
            this.label208.Location = new System.Drawing.Point(55, 49);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(112, 19);
            this.label208.TabIndex = 170;
            this.label208.Text = "Hörverlust zu hoch";
            // 
            // label209
            // 
            this.label209.Location = new System.Drawing.Point(54, 32);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(113, 19);
            this.label209.TabIndex = 169;
            this.label209.Text = "Hörverschlechterung";
            // 
            // label210
            // 
            this.label210.Location = new System.Drawing.Point(54, 18);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(74, 19);
            this.label210.TabIndex = 168;
            this.label210.Text = "Deutliche";
            // 
            // J_Text_Aussenohrenerkrankung
            // 
            this.J_Text_Aussenohrenerkrankung.BackColor = System.Drawing.Color.White;
            this.J_Text_Aussenohrenerkrankung.Location = new System.Drawing.Point(27, 196);
            this.J_Text_Aussenohrenerkrankung.Name = "J_Text_Aussenohrenerkrankung";
            this.J_Text_Aussenohrenerkrankung.Size = new System.Drawing.Size(18, 16);
            this.J_Text_Aussenohrenerkrankung.TabIndex = 167;
            this.J_Text_Aussenohrenerkrankung.Text = "8.";
            this.J_Text_Aussenohrenerkrankung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_nach_OP
            // 
            this.J_Text_nach_OP.BackColor = System.Drawing.Color.White;
            this.J_Text_nach_OP.Location = new System.Drawing.Point(27, 171);
            this.J_Text_nach_OP.Name = "J_Text_nach_OP";
            this.J_Text_nach_OP.Size = new System.Drawing.Size(18, 16);
            this.J_Text_nach_OP.TabIndex = 166;
            this.J_Text_nach_OP.Text = "7.";
            this.J_Text_nach_OP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Schadeltrauma
            // 
            this.J_Text_Schadeltrauma.BackColor = System.Drawing.Color.White;
            this.J_Text_Schadeltrauma.Location = new System.Drawing.Point(27, 147);
            this.J_Text_Schadeltrauma.Name = "J_Text_Schadeltrauma";
            this.J_Text_Schadeltrauma.Size = new System.Drawing.Size(18, 16);
            this.J_Text_Schadeltrauma.TabIndex = 165;
            this.J_Text_Schadeltrauma.Text = "6.";
            this.J_Text_Schadeltrauma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Horsturz
            // 
            this.J_Text_Horsturz.BackColor = System.Drawing.Color.White;
            this.J_Text_Horsturz.Location = new System.Drawing.Point(27, 123);
            this.J_Text_Horsturz.Name = "J_Text_Horsturz";
            this.J_Text_Horsturz.Size = new System.Drawing.Size(18, 16);
            this.J_Text_Horsturz.TabIndex = 164;
            this.J_Text_Horsturz.Text = "5.";
            this.J_Text_Horsturz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Meniere
            // 
            this.J_Text_Meniere.BackColor = System.Drawing.Color.White;
            this.J_Text_Meniere.Location = new System.Drawing.Point(27, 98);
            this.J_Text_Meniere.Name = "J_Text_Meniere";
            this.J_Text_Meniere.Size = new System.Drawing.Size(18, 16);
            this.J_Text_Meniere.TabIndex = 163;
            this.J_Text_Meniere.Text = "4.";
            this.J_Text_Meniere.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_SP_Auffallig
            // 
            this.J_Text_SP_Auffallig.BackColor = System.Drawing.Color.White;
            this.J_Text_SP_Auffallig.Location = new System.Drawing.Point(27, 73);
            this.J_Text_SP_Auffallig.Name = "J_Text_SP_Auffallig";
            this.J_Text_SP_Auffallig.Size = new System.Drawing.Size(18, 16);
            this.J_Text_SP_Auffallig.TabIndex = 162;
            this.J_Text_SP_Auffallig.Text = "3.";
            this.J_Text_SP_Auffallig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Horvrlust_zu_hoch
            // 
            this.J_Text_Horvrlust_zu_hoch.BackColor = System.Drawing.Color.White;
            this.J_Text_Horvrlust_zu_hoch.Location = new System.Drawing.Point(27, 48);
            this.J_Text_Horvrlust_zu_hoch.Name = "J_Text_Horvrlust_zu_hoch";
            this.J_Text_Horvrlust_zu_hoch.Size = new System.Drawing.Size(18, 16);
            this.J_Text_Horvrlust_zu_hoch.TabIndex = 161;
            this.J_Text_Horvrlust_zu_hoch.Text = "2.";
            this.J_Text_Horvrlust_zu_hoch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Deutliche_Verschlacherung
            // 
            this.J_Text_Deutliche_Verschlacherung.BackColor = System.Drawing.Color.White;
            this.J_Text_Deutliche_Verschlacherung.Location = new System.Drawing.Point(27, 23);
            this.J_Text_Deutliche_Verschlacherung.Name = "J_Text_Deutliche_Verschlacherung";
            this.J_Text_Deutliche_Verschlacherung.Size = new System.Drawing.Size(18, 16);
            this.J_Text_Deutliche_Verschlacherung.TabIndex = 160;
            this.J_Text_Deutliche_Verschlacherung.Text = "1.";
            this.J_Text_Deutliche_Verschlacherung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label211
            // 
            this.label211.Location = new System.Drawing.Point(4, 4);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(74, 19);
            this.label211.TabIndex = 113;
            this.label211.Text = "Gründe:";
            // 
            // label212
            // 
            this.label212.AutoSize = true;
            this.label212.Location = new System.Drawing.Point(451, 135);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(72, 13);
            this.label212.TabIndex = 142;
            this.label212.Text = "untersuchung";
            // 
            // label213
            // 
            this.label213.Location = new System.Drawing.Point(327, 283);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(78, 22);
            this.label213.TabIndex = 130;
            this.label213.Text = "Monate";
            // 
            // J_Text_Befristet_Value
            // 
            this.J_Text_Befristet_Value.Location = new System.Drawing.Point(263, 278);
            this.J_Text_Befristet_Value.Multiline = true;
            this.J_Text_Befristet_Value.Name = "J_Text_Befristet_Value";
            this.J_Text_Befristet_Value.Size = new System.Drawing.Size(58, 22);
            this.J_Text_Befristet_Value.TabIndex = 129;
            this.J_Text_Befristet_Value.TextChanged += new System.EventHandler(this.J_Text_Befristet_Value_TextChanged);
            // 
            // label214
            // 
            this.label214.Location = new System.Drawing.Point(61, 283);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(215, 19);
            this.label214.TabIndex = 128;
            this.label214.Text = "Befristete gesundheitliche Bedenken für";
            // 
            // label215
            // 
            this.label215.Location = new System.Drawing.Point(61, 260);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(178, 19);
            this.label215.TabIndex = 127;
            this.label215.Text = "Dauernde gesundheitliche Bedenken";
            // 
            // J_Text_Weitere_Auflagen
            // 
            this.J_Text_Weitere_Auflagen.Location = new System.Drawing.Point(60, 209);
            this.J_Text_Weitere_Auflagen.Multiline = true;
            this.J_Text_Weitere_Auflagen.Name = "J_Text_Weitere_Auflagen";
            this.J_Text_Weitere_Auflagen.Size = new System.Drawing.Size(422, 38);
            this.J_Text_Weitere_Auflagen.TabIndex = 126;
            this.J_Text_Weitere_Auflagen.TextChanged += new System.EventHandler(this.J_Text_Weitere_Auflagen_TextChanged);
            // 
            // label216
            // 
            this.label216.Location = new System.Drawing.Point(80, 191);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(290, 19);
            this.label216.TabIndex = 125;
            this.label216.Text = "Weitere Auflagen:";
            // 
            // label217
            // 
            this.label217.Location = new System.Drawing.Point(80, 169);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(356, 19);
            this.label217.TabIndex = 124;
            this.label217.Text = "Besondere Kontrolle der Gehörschützer-Benutzung";
            // 
            // label218
            // 
            this.label218.Location = new System.Drawing.Point(80, 145);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(261, 19);
            this.label218.TabIndex = 123;
            this.label218.Text = "Folgende Gehörschützer benutzen (b.w.)";
            // 
            // J_CheckBox_Erganzung_2
            // 
            this.J_CheckBox_Erganzung_2.AutoSize = true;
            this.J_CheckBox_Erganzung_2.Location = new System.Drawing.Point(434, 121);
            this.J_CheckBox_Erganzung_2.Name = "J_CheckBox_Erganzung_2";
            this.J_CheckBox_Erganzung_2.Size = new System.Drawing.Size(85, 17);
            this.J_CheckBox_Erganzung_2.TabIndex = 112;
            this.J_CheckBox_Erganzung_2.Text = "Ergänzungs-";
            this.J_CheckBox_Erganzung_2.UseVisualStyleBackColor = true;
            this.J_CheckBox_Erganzung_2.CheckedChanged += new System.EventHandler(this.J_CheckBox_Erganzung_2_CheckedChanged);
            // 
            // J_CheckBox_Siebtest_2
            // 
            this.J_CheckBox_Siebtest_2.AutoSize = true;
            this.J_CheckBox_Siebtest_2.Location = new System.Drawing.Point(365, 123);
            this.J_CheckBox_Siebtest_2.Name = "J_CheckBox_Siebtest_2";
            this.J_CheckBox_Siebtest_2.Size = new System.Drawing.Size(64, 17);
            this.J_CheckBox_Siebtest_2.TabIndex = 111;
            this.J_CheckBox_Siebtest_2.Text = "Siebtest";
            this.J_CheckBox_Siebtest_2.UseVisualStyleBackColor = true;
            this.J_CheckBox_Siebtest_2.CheckedChanged += new System.EventHandler(this.J_CheckBox_Siebtest_2_CheckedChanged);
            // 
            // label219
            // 
            this.label219.Location = new System.Drawing.Point(295, 123);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(76, 19);
            this.label219.TabIndex = 110;
            this.label219.Text = "Monaten als";
            // 
            // J_Text_vorfristig
            // 
            this.J_Text_vorfristig.Location = new System.Drawing.Point(252, 120);
            this.J_Text_vorfristig.Multiline = true;
            this.J_Text_vorfristig.Name = "J_Text_vorfristig";
            this.J_Text_vorfristig.Size = new System.Drawing.Size(38, 19);
            this.J_Text_vorfristig.TabIndex = 109;
            this.J_Text_vorfristig.TextChanged += new System.EventHandler(this.J_Text_vorfristig_TextChanged);
            // 
            // label220
            // 
            this.label220.Location = new System.Drawing.Point(80, 123);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(178, 19);
            this.label220.TabIndex = 108;
            this.label220.Text = "Nächste Untersuchung vorfristig in";
            // 
            // label221
            // 
            this.label221.Location = new System.Drawing.Point(56, 93);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(351, 19);
            this.label221.TabIndex = 107;
            this.label221.Text = "Keine gesundheitlichen Bedenken unter bestimmten Voraussetzungen:";
            // 
            // J_CheckBox_Erganzung
            // 
            this.J_CheckBox_Erganzung.AutoSize = true;
            this.J_CheckBox_Erganzung.Location = new System.Drawing.Point(470, 57);
            this.J_CheckBox_Erganzung.Name = "J_CheckBox_Erganzung";
            this.J_CheckBox_Erganzung.Size = new System.Drawing.Size(147, 17);
            this.J_CheckBox_Erganzung.TabIndex = 98;
            this.J_CheckBox_Erganzung.Text = "Ergänzungsuntersuchung";
            this.J_CheckBox_Erganzung.UseVisualStyleBackColor = true;
            this.J_CheckBox_Erganzung.CheckedChanged += new System.EventHandler(this.J_CheckBox_Erganzung_CheckedChanged);
            // 
            // J_CheckBox_LarmIII_ja
            // 
            this.J_CheckBox_LarmIII_ja.AutoSize = true;
            this.J_CheckBox_LarmIII_ja.Location = new System.Drawing.Point(470, 32);
            this.J_CheckBox_LarmIII_ja.Name = "J_CheckBox_LarmIII_ja";
            this.J_CheckBox_LarmIII_ja.Size = new System.Drawing.Size(187, 17);
            this.J_CheckBox_LarmIII_ja.TabIndex = 97;
            this.J_CheckBox_LarmIII_ja.Text = "Ja, Befund liegt vor (siehe Anlage)";
            this.J_CheckBox_LarmIII_ja.UseVisualStyleBackColor = true;
            this.J_CheckBox_LarmIII_ja.CheckedChanged += new System.EventHandler(this.J_CheckBox_LarmIII_ja_CheckedChanged);
            // 
            // J_CheckBox_LarmIII_nein
            // 
            this.J_CheckBox_LarmIII_nein.AutoSize = true;
            this.J_CheckBox_LarmIII_nein.Location = new System.Drawing.Point(365, 33);
            this.J_CheckBox_LarmIII_nein.Name = "J_CheckBox_LarmIII_nein";
            this.J_CheckBox_LarmIII_nein.Size = new System.Drawing.Size(48, 17);
            this.J_CheckBox_LarmIII_nein.TabIndex = 96;
            this.J_CheckBox_LarmIII_nein.Text = "Nein";
            this.J_CheckBox_LarmIII_nein.UseVisualStyleBackColor = true;
            this.J_CheckBox_LarmIII_nein.CheckedChanged += new System.EventHandler(this.J_CheckBox_LarmIII_nein_CheckedChanged);
            // 
            // label222
            // 
            this.label222.Location = new System.Drawing.Point(242, 74);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(76, 19);
            this.label222.TabIndex = 95;
            this.label222.Text = "Monaten als";
            // 
            // J_Text_in_monaten_value
            // 
            this.J_Text_in_monaten_value.Location = new System.Drawing.Point(210, 73);
            this.J_Text_in_monaten_value.Multiline = true;
            this.J_Text_in_monaten_value.Name = "J_Text_in_monaten_value";
            this.J_Text_in_monaten_value.Size = new System.Drawing.Size(28, 18);
            this.J_Text_in_monaten_value.TabIndex = 94;
            this.J_Text_in_monaten_value.TextChanged += new System.EventHandler(this.J_Text_in_monaten_value_TextChanged);
            // 
            // label223
            // 
            this.label223.Location = new System.Drawing.Point(57, 55);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(307, 19);
            this.label223.TabIndex = 93;
            this.label223.Text = "Keine gesundheitlichen Bedenken, nächste Untersuchung in";
            // 
            // J_Text_Check_4
            // 
            this.J_Text_Check_4.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_4.Location = new System.Drawing.Point(32, 281);
            this.J_Text_Check_4.Name = "J_Text_Check_4";
            this.J_Text_Check_4.Size = new System.Drawing.Size(22, 19);
            this.J_Text_Check_4.TabIndex = 92;
            this.J_Text_Check_4.Text = "4.";
            this.J_Text_Check_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Check_3
            // 
            this.J_Text_Check_3.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_3.Location = new System.Drawing.Point(32, 258);
            this.J_Text_Check_3.Name = "J_Text_Check_3";
            this.J_Text_Check_3.Size = new System.Drawing.Size(22, 19);
            this.J_Text_Check_3.TabIndex = 91;
            this.J_Text_Check_3.Text = "3.";
            this.J_Text_Check_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Check_2_4
            // 
            this.J_Text_Check_2_4.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_2_4.Location = new System.Drawing.Point(50, 190);
            this.J_Text_Check_2_4.Name = "J_Text_Check_2_4";
            this.J_Text_Check_2_4.Size = new System.Drawing.Size(24, 16);
            this.J_Text_Check_2_4.TabIndex = 90;
            this.J_Text_Check_2_4.Text = "2.4";
            this.J_Text_Check_2_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Check_2_3
            // 
            this.J_Text_Check_2_3.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_2_3.Location = new System.Drawing.Point(50, 167);
            this.J_Text_Check_2_3.Name = "J_Text_Check_2_3";
            this.J_Text_Check_2_3.Size = new System.Drawing.Size(24, 18);
            this.J_Text_Check_2_3.TabIndex = 89;
            this.J_Text_Check_2_3.Text = "2.3";
            this.J_Text_Check_2_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Check_2_2
            // 
            this.J_Text_Check_2_2.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_2_2.Location = new System.Drawing.Point(50, 144);
            this.J_Text_Check_2_2.Name = "J_Text_Check_2_2";
            this.J_Text_Check_2_2.Size = new System.Drawing.Size(24, 17);
            this.J_Text_Check_2_2.TabIndex = 88;
            this.J_Text_Check_2_2.Text = "2.2";
            this.J_Text_Check_2_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Check_2_1
            // 
            this.J_Text_Check_2_1.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_2_1.Location = new System.Drawing.Point(50, 121);
            this.J_Text_Check_2_1.Name = "J_Text_Check_2_1";
            this.J_Text_Check_2_1.Size = new System.Drawing.Size(24, 17);
            this.J_Text_Check_2_1.TabIndex = 87;
            this.J_Text_Check_2_1.Text = "2.1";
            this.J_Text_Check_2_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Check_2
            // 
            this.J_Text_Check_2.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_2.Location = new System.Drawing.Point(30, 90);
            this.J_Text_Check_2.Name = "J_Text_Check_2";
            this.J_Text_Check_2.Size = new System.Drawing.Size(22, 19);
            this.J_Text_Check_2.TabIndex = 86;
            this.J_Text_Check_2.Text = "2.";
            this.J_Text_Check_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // J_Text_Check_1
            // 
            this.J_Text_Check_1.BackColor = System.Drawing.Color.White;
            this.J_Text_Check_1.Location = new System.Drawing.Point(30, 52);
            this.J_Text_Check_1.Name = "J_Text_Check_1";
            this.J_Text_Check_1.Size = new System.Drawing.Size(22, 18);
            this.J_Text_Check_1.TabIndex = 85;
            this.J_Text_Check_1.Text = "1.";
            this.J_Text_Check_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label224
            // 
            this.label224.Location = new System.Drawing.Point(12, 33);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(198, 19);
            this.label224.TabIndex = 84;
            this.label224.Text = "Untersuchung nach Lärm III erforderlich:";
            // 
            // label225
            // 
            this.label225.Location = new System.Drawing.Point(234, 9);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(125, 19);
            this.label225.TabIndex = 83;
            this.label225.Text = "Letzter Vorbefund vom:";
            // 
            // J_CheckBox_Siebtest
            // 
            this.J_CheckBox_Siebtest.AutoSize = true;
            this.J_CheckBox_Siebtest.Location = new System.Drawing.Point(365, 57);
            this.J_CheckBox_Siebtest.Name = "J_CheckBox_Siebtest";
            this.J_CheckBox_Siebtest.Size = new System.Drawing.Size(64, 17);
            this.J_CheckBox_Siebtest.TabIndex = 82;
            this.J_CheckBox_Siebtest.Text = "Siebtest";
            this.J_CheckBox_Siebtest.UseVisualStyleBackColor = true;
            this.J_CheckBox_Siebtest.CheckedChanged += new System.EventHandler(this.J_CheckBox_Siebtest_CheckedChanged);
            // 
            // J_Text_Letzter_Vor_Value
            // 
            this.J_Text_Letzter_Vor_Value.Location = new System.Drawing.Point(365, 6);
            this.J_Text_Letzter_Vor_Value.Multiline = true;
            this.J_Text_Letzter_Vor_Value.Name = "J_Text_Letzter_Vor_Value";
            this.J_Text_Letzter_Vor_Value.Size = new System.Drawing.Size(111, 22);
            this.J_Text_Letzter_Vor_Value.TabIndex = 81;
            this.J_Text_Letzter_Vor_Value.TextChanged += new System.EventHandler(this.J_Text_Letzter_Vor_Value_TextChanged);
            // 
            // label226
            // 
            this.label226.Location = new System.Drawing.Point(12, 9);
            this.label226.Name = "label226";
            this.label226.Size = new System.Drawing.Size(74, 19);
            this.label226.TabIndex = 80;
            this.label226.Text = "Beurteilung:";
            // 
            // btnSaveLarm
            // 
            this.btnSaveLarm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveLarm.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveLarm.Image")));
            this.btnSaveLarm.Location = new System.Drawing.Point(558, 8);
            this.btnSaveLarm.Name = "btnSaveLarm";
            this.btnSaveLarm.Size = new System.Drawing.Size(40, 46);
            this.btnSaveLarm.TabIndex = 32;
            this.btnSaveLarm.UseVisualStyleBackColor = true;
            this.btnSaveLarm.Visible = false;
            this.btnSaveLarm.Click += new System.EventHandler(this.btnSaveLarm_Click);
            // 
            // button_Print_Larm
            // 
            this.button_Print_Larm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Print_Larm.Image = global::AudioConsole.Properties.Resources.Icon_printer2;
            this.button_Print_Larm.Location = new System.Drawing.Point(597, 8);
            this.button_Print_Larm.Name = "button_Print_Larm";
            this.button_Print_Larm.Size = new System.Drawing.Size(40, 46);
            this.button_Print_Larm.TabIndex = 31;
            this.button_Print_Larm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Print_Larm.UseVisualStyleBackColor = true;
            this.button_Print_Larm.Click += new System.EventHandler(this.button_Print_Larm_Click);
            // 
            // button_Preveiw_Larm
            // 
            this.button_Preveiw_Larm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Preveiw_Larm.Image = global::AudioConsole.Properties.Resources.Icon_Preview3;
            this.button_Preveiw_Larm.Location = new System.Drawing.Point(636, 8);
            this.button_Preveiw_Larm.Name = "button_Preveiw_Larm";
            this.button_Preveiw_Larm.Size = new System.Drawing.Size(40, 46);
            this.button_Preveiw_Larm.TabIndex = 30;
            this.button_Preveiw_Larm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Preveiw_Larm.UseVisualStyleBackColor = true;
            this.button_Preveiw_Larm.Click += new System.EventHandler(this.button_Preveiw_Larm_Click);
            // 
            // button_Export_Larm_PDF
            // 
            this.button_Export_Larm_PDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Export_Larm_PDF.Location = new System.Drawing.Point(675, 8);
            this.button_Export_Larm_PDF.Name = "button_Export_Larm_PDF";
            this.button_Export_Larm_PDF.Size = new System.Drawing.Size(102, 46);
            this.button_Export_Larm_PDF.TabIndex = 17;
            this.button_Export_Larm_PDF.Text = "PDF Export für GDT";
            this.button_Export_Larm_PDF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Export_Larm_PDF.UseVisualStyleBackColor = true;
            this.button_Export_Larm_PDF.Click += new System.EventHandler(this.button_Export_Larm_PDF_Click);
            // 
            // button_Larm2
            // 
            this.button_Larm2.BackColor = System.Drawing.Color.Silver;
            this.button_Larm2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_Larm2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.button_Larm2.BtnText = "Lärm II";
            this.button_Larm2.ButtonBackColor = System.Drawing.Color.Silver;
            this.button_Larm2.Location = new System.Drawing.Point(19, 31);
            this.button_Larm2.Margin = new System.Windows.Forms.Padding(4);
            this.button_Larm2.Name = "button_Larm2";
            this.button_Larm2.Size = new System.Drawing.Size(70, 23);
            this.button_Larm2.TabIndex = 28;
            this.button_Larm2.OnClick += new System.EventHandler(this.button_Larm2_Click);
            // 
            // button_Larm1
            // 
            this.button_Larm1.BackColor = System.Drawing.Color.Silver;
            this.button_Larm1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_Larm1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.button_Larm1.BtnText = "Lärm I";
            this.button_Larm1.ButtonBackColor = System.Drawing.Color.Silver;
            this.button_Larm1.Location = new System.Drawing.Point(19, 5);
            this.button_Larm1.Margin = new System.Windows.Forms.Padding(4);
            this.button_Larm1.Name = "button_Larm1";
            this.button_Larm1.Size = new System.Drawing.Size(70, 25);
            this.button_Larm1.TabIndex = 27;
            this.button_Larm1.OnClick += new System.EventHandler(this.button_Larm1_Click);
            // 
            // Larm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnSaveLarm);
            this.Controls.Add(this.button_Print_Larm);
            this.Controls.Add(this.button_Preveiw_Larm);
            this.Controls.Add(this.panel_Section_J);
            this.Controls.Add(this.button_Larm2);
            this.Controls.Add(this.button_Larm1);
            this.Controls.Add(this.button_Export_Larm_PDF);
            this.Controls.Add(this.panel_Section_I);
            this.Controls.Add(this.panel_Section_G);
            this.Controls.Add(this.panel_Section_D);
            this.Controls.Add(this.panel_ButtonSpace);
            this.Controls.Add(this.panel_Section_K2);
            this.Controls.Add(this.panel_Section_K);
            this.Controls.Add(this.panel_Section_H1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel_Section_H);
            this.Controls.Add(this.panel_Section_F);
            this.Controls.Add(this.panel_Section_E);
            this.Controls.Add(this.panel_Section_C);
            this.Controls.Add(this.panel_Section_A);
            this.Controls.Add(this.panel_main);
            this.DoubleBuffered = true;
            this.Name = "Larm1";
            this.Size = new System.Drawing.Size(3192, 1227);
            this.Load += new System.EventHandler(this.Larm1_Load);
            this.Resize += new System.EventHandler(this.Larm1_Resize);
            this.panel_Section_A.ResumeLayout(false);
            this.panel_Section_A.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel_Section_C.ResumeLayout(false);
            this.panel_Section_C.PerformLayout();
            this.panel_Section_E.ResumeLayout(false);
            this.panel_Section_E.PerformLayout();
            this.panel_Section_F.ResumeLayout(false);
            this.panel_Section_F.PerformLayout();
            this.panel_Section_H.ResumeLayout(false);
            this.panel_Section_H.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.L1_pictureBox_Left_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L1_pictureBox_Right_A)).EndInit();
            this.panel_Section_H1.ResumeLayout(false);
            this.panel_Section_H1.PerformLayout();
            this.panel_Section_K.ResumeLayout(false);
            this.panel_Section_K.PerformLayout();
            this.panel_Section_K2.ResumeLayout(false);
            this.panel_Section_K2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel_Section_D.ResumeLayout(false);
            this.panel_Section_D.PerformLayout();
            this.panel_Section_G.ResumeLayout(false);
            this.panel_Section_G.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_Section_I.ResumeLayout(false);
            this.panel_Section_I.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.L2_pictureBox_Left_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L2_pictureBox_Right_A)).EndInit();
            this.panel_Section_J.ResumeLayout(false);
            this.panel_Section_J.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
