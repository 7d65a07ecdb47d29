#pragma warning disable 108, 114, 472, 626
namespace AudioConsole.Presentation.UserControls
{
    public partial class Larm1 : System.Windows.Forms.UserControl
    {
        void InitializeComponentPart4()
        {
            this.D_CheckBox_Ja_6.UseVisualStyleBackColor = true;
            this.D_CheckBox_Ja_6.CheckedChanged += new System.EventHandler(this.D_CheckBox_Ja_6_CheckedChanged);
            // 
            // D_CheckBox_Nein_6
            // 
            this.D_CheckBox_Nein_6.AutoSize = true;
            this.D_CheckBox_Nein_6.Location = new System.Drawing.Point(226, 273);
            this.D_CheckBox_Nein_6.Name = "D_CheckBox_Nein_6";
            this.D_CheckBox_Nein_6.Size = new System.Drawing.Size(48, 17);
            this.D_CheckBox_Nein_6.TabIndex = 101;
            this.D_CheckBox_Nein_6.Text = "Nein";
            this.D_CheckBox_Nein_6.UseVisualStyleBackColor = true;
            this.D_CheckBox_Nein_6.CheckedChanged += new System.EventHandler(this.D_CheckBox_Nein_6_CheckedChanged);
            // 
            // D_CheckBox_Ja_5
            // 
            this.D_CheckBox_Ja_5.AutoSize = true;
            this.D_CheckBox_Ja_5.Location = new System.Drawing.Point(341, 231);
            this.D_CheckBox_Ja_5.Name = "D_CheckBox_Ja_5";
            this.D_CheckBox_Ja_5.Size = new System.Drawing.Size(40, 17);
            this.D_CheckBox_Ja_5.TabIndex = 100;
            this.D_CheckBox_Ja_5.Text = "Ja,";
            this.D_CheckBox_Ja_5.UseVisualStyleBackColor = true;
            this.D_CheckBox_Ja_5.CheckedChanged += new System.EventHandler(this.D_CheckBox_Ja_5_CheckedChanged);
            // 
            // D_CheckBox_Nein_5
            // 
            this.D_CheckBox_Nein_5.AutoSize = true;
            this.D_CheckBox_Nein_5.Location = new System.Drawing.Point(226, 234);
            this.D_CheckBox_Nein_5.Name = "D_CheckBox_Nein_5";
            this.D_CheckBox_Nein_5.Size = new System.Drawing.Size(48, 17);
            this.D_CheckBox_Nein_5.TabIndex = 99;
            this.D_CheckBox_Nein_5.Text = "Nein";
            this.D_CheckBox_Nein_5.UseVisualStyleBackColor = true;
            this.D_CheckBox_Nein_5.CheckedChanged += new System.EventHandler(this.D_CheckBox_Nein_5_CheckedChanged);
            // 
            // D_CheckBox_Ja_4
            // 
            this.D_CheckBox_Ja_4.AutoSize = true;
            this.D_CheckBox_Ja_4.Location = new System.Drawing.Point(342, 193);
            this.D_CheckBox_Ja_4.Name = "D_CheckBox_Ja_4";
            this.D_CheckBox_Ja_4.Size = new System.Drawing.Size(40, 17);
            this.D_CheckBox_Ja_4.TabIndex = 98;
            this.D_CheckBox_Ja_4.Text = "Ja,";
            this.D_CheckBox_Ja_4.UseVisualStyleBackColor = true;
            this.D_CheckBox_Ja_4.CheckedChanged += new System.EventHandler(this.D_CheckBox_Ja_4_CheckedChanged);
            // 
            // D_CheckBox_Nein_4
            // 
            this.D_CheckBox_Nein_4.AutoSize = true;
            this.D_CheckBox_Nein_4.Location = new System.Drawing.Point(226, 193);
            this.D_CheckBox_Nein_4.Name = "D_CheckBox_Nein_4";
            this.D_CheckBox_Nein_4.Size = new System.Drawing.Size(48, 17);
            this.D_CheckBox_Nein_4.TabIndex = 97;
            this.D_CheckBox_Nein_4.Text = "Nein";
            this.D_CheckBox_Nein_4.UseVisualStyleBackColor = true;
            this.D_CheckBox_Nein_4.CheckedChanged += new System.EventHandler(this.D_CheckBox_Nein_4_CheckedChanged);
            // 
            // D_CheckBox_Ja_3
            // 
            this.D_CheckBox_Ja_3.AutoSize = true;
            this.D_CheckBox_Ja_3.Location = new System.Drawing.Point(342, 145);
            this.D_CheckBox_Ja_3.Name = "D_CheckBox_Ja_3";
            this.D_CheckBox_Ja_3.Size = new System.Drawing.Size(40, 17);
            this.D_CheckBox_Ja_3.TabIndex = 96;
            this.D_CheckBox_Ja_3.Text = "Ja,";
            this.D_CheckBox_Ja_3.UseVisualStyleBackColor = true;
            this.D_CheckBox_Ja_3.CheckedChanged += new System.EventHandler(this.D_CheckBox_Ja_3_CheckedChanged);
            // 
            // D_CheckBox_Nein_3
            // 
            this.D_CheckBox_Nein_3.AutoSize = true;
            this.D_CheckBox_Nein_3.Location = new System.Drawing.Point(226, 152);
            this.D_CheckBox_Nein_3.Name = "D_CheckBox_Nein_3";
            this.D_CheckBox_Nein_3.Size = new System.Drawing.Size(48, 17);
            this.D_CheckBox_Nein_3.TabIndex = 95;
            this.D_CheckBox_Nein_3.Text = "Nein";
            this.D_CheckBox_Nein_3.UseVisualStyleBackColor = true;
            this.D_CheckBox_Nein_3.CheckedChanged += new System.EventHandler(this.D_CheckBox_Nein_3_CheckedChanged);
            // 
            // D_CheckBox_Ja_2
            // 
            this.D_CheckBox_Ja_2.AutoSize = true;
            this.D_CheckBox_Ja_2.Location = new System.Drawing.Point(342, 111);
            this.D_CheckBox_Ja_2.Name = "D_CheckBox_Ja_2";
            this.D_CheckBox_Ja_2.Size = new System.Drawing.Size(37, 17);
            this.D_CheckBox_Ja_2.TabIndex = 94;
            this.D_CheckBox_Ja_2.Text = "Ja";
            this.D_CheckBox_Ja_2.UseVisualStyleBackColor = true;
            this.D_CheckBox_Ja_2.CheckedChanged += new System.EventHandler(this.D_CheckBox_Ja_2_CheckedChanged);
            // 
            // D_CheckBox_Nein_2
            // 
            this.D_CheckBox_Nein_2.AutoSize = true;
            this.D_CheckBox_Nein_2.Location = new System.Drawing.Point(226, 112);
            this.D_CheckBox_Nein_2.Name = "D_CheckBox_Nein_2";
            this.D_CheckBox_Nein_2.Size = new System.Drawing.Size(48, 17);
            this.D_CheckBox_Nein_2.TabIndex = 93;
            this.D_CheckBox_Nein_2.Text = "Nein";
            this.D_CheckBox_Nein_2.UseVisualStyleBackColor = true;
            this.D_CheckBox_Nein_2.CheckedChanged += new System.EventHandler(this.D_CheckBox_Nein_2_CheckedChanged);
            // 
            // D_CheckBox_Ja
            // 
            this.D_CheckBox_Ja.AutoSize = true;
            this.D_CheckBox_Ja.Location = new System.Drawing.Point(342, 74);
            this.D_CheckBox_Ja.Name = "D_CheckBox_Ja";
            this.D_CheckBox_Ja.Size = new System.Drawing.Size(40, 17);
            this.D_CheckBox_Ja.TabIndex = 92;
            this.D_CheckBox_Ja.Text = "Ja,";
            this.D_CheckBox_Ja.UseVisualStyleBackColor = true;
            this.D_CheckBox_Ja.CheckedChanged += new System.EventHandler(this.D_CheckBox_Ja_CheckedChanged);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(13, 112);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(203, 19);
            this.label149.TabIndex = 91;
            this.label149.Text = "4. Menièreverdacht:";
            // 
            // D_Text_durch_Value
            // 
            this.D_Text_durch_Value.Location = new System.Drawing.Point(455, 44);
            this.D_Text_durch_Value.Multiline = true;
            this.D_Text_durch_Value.Name = "D_Text_durch_Value";
            this.D_Text_durch_Value.Size = new System.Drawing.Size(256, 22);
            this.D_Text_durch_Value.TabIndex = 90;
            this.D_Text_durch_Value.TextChanged += new System.EventHandler(this.D_Text_durch_Value_TextChanged);
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(421, 50);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(71, 19);
            this.label150.TabIndex = 89;
            this.label150.Text = "durch";
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(393, 47);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(54, 19);
            this.label151.TabIndex = 88;
            this.label151.Text = "Jahre";
            // 
            // D_Text_Jahre_2_Value
            // 
            this.D_Text_Jahre_2_Value.Location = new System.Drawing.Point(342, 44);
            this.D_Text_Jahre_2_Value.Multiline = true;
            this.D_Text_Jahre_2_Value.Name = "D_Text_Jahre_2_Value";
            this.D_Text_Jahre_2_Value.Size = new System.Drawing.Size(47, 22);
            this.D_Text_Jahre_2_Value.TabIndex = 87;
            this.D_Text_Jahre_2_Value.TextChanged += new System.EventHandler(this.D_Text_Jahre_2_Value_TextChanged);
            // 
            // label152
            // 
            this.label152.Location = new System.Drawing.Point(297, 59);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(71, 19);
            this.label152.TabIndex = 86;
            this.label152.Text = "sonstige";
            // 
            // label153
            // 
            this.label153.Location = new System.Drawing.Point(282, 47);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(42, 22);
            this.label153.TabIndex = 85;
            this.label153.Text = "Jahre";
            // 
            // D_Text_Jahre_Value
            // 
            this.D_Text_Jahre_Value.Location = new System.Drawing.Point(226, 44);
            this.D_Text_Jahre_Value.Multiline = true;
            this.D_Text_Jahre_Value.Name = "D_Text_Jahre_Value";
            this.D_Text_Jahre_Value.Size = new System.Drawing.Size(55, 22);
            this.D_Text_Jahre_Value.TabIndex = 84;
            this.D_Text_Jahre_Value.TextChanged += new System.EventHandler(this.D_Text_Jahre_Value_TextChanged);
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(13, 47);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(203, 19);
            this.label154.TabIndex = 83;
            this.label154.Text = "2. Bisherige Lärmexpositionszeit: beruflich";
            // 
            // label155
            // 
            this.label155.Location = new System.Drawing.Point(515, 22);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(54, 19);
            this.label155.TabIndex = 82;
            this.label155.Text = "Minuten";
            // 
            // D_Text_Minuten_Value
            // 
            this.D_Text_Minuten_Value.Location = new System.Drawing.Point(455, 19);
            this.D_Text_Minuten_Value.Multiline = true;
            this.D_Text_Minuten_Value.Name = "D_Text_Minuten_Value";
            this.D_Text_Minuten_Value.Size = new System.Drawing.Size(55, 22);
            this.D_Text_Minuten_Value.TabIndex = 81;
            this.D_Text_Minuten_Value.TextChanged += new System.EventHandler(this.D_Text_Minuten_Value_TextChanged);
            // 
            // label156
            // 
            this.label156.Location = new System.Drawing.Point(282, 25);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(77, 19);
            this.label156.TabIndex = 80;
            this.label156.Text = "Stunden";
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(13, 22);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(203, 19);
            this.label157.TabIndex = 79;
            this.label157.Text = "1. Dauer der Lärmpause vor dem Hörtest:";
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(3, 0);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(113, 19);
            this.label158.TabIndex = 78;
            this.label158.Text = "Anamnese";
            // 
            // D_CheckBox_Nein
            // 
            this.D_CheckBox_Nein.AutoSize = true;
            this.D_CheckBox_Nein.Location = new System.Drawing.Point(226, 74);
            this.D_CheckBox_Nein.Name = "D_CheckBox_Nein";
            this.D_CheckBox_Nein.Size = new System.Drawing.Size(48, 17);
            this.D_CheckBox_Nein.TabIndex = 77;
            this.D_CheckBox_Nein.Text = "Nein";
            this.D_CheckBox_Nein.UseVisualStyleBackColor = true;
            this.D_CheckBox_Nein.CheckedChanged += new System.EventHandler(this.D_CheckBox_Nein_CheckedChanged);
            // 
            // D_Text_Stunden_Value
            // 
            this.D_Text_Stunden_Value.Location = new System.Drawing.Point(226, 16);
            this.D_Text_Stunden_Value.Multiline = true;
            this.D_Text_Stunden_Value.Name = "D_Text_Stunden_Value";
            this.D_Text_Stunden_Value.Size = new System.Drawing.Size(55, 22);
            this.D_Text_Stunden_Value.TabIndex = 76;
            this.D_Text_Stunden_Value.TextChanged += new System.EventHandler(this.D_Text_Stunden_Value_TextChanged);
            // 
            // panel_Section_G
            // 
            this.panel_Section_G.BackColor = System.Drawing.Color.PaleGreen;
            this.panel_Section_G.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Section_G.Controls.Add(this.pictureBox1);
            this.panel_Section_G.Controls.Add(this.label159);
            this.panel_Section_G.Controls.Add(this.label160);
            this.panel_Section_G.Controls.Add(this.label161);
            this.panel_Section_G.Controls.Add(this.label162);
            this.panel_Section_G.Controls.Add(this.label163);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_8_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_7_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_6_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_5_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_4_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_8_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_7_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_6_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_5_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_4_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_3_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_2_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_LINKS_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_2_G);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_3_G);
            this.panel_Section_G.Controls.Add(this.label164);
            this.panel_Section_G.Controls.Add(this.label165);
            this.panel_Section_G.Controls.Add(this.label166);
            this.panel_Section_G.Controls.Add(this.pictureBox2);
            this.panel_Section_G.Controls.Add(this.label167);
            this.panel_Section_G.Controls.Add(this.label168);
            this.panel_Section_G.Controls.Add(this.label169);
            this.panel_Section_G.Controls.Add(this.label170);
            this.panel_Section_G.Controls.Add(this.label171);
            this.panel_Section_G.Controls.Add(this.label172);
            this.panel_Section_G.Controls.Add(this.G_CheckBox_RECHTS_G);
            this.panel_Section_G.Controls.Add(this.label173);
            this.panel_Section_G.Location = new System.Drawing.Point(1593, 442);
            this.panel_Section_G.Name = "panel_Section_G";
            this.panel_Section_G.Size = new System.Drawing.Size(720, 29);
            this.panel_Section_G.TabIndex = 15;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AudioConsole.Properties.Resources.Rmembrane;
            this.pictureBox1.Location = new System.Drawing.Point(221, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(92, 82);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 81;
            this.pictureBox1.TabStop = false;
            // 
            // label159
            // 
            this.label159.Location = new System.Drawing.Point(370, 116);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(160, 19);
            this.label159.TabIndex = 111;
            this.label159.Text = "Nicht zu beurteilen";
            this.label159.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label160
            // 
            this.label160.Location = new System.Drawing.Point(370, 99);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(160, 19);
            this.label160.TabIndex = 110;
            this.label160.Text = "Zustand nach Operation";
            this.label160.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(371, 83);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(160, 19);
            this.label161.TabIndex = 109;
            this.label161.Text = "Randständig defekt";
            this.label161.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label162
            // 
            this.label162.Location = new System.Drawing.Point(365, 64);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(163, 19);
            this.label162.TabIndex = 108;
            this.label162.Text = "Zentral defekt";
            this.label162.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label163
            // 
            this.label163.Location = new System.Drawing.Point(373, 46);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(155, 19);
            this.label163.TabIndex = 107;
            this.label163.Text = "Unauffällig";
            this.label163.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // G_CheckBox_LINKS_8_G
            // 
            this.G_CheckBox_LINKS_8_G.AutoSize = true;
            this.G_CheckBox_LINKS_8_G.Location = new System.Drawing.Point(536, 120);
            this.G_CheckBox_LINKS_8_G.Name = "G_CheckBox_LINKS_8_G";
            this.G_CheckBox_LINKS_8_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_8_G.TabIndex = 106;
            this.G_CheckBox_LINKS_8_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_8_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_8_G_CheckedChanged);
            // 
            // G_CheckBox_LINKS_7_G
            // 
            this.G_CheckBox_LINKS_7_G.AutoSize = true;
            this.G_CheckBox_LINKS_7_G.Location = new System.Drawing.Point(536, 103);
            this.G_CheckBox_LINKS_7_G.Name = "G_CheckBox_LINKS_7_G";
            this.G_CheckBox_LINKS_7_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_7_G.TabIndex = 105;
            this.G_CheckBox_LINKS_7_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_7_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_7_G_CheckedChanged);
            // 
            // G_CheckBox_LINKS_6_G
            // 
            this.G_CheckBox_LINKS_6_G.AutoSize = true;
            this.G_CheckBox_LINKS_6_G.Location = new System.Drawing.Point(536, 85);
            this.G_CheckBox_LINKS_6_G.Name = "G_CheckBox_LINKS_6_G";
            this.G_CheckBox_LINKS_6_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_6_G.TabIndex = 104;
            this.G_CheckBox_LINKS_6_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_6_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_6_G_CheckedChanged);
            // 
            // G_CheckBox_LINKS_5_G
            // 
            this.G_CheckBox_LINKS_5_G.AutoSize = true;
            this.G_CheckBox_LINKS_5_G.Location = new System.Drawing.Point(536, 67);
            this.G_CheckBox_LINKS_5_G.Name = "G_CheckBox_LINKS_5_G";
            this.G_CheckBox_LINKS_5_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_5_G.TabIndex = 103;
            this.G_CheckBox_LINKS_5_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_5_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_5_G_CheckedChanged);
            // 
            // G_CheckBox_LINKS_4_G
            // 
            this.G_CheckBox_LINKS_4_G.AutoSize = true;
            this.G_CheckBox_LINKS_4_G.Location = new System.Drawing.Point(536, 50);
            this.G_CheckBox_LINKS_4_G.Name = "G_CheckBox_LINKS_4_G";
            this.G_CheckBox_LINKS_4_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_4_G.TabIndex = 102;
            this.G_CheckBox_LINKS_4_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_4_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_4_G_CheckedChanged);
            // 
            // G_CheckBox_RECHTS_8_G
            // 
            this.G_CheckBox_RECHTS_8_G.AutoSize = true;
            this.G_CheckBox_RECHTS_8_G.Location = new System.Drawing.Point(351, 120);
            this.G_CheckBox_RECHTS_8_G.Name = "G_CheckBox_RECHTS_8_G";
            this.G_CheckBox_RECHTS_8_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_8_G.TabIndex = 101;
            this.G_CheckBox_RECHTS_8_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_8_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_8_G_CheckedChanged);
            // 
            // G_CheckBox_RECHTS_7_G
            // 
            this.G_CheckBox_RECHTS_7_G.AutoSize = true;
            this.G_CheckBox_RECHTS_7_G.Location = new System.Drawing.Point(351, 103);
            this.G_CheckBox_RECHTS_7_G.Name = "G_CheckBox_RECHTS_7_G";
            this.G_CheckBox_RECHTS_7_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_7_G.TabIndex = 100;
            this.G_CheckBox_RECHTS_7_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_7_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_7_G_CheckedChanged);
            // 
            // G_CheckBox_RECHTS_6_G
            // 
            this.G_CheckBox_RECHTS_6_G.AutoSize = true;
            this.G_CheckBox_RECHTS_6_G.Location = new System.Drawing.Point(351, 85);
            this.G_CheckBox_RECHTS_6_G.Name = "G_CheckBox_RECHTS_6_G";
            this.G_CheckBox_RECHTS_6_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_6_G.TabIndex = 99;
            this.G_CheckBox_RECHTS_6_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_6_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_6_G_CheckedChanged);
            // 
            // G_CheckBox_RECHTS_5_G
            // 
            this.G_CheckBox_RECHTS_5_G.AutoSize = true;
            this.G_CheckBox_RECHTS_5_G.Location = new System.Drawing.Point(352, 66);
            this.G_CheckBox_RECHTS_5_G.Name = "G_CheckBox_RECHTS_5_G";
            this.G_CheckBox_RECHTS_5_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_5_G.TabIndex = 98;
            this.G_CheckBox_RECHTS_5_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_5_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_5_G_CheckedChanged);
            // 
            // G_CheckBox_RECHTS_4_G
            // 
            this.G_CheckBox_RECHTS_4_G.AutoSize = true;
            this.G_CheckBox_RECHTS_4_G.Location = new System.Drawing.Point(352, 47);
            this.G_CheckBox_RECHTS_4_G.Name = "G_CheckBox_RECHTS_4_G";
            this.G_CheckBox_RECHTS_4_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_4_G.TabIndex = 97;
            this.G_CheckBox_RECHTS_4_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_4_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_4_G_CheckedChanged);
            // 
            // G_CheckBox_LINKS_3_G
            // 
            this.G_CheckBox_LINKS_3_G.AutoSize = true;
            this.G_CheckBox_LINKS_3_G.Location = new System.Drawing.Point(171, 84);
            this.G_CheckBox_LINKS_3_G.Name = "G_CheckBox_LINKS_3_G";
            this.G_CheckBox_LINKS_3_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_3_G.TabIndex = 96;
            this.G_CheckBox_LINKS_3_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_3_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_3_G_CheckedChanged);
            // 
            // G_CheckBox_LINKS_2_G
            // 
            this.G_CheckBox_LINKS_2_G.AutoSize = true;
            this.G_CheckBox_LINKS_2_G.Location = new System.Drawing.Point(171, 65);
            this.G_CheckBox_LINKS_2_G.Name = "G_CheckBox_LINKS_2_G";
            this.G_CheckBox_LINKS_2_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_2_G.TabIndex = 95;
            this.G_CheckBox_LINKS_2_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_2_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_2_G_CheckedChanged);
            // 
            // G_CheckBox_LINKS_G
            // 
            this.G_CheckBox_LINKS_G.AutoSize = true;
            this.G_CheckBox_LINKS_G.Location = new System.Drawing.Point(171, 47);
            this.G_CheckBox_LINKS_G.Name = "G_CheckBox_LINKS_G";
            this.G_CheckBox_LINKS_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_LINKS_G.TabIndex = 94;
            this.G_CheckBox_LINKS_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_LINKS_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_LINKS_G_CheckedChanged);
            // 
            // G_CheckBox_RECHTS_2_G
            // 
            this.G_CheckBox_RECHTS_2_G.AutoSize = true;
            this.G_CheckBox_RECHTS_2_G.Location = new System.Drawing.Point(12, 65);
            this.G_CheckBox_RECHTS_2_G.Name = "G_CheckBox_RECHTS_2_G";
            this.G_CheckBox_RECHTS_2_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_2_G.TabIndex = 93;
            this.G_CheckBox_RECHTS_2_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_2_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_2_G_CheckedChanged);
            // 
            // G_CheckBox_RECHTS_3_G
            // 
            this.G_CheckBox_RECHTS_3_G.AutoSize = true;
            this.G_CheckBox_RECHTS_3_G.Location = new System.Drawing.Point(12, 84);
            this.G_CheckBox_RECHTS_3_G.Name = "G_CheckBox_RECHTS_3_G";
            this.G_CheckBox_RECHTS_3_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_3_G.TabIndex = 92;
            this.G_CheckBox_RECHTS_3_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_3_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_3_G_CheckedChanged);
            // 
            // label164
            // 
            this.label164.Location = new System.Drawing.Point(33, 44);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(132, 19);
            this.label164.TabIndex = 91;
            this.label164.Text = "Unauffällig";
            this.label164.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label165
            // 
            this.label165.Location = new System.Drawing.Point(33, 63);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(132, 19);
            this.label165.TabIndex = 90;
            this.label165.Text = "Sehr eng";
            this.label165.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label166
            // 
            this.label166.Location = new System.Drawing.Point(36, 82);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(129, 19);
            this.label166.TabIndex = 89;
            this.label166.Text = "Feucht";
            this.label166.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::AudioConsole.Properties.Resources.L_Tmembrane;
            this.pictureBox2.Location = new System.Drawing.Point(587, 30);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(92, 82);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 88;
            this.pictureBox2.TabStop = false;
            // 
            // label167
            // 
            this.label167.Location = new System.Drawing.Point(511, 26);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(113, 19);
            this.label167.TabIndex = 87;
            this.label167.Text = "LINKS";
            // 
            // label168
            // 
            this.label168.Location = new System.Drawing.Point(415, 26);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(113, 19);
            this.label168.TabIndex = 86;
            this.label168.Text = "Trommelfell";
            // 
            // label169
            // 
            this.label169.Location = new System.Drawing.Point(349, 26);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(113, 19);
            this.label169.TabIndex = 85;
            this.label169.Text = "RECHTS";
            // 
            // label170
            // 
            this.label170.Location = new System.Drawing.Point(164, 26);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(113, 19);
            this.label170.TabIndex = 84;
            this.label170.Text = "LINKS";
            // 
            // label171
            // 
            this.label171.Location = new System.Drawing.Point(59, 26);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(113, 19);
            this.label171.TabIndex = 83;
            this.label171.Text = "Äußerer Gehörgang";
            // 
            // label172
            // 
            this.label172.Location = new System.Drawing.Point(9, 26);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(113, 19);
            this.label172.TabIndex = 82;
            this.label172.Text = "RECHTS";
            // 
            // G_CheckBox_RECHTS_G
            // 
            this.G_CheckBox_RECHTS_G.AutoSize = true;
            this.G_CheckBox_RECHTS_G.Location = new System.Drawing.Point(12, 47);
            this.G_CheckBox_RECHTS_G.Name = "G_CheckBox_RECHTS_G";
            this.G_CheckBox_RECHTS_G.Size = new System.Drawing.Size(15, 14);
            this.G_CheckBox_RECHTS_G.TabIndex = 80;
            this.G_CheckBox_RECHTS_G.UseVisualStyleBackColor = true;
            this.G_CheckBox_RECHTS_G.CheckedChanged += new System.EventHandler(this.G_CheckBox_RECHTS_G_CheckedChanged);
            // 
            // label173
            // 
            this.label173.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label173.Location = new System.Drawing.Point(5, 7);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(113, 19);
            this.label173.TabIndex = 79;
            this.label173.Text = "Otoskopie";
            // 
            // panel_Section_I
            // 
            this.panel_Section_I.BackColor = System.Drawing.Color.PaleGreen;
            this.panel_Section_I.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Section_I.Controls.Add(this.L2_Right_Bezugsgrenzwerte_1K);
            this.panel_Section_I.Controls.Add(this.checkBox47);
            this.panel_Section_I.Controls.Add(this.checkBox46);
            this.panel_Section_I.Controls.Add(this.label196);
            this.panel_Section_I.Controls.Add(this.label195);
            this.panel_Section_I.Controls.Add(this.label194);
            this.panel_Section_I.Controls.Add(this.label191);
            this.panel_Section_I.Controls.Add(this.L2_pictureBox_Left_A);
            this.panel_Section_I.Controls.Add(this.L2_pictureBox_Right_A);
            this.panel_Section_I.Controls.Add(this.label174);
            this.panel_Section_I.Controls.Add(this.label175);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Left_8K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Left_6K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Left_8K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Left_6K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Left_4K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Left_3K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Left_2K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Left_1K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Left_05K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Right_8K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Right_6K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Right_4K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Right_3K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Right_2K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Right_1K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Bone_Right_05K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Right_8K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Right_6K);
            this.panel_Section_I.Controls.Add(this.label176);
            this.panel_Section_I.Controls.Add(this.label177);
            this.panel_Section_I.Controls.Add(this.I_CheckBox_weber_Right);
            this.panel_Section_I.Controls.Add(this.I_CheckBox_weber_middle);
            this.panel_Section_I.Controls.Add(this.I_CheckBox_weber_left);
            this.panel_Section_I.Controls.Add(this.I_CheckBox_Proband);
            this.panel_Section_I.Controls.Add(this.label178);
            this.panel_Section_I.Controls.Add(this.label179);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Left_4K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Right_4K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Left_3K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Right_3K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Left_2K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Right_2K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Left_1K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Left_05K);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Right_1K);
            this.panel_Section_I.Controls.Add(this.label180);
            this.panel_Section_I.Controls.Add(this.label181);
            this.panel_Section_I.Controls.Add(this.label182);
            this.panel_Section_I.Controls.Add(this.label183);
            this.panel_Section_I.Controls.Add(this.L2_textBox_Air_Right_05K);
            this.panel_Section_I.Controls.Add(this.I_Text_Bemerkungen);
            this.panel_Section_I.Controls.Add(this.label184);
            this.panel_Section_I.Controls.Add(this.label185);
            this.panel_Section_I.Controls.Add(this.label186);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_left_6K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_left_4K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_left_3K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_left_2K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_left_1K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_right_6K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_right_4K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_right_3K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_right_2K);
            this.panel_Section_I.Controls.Add(this.L2_cb_act_right_1K);
            this.panel_Section_I.Controls.Add(this.L2_Left_Bezugsgrenzwerte_6K);
            this.panel_Section_I.Controls.Add(this.L2_Left_Bezugsgrenzwerte_4K);
            this.panel_Section_I.Controls.Add(this.L2_Left_Bezugsgrenzwerte_3K);
            this.panel_Section_I.Controls.Add(this.L2_Left_Bezugsgrenzwerte_2K);
            this.panel_Section_I.Controls.Add(this.L2_Left_Bezugsgrenzwerte_1K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Left_6K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Left_4K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Left_3K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Left_2K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Left_1K);
            this.panel_Section_I.Controls.Add(this.L2_Right_Bezugsgrenzwerte_6K);
            this.panel_Section_I.Controls.Add(this.L2_Right_Bezugsgrenzwerte_4K);
            this.panel_Section_I.Controls.Add(this.L2_Right_Bezugsgrenzwerte_3K);
            this.panel_Section_I.Controls.Add(this.L2_Right_Bezugsgrenzwerte_2K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Right_6K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Right_4K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Right_3K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Right_2K);
            this.panel_Section_I.Controls.Add(this.L2_messwerte_Right_1K);
            this.panel_Section_I.Controls.Add(this.label187);
            this.panel_Section_I.Controls.Add(this.label188);
            this.panel_Section_I.Controls.Add(this.label189);
            this.panel_Section_I.Location = new System.Drawing.Point(2333, 214);
            this.panel_Section_I.Name = "panel_Section_I";
            this.panel_Section_I.Size = new System.Drawing.Size(725, 535);
            this.panel_Section_I.TabIndex = 16;
            // 
            // L2_Right_Bezugsgrenzwerte_1K
            // 
            this.L2_Right_Bezugsgrenzwerte_1K.Location = new System.Drawing.Point(93, 393);
            this.L2_Right_Bezugsgrenzwerte_1K.Multiline = true;
            this.L2_Right_Bezugsgrenzwerte_1K.Name = "L2_Right_Bezugsgrenzwerte_1K";
            this.L2_Right_Bezugsgrenzwerte_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_Right_Bezugsgrenzwerte_1K.TabIndex = 170;
            this.L2_Right_Bezugsgrenzwerte_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Right_Bezugsgrenzwerte_1K.TextChanged += new System.EventHandler(this.L2_Right_Bezugsgrenzwerte_1K_TextChanged);
            // 
            // checkBox47
            // 
            this.checkBox47.AutoSize = true;
            this.checkBox47.Location = new System.Drawing.Point(312, 311);
            this.checkBox47.Name = "checkBox47";
            this.checkBox47.Size = new System.Drawing.Size(66, 17);
            this.checkBox47.TabIndex = 241;
            this.checkBox47.Text = "gepulst !";
            this.checkBox47.UseVisualStyleBackColor = true;
            this.checkBox47.CheckedChanged += new System.EventHandler(this.checkBox47_CheckedChanged);
            // 
            // checkBox46
            // 
            this.checkBox46.AutoSize = true;
            this.checkBox46.Location = new System.Drawing.Point(312, 273);
            this.checkBox46.Name = "checkBox46";
            this.checkBox46.Size = new System.Drawing.Size(76, 17);
            this.checkBox46.TabIndex = 240;
            this.checkBox46.Text = "Dauerton !";
            this.checkBox46.UseVisualStyleBackColor = true;
            this.checkBox46.CheckedChanged += new System.EventHandler(this.checkBox46_CheckedChanged);
            // 
            // label196
            // 
            this.label196.Location = new System.Drawing.Point(487, 3);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(225, 12);
            this.label196.TabIndex = 239;
            this.label196.Text = "500     1K       2K       3K     4K       6K      8K";
            // 
            // label195
            // 
            this.label195.Location = new System.Drawing.Point(49, 3);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(225, 12);
            this.label195.TabIndex = 238;
            this.label195.Text = "500     1K       2K       3K     4K       6K      8K";
            // 
            // label194
            // 
            this.label194.Location = new System.Drawing.Point(550, 355);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(160, 11);
            this.label194.TabIndex = 237;
            this.label194.Text = "1K       2K       3K      4K      6K";
            // 
            // label191
            // 
            this.label191.Location = new System.Drawing.Point(93, 349);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(186, 16);
            this.label191.TabIndex = 236;
            this.label191.Text = "1K       2K       3K      4K      6K";
            // 
            // L2_pictureBox_Left_A
            // 
            this.L2_pictureBox_Left_A.Location = new System.Drawing.Point(419, 94);
            this.L2_pictureBox_Left_A.Name = "L2_pictureBox_Left_A";
            this.L2_pictureBox_Left_A.Size = new System.Drawing.Size(300, 255);
            this.L2_pictureBox_Left_A.TabIndex = 235;
            this.L2_pictureBox_Left_A.TabStop = false;
            // 
            // L2_pictureBox_Right_A
            // 
            this.L2_pictureBox_Right_A.Location = new System.Drawing.Point(0, 94);
            this.L2_pictureBox_Right_A.Name = "L2_pictureBox_Right_A";
            this.L2_pictureBox_Right_A.Size = new System.Drawing.Size(300, 255);
            this.L2_pictureBox_Right_A.TabIndex = 234;
            this.L2_pictureBox_Right_A.TabStop = false;
            // 
            // label174
            // 
            this.label174.Location = new System.Drawing.Point(449, 19);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(33, 16);
            this.label174.TabIndex = 233;
            this.label174.Text = "KL";
            // 
            // label175
            // 
            this.label175.Location = new System.Drawing.Point(10, 22);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(33, 16);
            this.label175.TabIndex = 232;
            this.label175.Text = "KL";
            // 
            // L2_textBox_Air_Left_8K
            // 
            this.L2_textBox_Air_Left_8K.Location = new System.Drawing.Point(678, 53);
            this.L2_textBox_Air_Left_8K.Multiline = true;
            this.L2_textBox_Air_Left_8K.Name = "L2_textBox_Air_Left_8K";
            this.L2_textBox_Air_Left_8K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Left_8K.TabIndex = 231;
            this.L2_textBox_Air_Left_8K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Left_6K
            // 
            this.L2_textBox_Air_Left_6K.Location = new System.Drawing.Point(646, 53);
            this.L2_textBox_Air_Left_6K.Multiline = true;
            this.L2_textBox_Air_Left_6K.Name = "L2_textBox_Air_Left_6K";
            this.L2_textBox_Air_Left_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Left_6K.TabIndex = 230;
            this.L2_textBox_Air_Left_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Left_8K
            // 
            this.L2_textBox_Bone_Left_8K.Location = new System.Drawing.Point(678, 19);
            this.L2_textBox_Bone_Left_8K.Multiline = true;
            this.L2_textBox_Bone_Left_8K.Name = "L2_textBox_Bone_Left_8K";
            this.L2_textBox_Bone_Left_8K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Left_8K.TabIndex = 229;
            this.L2_textBox_Bone_Left_8K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Left_6K
            // 
            this.L2_textBox_Bone_Left_6K.Location = new System.Drawing.Point(646, 19);
            this.L2_textBox_Bone_Left_6K.Multiline = true;
            this.L2_textBox_Bone_Left_6K.Name = "L2_textBox_Bone_Left_6K";
            this.L2_textBox_Bone_Left_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Left_6K.TabIndex = 228;
            this.L2_textBox_Bone_Left_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Left_4K
            // 
            this.L2_textBox_Bone_Left_4K.Location = new System.Drawing.Point(614, 19);
            this.L2_textBox_Bone_Left_4K.Multiline = true;
            this.L2_textBox_Bone_Left_4K.Name = "L2_textBox_Bone_Left_4K";
            this.L2_textBox_Bone_Left_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Left_4K.TabIndex = 227;
            this.L2_textBox_Bone_Left_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Left_3K
            // 
            this.L2_textBox_Bone_Left_3K.Location = new System.Drawing.Point(582, 19);
            this.L2_textBox_Bone_Left_3K.Multiline = true;
            this.L2_textBox_Bone_Left_3K.Name = "L2_textBox_Bone_Left_3K";
            this.L2_textBox_Bone_Left_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Left_3K.TabIndex = 226;
            this.L2_textBox_Bone_Left_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Left_2K
            // 
            this.L2_textBox_Bone_Left_2K.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.L2_textBox_Bone_Left_2K.Location = new System.Drawing.Point(550, 19);
            this.L2_textBox_Bone_Left_2K.Multiline = true;
            this.L2_textBox_Bone_Left_2K.Name = "L2_textBox_Bone_Left_2K";
            this.L2_textBox_Bone_Left_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Left_2K.TabIndex = 225;
            this.L2_textBox_Bone_Left_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Left_1K
            // 
            this.L2_textBox_Bone_Left_1K.Location = new System.Drawing.Point(520, 19);
            this.L2_textBox_Bone_Left_1K.Multiline = true;
            this.L2_textBox_Bone_Left_1K.Name = "L2_textBox_Bone_Left_1K";
            this.L2_textBox_Bone_Left_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Left_1K.TabIndex = 224;
            this.L2_textBox_Bone_Left_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Left_05K
            // 
            this.L2_textBox_Bone_Left_05K.Location = new System.Drawing.Point(488, 19);
            this.L2_textBox_Bone_Left_05K.Multiline = true;
            this.L2_textBox_Bone_Left_05K.Name = "L2_textBox_Bone_Left_05K";
            this.L2_textBox_Bone_Left_05K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Left_05K.TabIndex = 223;
            this.L2_textBox_Bone_Left_05K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Right_8K
            // 
            this.L2_textBox_Bone_Right_8K.Location = new System.Drawing.Point(241, 19);
            this.L2_textBox_Bone_Right_8K.Multiline = true;
            this.L2_textBox_Bone_Right_8K.Name = "L2_textBox_Bone_Right_8K";
            this.L2_textBox_Bone_Right_8K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Right_8K.TabIndex = 222;
            this.L2_textBox_Bone_Right_8K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Right_6K
            // 
            this.L2_textBox_Bone_Right_6K.Location = new System.Drawing.Point(209, 19);
            this.L2_textBox_Bone_Right_6K.Multiline = true;
            this.L2_textBox_Bone_Right_6K.Name = "L2_textBox_Bone_Right_6K";
            this.L2_textBox_Bone_Right_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Right_6K.TabIndex = 221;
            this.L2_textBox_Bone_Right_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Right_4K
            // 
            this.L2_textBox_Bone_Right_4K.Location = new System.Drawing.Point(177, 19);
            this.L2_textBox_Bone_Right_4K.Multiline = true;
            this.L2_textBox_Bone_Right_4K.Name = "L2_textBox_Bone_Right_4K";
            this.L2_textBox_Bone_Right_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Right_4K.TabIndex = 220;
            this.L2_textBox_Bone_Right_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Right_3K
            // 
            this.L2_textBox_Bone_Right_3K.Location = new System.Drawing.Point(145, 19);
            this.L2_textBox_Bone_Right_3K.Multiline = true;
            this.L2_textBox_Bone_Right_3K.Name = "L2_textBox_Bone_Right_3K";
            this.L2_textBox_Bone_Right_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Right_3K.TabIndex = 219;
            this.L2_textBox_Bone_Right_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Right_2K
            // 
            this.L2_textBox_Bone_Right_2K.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.L2_textBox_Bone_Right_2K.Location = new System.Drawing.Point(113, 19);
            this.L2_textBox_Bone_Right_2K.Multiline = true;
            this.L2_textBox_Bone_Right_2K.Name = "L2_textBox_Bone_Right_2K";
            this.L2_textBox_Bone_Right_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Right_2K.TabIndex = 218;
            this.L2_textBox_Bone_Right_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Right_1K
            // 
            this.L2_textBox_Bone_Right_1K.Location = new System.Drawing.Point(81, 19);
            this.L2_textBox_Bone_Right_1K.Multiline = true;
            this.L2_textBox_Bone_Right_1K.Name = "L2_textBox_Bone_Right_1K";
            this.L2_textBox_Bone_Right_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Right_1K.TabIndex = 217;
            this.L2_textBox_Bone_Right_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Bone_Right_05K
            // 
            this.L2_textBox_Bone_Right_05K.Location = new System.Drawing.Point(49, 19);
            this.L2_textBox_Bone_Right_05K.Multiline = true;
            this.L2_textBox_Bone_Right_05K.Name = "L2_textBox_Bone_Right_05K";
            this.L2_textBox_Bone_Right_05K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Bone_Right_05K.TabIndex = 216;
            this.L2_textBox_Bone_Right_05K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Right_8K
            // 
            this.L2_textBox_Air_Right_8K.Location = new System.Drawing.Point(241, 47);
            this.L2_textBox_Air_Right_8K.Multiline = true;
            this.L2_textBox_Air_Right_8K.Name = "L2_textBox_Air_Right_8K";
            this.L2_textBox_Air_Right_8K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Right_8K.TabIndex = 215;
            this.L2_textBox_Air_Right_8K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Right_6K
            // 
            this.L2_textBox_Air_Right_6K.Location = new System.Drawing.Point(209, 47);
            this.L2_textBox_Air_Right_6K.Multiline = true;
            this.L2_textBox_Air_Right_6K.Name = "L2_textBox_Air_Right_6K";
            this.L2_textBox_Air_Right_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Right_6K.TabIndex = 214;
            this.L2_textBox_Air_Right_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(309, 192);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(106, 13);
            this.label176.TabIndex = 213;
            this.label176.Text = "re.        med.           li.";
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(305, 177);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(101, 13);
            this.label177.TabIndex = 212;
            this.label177.Text = "WEBER bei 500 Hz";
            // 
            // I_CheckBox_weber_Right
            // 
            this.I_CheckBox_weber_Right.AutoSize = true;
            this.I_CheckBox_weber_Right.Location = new System.Drawing.Point(312, 208);
            this.I_CheckBox_weber_Right.Name = "I_CheckBox_weber_Right";
            this.I_CheckBox_weber_Right.Size = new System.Drawing.Size(15, 14);
            this.I_CheckBox_weber_Right.TabIndex = 211;
            this.I_CheckBox_weber_Right.UseVisualStyleBackColor = true;
            this.I_CheckBox_weber_Right.CheckedChanged += new System.EventHandler(this.I_CheckBox_weber_Right_CheckedChanged);
            // 
            // I_CheckBox_weber_middle
            // 
            this.I_CheckBox_weber_middle.AutoSize = true;
            this.I_CheckBox_weber_middle.Location = new System.Drawing.Point(354, 208);
            this.I_CheckBox_weber_middle.Name = "I_CheckBox_weber_middle";
            this.I_CheckBox_weber_middle.Size = new System.Drawing.Size(15, 14);
            this.I_CheckBox_weber_middle.TabIndex = 210;
            this.I_CheckBox_weber_middle.UseVisualStyleBackColor = true;
            this.I_CheckBox_weber_middle.CheckedChanged += new System.EventHandler(this.I_CheckBox_weber_middle_CheckedChanged);
            // 
            // I_CheckBox_weber_left
            // 
            this.I_CheckBox_weber_left.AutoSize = true;
            this.I_CheckBox_weber_left.Location = new System.Drawing.Point(395, 208);
            this.I_CheckBox_weber_left.Name = "I_CheckBox_weber_left";
            this.I_CheckBox_weber_left.Size = new System.Drawing.Size(15, 14);
            this.I_CheckBox_weber_left.TabIndex = 209;
            this.I_CheckBox_weber_left.UseVisualStyleBackColor = true;
            this.I_CheckBox_weber_left.CheckedChanged += new System.EventHandler(this.I_CheckBox_weber_left_CheckedChanged);
            // 
            // I_CheckBox_Proband
            // 
            this.I_CheckBox_Proband.AutoSize = true;
            this.I_CheckBox_Proband.Location = new System.Drawing.Point(309, 79);
            this.I_CheckBox_Proband.Name = "I_CheckBox_Proband";
            this.I_CheckBox_Proband.Size = new System.Drawing.Size(15, 14);
            this.I_CheckBox_Proband.TabIndex = 208;
            this.I_CheckBox_Proband.UseVisualStyleBackColor = true;
            this.I_CheckBox_Proband.CheckedChanged += new System.EventHandler(this.I_CheckBox_Proband_CheckedChanged);
            // 
            // label178
            // 
            this.label178.Location = new System.Drawing.Point(332, 96);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(113, 19);
            this.label178.TabIndex = 207;
            this.label178.Text = "unsicher an";
            // 
            // label179
            // 
            this.label179.Location = new System.Drawing.Point(328, 79);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(113, 19);
            this.label179.TabIndex = 206;
            this.label179.Text = "Proband zeigt";
            // 
            // L2_textBox_Air_Left_4K
            // 
            this.L2_textBox_Air_Left_4K.Location = new System.Drawing.Point(616, 53);
            this.L2_textBox_Air_Left_4K.Multiline = true;
            this.L2_textBox_Air_Left_4K.Name = "L2_textBox_Air_Left_4K";
            this.L2_textBox_Air_Left_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Left_4K.TabIndex = 116;
            this.L2_textBox_Air_Left_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Right_4K
            // 
            this.L2_textBox_Air_Right_4K.Location = new System.Drawing.Point(177, 47);
            this.L2_textBox_Air_Right_4K.Multiline = true;
            this.L2_textBox_Air_Right_4K.Name = "L2_textBox_Air_Right_4K";
            this.L2_textBox_Air_Right_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Right_4K.TabIndex = 205;
            this.L2_textBox_Air_Right_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Left_3K
            // 
            this.L2_textBox_Air_Left_3K.Location = new System.Drawing.Point(584, 53);
            this.L2_textBox_Air_Left_3K.Multiline = true;
            this.L2_textBox_Air_Left_3K.Name = "L2_textBox_Air_Left_3K";
            this.L2_textBox_Air_Left_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Left_3K.TabIndex = 115;
            this.L2_textBox_Air_Left_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Right_3K
            // 
            this.L2_textBox_Air_Right_3K.Location = new System.Drawing.Point(145, 47);
            this.L2_textBox_Air_Right_3K.Multiline = true;
            this.L2_textBox_Air_Right_3K.Name = "L2_textBox_Air_Right_3K";
            this.L2_textBox_Air_Right_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Right_3K.TabIndex = 204;
            this.L2_textBox_Air_Right_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Left_2K
            // 
            this.L2_textBox_Air_Left_2K.Location = new System.Drawing.Point(552, 53);
            this.L2_textBox_Air_Left_2K.Multiline = true;
            this.L2_textBox_Air_Left_2K.Name = "L2_textBox_Air_Left_2K";
            this.L2_textBox_Air_Left_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Left_2K.TabIndex = 114;
            this.L2_textBox_Air_Left_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Right_2K
            // 
            this.L2_textBox_Air_Right_2K.Location = new System.Drawing.Point(113, 47);
            this.L2_textBox_Air_Right_2K.Multiline = true;
            this.L2_textBox_Air_Right_2K.Name = "L2_textBox_Air_Right_2K";
            this.L2_textBox_Air_Right_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Right_2K.TabIndex = 203;
            this.L2_textBox_Air_Right_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Left_1K
            // 
            this.L2_textBox_Air_Left_1K.Location = new System.Drawing.Point(520, 53);
            this.L2_textBox_Air_Left_1K.Multiline = true;
            this.L2_textBox_Air_Left_1K.Name = "L2_textBox_Air_Left_1K";
            this.L2_textBox_Air_Left_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Left_1K.TabIndex = 113;
            this.L2_textBox_Air_Left_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Left_05K
            // 
            this.L2_textBox_Air_Left_05K.Location = new System.Drawing.Point(488, 53);
            this.L2_textBox_Air_Left_05K.Multiline = true;
            this.L2_textBox_Air_Left_05K.Name = "L2_textBox_Air_Left_05K";
            this.L2_textBox_Air_Left_05K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Left_05K.TabIndex = 112;
            this.L2_textBox_Air_Left_05K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L2_textBox_Air_Right_1K
            // 
            this.L2_textBox_Air_Right_1K.Location = new System.Drawing.Point(81, 47);
            this.L2_textBox_Air_Right_1K.Multiline = true;
            this.L2_textBox_Air_Right_1K.Name = "L2_textBox_Air_Right_1K";
            this.L2_textBox_Air_Right_1K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Right_1K.TabIndex = 202;
            this.L2_textBox_Air_Right_1K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label180
            // 
            this.label180.Location = new System.Drawing.Point(449, 78);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(82, 16);
            this.label180.TabIndex = 111;
            this.label180.Text = "Linkes Ohr";
            // 
            // label181
            // 
            this.label181.Location = new System.Drawing.Point(10, 72);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(82, 16);
            this.label181.TabIndex = 201;
            this.label181.Text = "Rechtes Ohr";
            // 
            // label182
            // 
            this.label182.Location = new System.Drawing.Point(449, 53);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(33, 16);
            this.label182.TabIndex = 110;
            this.label182.Text = "LL";
            // 
            // label183
            // 
            this.label183.Location = new System.Drawing.Point(10, 50);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(33, 16);
            this.label183.TabIndex = 200;
            this.label183.Text = "LL";
            // 
            // L2_textBox_Air_Right_05K
            // 
            this.L2_textBox_Air_Right_05K.Location = new System.Drawing.Point(49, 47);
            this.L2_textBox_Air_Right_05K.Multiline = true;
            this.L2_textBox_Air_Right_05K.Name = "L2_textBox_Air_Right_05K";
            this.L2_textBox_Air_Right_05K.Size = new System.Drawing.Size(26, 22);
            this.L2_textBox_Air_Right_05K.TabIndex = 199;
            this.L2_textBox_Air_Right_05K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // I_Text_Bemerkungen
            // 
            this.I_Text_Bemerkungen.Location = new System.Drawing.Point(9, 455);
            this.I_Text_Bemerkungen.Multiline = true;
            this.I_Text_Bemerkungen.Name = "I_Text_Bemerkungen";
            this.I_Text_Bemerkungen.Size = new System.Drawing.Size(700, 66);
            this.I_Text_Bemerkungen.TabIndex = 198;
            this.I_Text_Bemerkungen.TextChanged += new System.EventHandler(this.I_Text_Bemerkungen_TextChanged);
            // 
            // label184
            // 
            this.label184.Location = new System.Drawing.Point(6, 439);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(169, 16);
            this.label184.TabIndex = 197;
            this.label184.Text = "Bemerkungen:";
            // 
            // label185
            // 
            this.label185.Location = new System.Drawing.Point(319, 418);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(169, 16);
            this.label185.TabIndex = 196;
            this.label185.Text = "Überschreitungen ankreuzen!";
            // 
            // label186
            // 
            this.label186.Location = new System.Drawing.Point(4, 396);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(101, 16);
            this.label186.TabIndex = 195;
            this.label186.Text = "Erstuntersuchung";
            // 
            // L2_cb_act_left_6K
            // 
            this.L2_cb_act_left_6K.AutoSize = true;
            this.L2_cb_act_left_6K.Location = new System.Drawing.Point(683, 430);
            this.L2_cb_act_left_6K.Name = "L2_cb_act_left_6K";
            this.L2_cb_act_left_6K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_left_6K.TabIndex = 194;
            this.L2_cb_act_left_6K.UseVisualStyleBackColor = true;
            this.L2_cb_act_left_6K.CheckedChanged += new System.EventHandler(this.L2_cb_act_Left_6K_CheckedChanged);
            // 
            // L2_cb_act_left_4K
            // 
            this.L2_cb_act_left_4K.AutoSize = true;
            this.L2_cb_act_left_4K.Location = new System.Drawing.Point(652, 430);
            this.L2_cb_act_left_4K.Name = "L2_cb_act_left_4K";
            this.L2_cb_act_left_4K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_left_4K.TabIndex = 193;
            this.L2_cb_act_left_4K.UseVisualStyleBackColor = true;
            this.L2_cb_act_left_4K.CheckedChanged += new System.EventHandler(this.L2_cb_act_left_4K_CheckedChanged);
            // 
            // L2_cb_act_left_3K
            // 
            this.L2_cb_act_left_3K.AutoSize = true;
            this.L2_cb_act_left_3K.Location = new System.Drawing.Point(620, 430);
            this.L2_cb_act_left_3K.Name = "L2_cb_act_left_3K";
            this.L2_cb_act_left_3K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_left_3K.TabIndex = 192;
            this.L2_cb_act_left_3K.UseVisualStyleBackColor = true;
            this.L2_cb_act_left_3K.CheckedChanged += new System.EventHandler(this.L2_cb_act_left_3K_CheckedChanged);
            // 
            // L2_cb_act_left_2K
            // 
            this.L2_cb_act_left_2K.AutoSize = true;
            this.L2_cb_act_left_2K.Location = new System.Drawing.Point(589, 430);
            this.L2_cb_act_left_2K.Name = "L2_cb_act_left_2K";
            this.L2_cb_act_left_2K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_left_2K.TabIndex = 191;
            this.L2_cb_act_left_2K.UseVisualStyleBackColor = true;
            this.L2_cb_act_left_2K.CheckedChanged += new System.EventHandler(this.L2_cb_act_left_2K_CheckedChanged);
            // 
            // L2_cb_act_left_1K
            // 
            this.L2_cb_act_left_1K.AutoSize = true;
            this.L2_cb_act_left_1K.Location = new System.Drawing.Point(555, 430);
            this.L2_cb_act_left_1K.Name = "L2_cb_act_left_1K";
            this.L2_cb_act_left_1K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_left_1K.TabIndex = 190;
            this.L2_cb_act_left_1K.UseVisualStyleBackColor = true;
            this.L2_cb_act_left_1K.CheckedChanged += new System.EventHandler(this.L2_cb_act_left_1K_CheckedChanged);
            // 
            // L2_cb_act_right_6K
            // 
            this.L2_cb_act_right_6K.AutoSize = true;
            this.L2_cb_act_right_6K.Location = new System.Drawing.Point(227, 421);
            this.L2_cb_act_right_6K.Name = "L2_cb_act_right_6K";
            this.L2_cb_act_right_6K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_right_6K.TabIndex = 189;
            this.L2_cb_act_right_6K.UseVisualStyleBackColor = true;
            this.L2_cb_act_right_6K.CheckedChanged += new System.EventHandler(this.L2_cb_act_Right_6K_CheckedChanged);
            // 
            // L2_cb_act_right_4K
            // 
            this.L2_cb_act_right_4K.AutoSize = true;
            this.L2_cb_act_right_4K.Location = new System.Drawing.Point(195, 421);
            this.L2_cb_act_right_4K.Name = "L2_cb_act_right_4K";
            this.L2_cb_act_right_4K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_right_4K.TabIndex = 188;
            this.L2_cb_act_right_4K.UseVisualStyleBackColor = true;
            this.L2_cb_act_right_4K.CheckedChanged += new System.EventHandler(this.L2_cb_act_Right_4K_CheckedChanged);
            // 
            // L2_cb_act_right_3K
            // 
            this.L2_cb_act_right_3K.AutoSize = true;
            this.L2_cb_act_right_3K.Location = new System.Drawing.Point(162, 421);
            this.L2_cb_act_right_3K.Name = "L2_cb_act_right_3K";
            this.L2_cb_act_right_3K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_right_3K.TabIndex = 187;
            this.L2_cb_act_right_3K.UseVisualStyleBackColor = true;
            this.L2_cb_act_right_3K.CheckedChanged += new System.EventHandler(this.L2_cb_act_Right_3K_CheckedChanged);
            // 
            // L2_cb_act_right_2K
            // 
            this.L2_cb_act_right_2K.AutoSize = true;
            this.L2_cb_act_right_2K.Location = new System.Drawing.Point(131, 421);
            this.L2_cb_act_right_2K.Name = "L2_cb_act_right_2K";
            this.L2_cb_act_right_2K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_right_2K.TabIndex = 186;
            this.L2_cb_act_right_2K.UseVisualStyleBackColor = true;
            this.L2_cb_act_right_2K.CheckedChanged += new System.EventHandler(this.L2_cb_act_right_2K_CheckedChanged);
            // 
            // L2_cb_act_right_1K
            // 
            this.L2_cb_act_right_1K.AutoSize = true;
            this.L2_cb_act_right_1K.Location = new System.Drawing.Point(98, 421);
            this.L2_cb_act_right_1K.Name = "L2_cb_act_right_1K";
            this.L2_cb_act_right_1K.Size = new System.Drawing.Size(15, 14);
            this.L2_cb_act_right_1K.TabIndex = 185;
            this.L2_cb_act_right_1K.UseVisualStyleBackColor = true;
            this.L2_cb_act_right_1K.CheckedChanged += new System.EventHandler(this.L2_cb_act_Right_1K_CheckedChanged);
            // 
            // L2_Left_Bezugsgrenzwerte_6K
            // 
            this.L2_Left_Bezugsgrenzwerte_6K.Location = new System.Drawing.Point(678, 402);
            this.L2_Left_Bezugsgrenzwerte_6K.Multiline = true;
            this.L2_Left_Bezugsgrenzwerte_6K.Name = "L2_Left_Bezugsgrenzwerte_6K";
            this.L2_Left_Bezugsgrenzwerte_6K.Size = new System.Drawing.Size(26, 22);
            this.L2_Left_Bezugsgrenzwerte_6K.TabIndex = 184;
            this.L2_Left_Bezugsgrenzwerte_6K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Left_Bezugsgrenzwerte_6K.TextChanged += new System.EventHandler(this.L2_Left_Bezugsgrenzwerte_6K_TextChanged);
            // 
            // L2_Left_Bezugsgrenzwerte_4K
            // 
            this.L2_Left_Bezugsgrenzwerte_4K.Location = new System.Drawing.Point(646, 402);
            this.L2_Left_Bezugsgrenzwerte_4K.Multiline = true;
            this.L2_Left_Bezugsgrenzwerte_4K.Name = "L2_Left_Bezugsgrenzwerte_4K";
            this.L2_Left_Bezugsgrenzwerte_4K.Size = new System.Drawing.Size(26, 22);
            this.L2_Left_Bezugsgrenzwerte_4K.TabIndex = 183;
            this.L2_Left_Bezugsgrenzwerte_4K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Left_Bezugsgrenzwerte_4K.TextChanged += new System.EventHandler(this.L2_Left_Bezugsgrenzwerte_4K_TextChanged);
            // 
            // L2_Left_Bezugsgrenzwerte_3K
            // 
            this.L2_Left_Bezugsgrenzwerte_3K.Location = new System.Drawing.Point(614, 402);
            this.L2_Left_Bezugsgrenzwerte_3K.Multiline = true;
            this.L2_Left_Bezugsgrenzwerte_3K.Name = "L2_Left_Bezugsgrenzwerte_3K";
            this.L2_Left_Bezugsgrenzwerte_3K.Size = new System.Drawing.Size(26, 22);
            this.L2_Left_Bezugsgrenzwerte_3K.TabIndex = 182;
            this.L2_Left_Bezugsgrenzwerte_3K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Left_Bezugsgrenzwerte_3K.TextChanged += new System.EventHandler(this.L2_Left_Bezugsgrenzwerte_3K_TextChanged);
            // 
            // L2_Left_Bezugsgrenzwerte_2K
            // 
            this.L2_Left_Bezugsgrenzwerte_2K.Location = new System.Drawing.Point(582, 402);
            this.L2_Left_Bezugsgrenzwerte_2K.Multiline = true;
            this.L2_Left_Bezugsgrenzwerte_2K.Name = "L2_Left_Bezugsgrenzwerte_2K";
            this.L2_Left_Bezugsgrenzwerte_2K.Size = new System.Drawing.Size(26, 22);
            this.L2_Left_Bezugsgrenzwerte_2K.TabIndex = 181;
            this.L2_Left_Bezugsgrenzwerte_2K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.L2_Left_Bezugsgrenzwerte_2K.TextChanged += new System.EventHandler(this.L2_Left_Bezugsgrenzwerte_2K_TextChanged);
            // 
            // L2_Left_Bezugsgrenzwerte_1K
            // 
            this.L2_Left_Bezugsgrenzwerte_1K.Location = new System.Drawing.Point(550, 402);
        }
    }
}
