using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;



namespace AudioConsole.Presentation.UserControls
{
    public partial class Larm1 : System.Windows.Forms.UserControl
    {
        #region Main process

        /// <summary>
        /// Rebuilds the whole form from SA and the Curent_* audiogram fields. It clears the boxes
        /// first, so a value skipped as invalid leaves a box empty rather than stale. Larm1_activ
        /// and Larm2_activ select which variant's boxes, flags and pictures are filled; both may be
        /// active at once. Most of the work happens only when SA.A1 is set; otherwise only the
        /// warning list, labels, clinic header and panel are updated.
        /// </summary>
        private void ExecuteLarmProcess()
        {
           

            // The audiogram renderer is fetched from the main form's singleton on each run; it is
            // later used to produce the left and right pictures.
            _ag = MainForm.GetInstance.RightControl.AudiogramDisplayControl;

             



            //Прверка на наличие  всех точек
            listBox1.Visible = false;
            // Items are cleared on every run so warnings from an earlier call do not pile up.
            listBox1.Items.Clear();

            if (Larm1_activ)
            {
                // Larm1_all_ok is read here, before this run recomputes it after the point loop.
                // The message therefore reflects the value set by the previous call or by other
                // code. Unlike the Lärm II messages, this one is added even when ErrorStrLarm1 is
                // empty.
                if (!Larm1_all_ok) listBox1.Items.Add("Für Lärm I fehlen folgende Frequenzen (LL): " + ErrorStrLarm1);

                label_Top_larm.Text = "LÄRM I";
                label193.Text = "";
                label192.Text = "Siebtest";
            }

            if (Larm2_activ)
            {
                // Larm2_all_ok is never assigned in this method. Each Lärm II message also needs
                // its own error string to be non-empty, so air and bone gaps are reported
                // separately.
                if (!Larm2_all_ok && ErrorStrLarm2 != "") listBox1.Items.Add("Für Lärm II fehlen folgende Frequenzen (LL): " + ErrorStrLarm2);
                if (!Larm2_all_ok && ErrorStrLarm2_Bone != "") listBox1.Items.Add("Für Lärm II fehlen folgende Frequenzen (KL): " + ErrorStrLarm2_Bone);

                label_Top_larm.Text = "LÄRM II";
                label193.Text = "Ergänzungs-";
                label192.Text = "untersuchung";
            }

            // The list stays hidden when no frequencies are missing, for example when both
            // variants are inactive or all points are valid.
            if (listBox1.Items.Count > 0) listBox1.Visible = true;



            // Read once per run. Both the point loop and the later branch between copying current
            // values and using the earlier session's values depend on this single snapshot.
            FirstExamination = cb_Erstuntersuchung.Checked;

            // Calculate must run before the HVL_* and SDH_ref1 values are read further down, since
            // those are the reference limits shown and compared in this run. It takes the
            // patient's computed age and the sex string in upper case.
            G20_table.Calculate(SA.CurrentPatient.CalculateAge(), SA.CurrentPatient.Sex.ToUpper());


            L1_textBox_Air_Left_1K.Text = "";
            L1_textBox_Air_Left_2K.Text = "";
            L1_textBox_Air_Left_3K.Text = "";
            L1_textBox_Air_Left_4K.Text = "";
            L1_textBox_Air_Left_6K.Text = "";

            L1_textBox_Air_Right_1K.Text = "";
            L1_textBox_Air_Right_2K.Text = "";
            L1_textBox_Air_Right_3K.Text = "";
            L1_textBox_Air_Right_4K.Text = "";
            L1_textBox_Air_Right_6K.Text = "";

            L1_messwerte_left_1K.Text = "";
            L1_messwerte_left_2K.Text = "";
            L1_messwerte_left_3K.Text = "";
            L1_messwerte_left_4K.Text = "";
            L1_messwerte_left_6K.Text = "";
            L1_messwerte_right_1K.Text = "";
            L1_messwerte_right_2K.Text = "";
            L1_messwerte_right_3K.Text = "";
            L1_messwerte_right_4K.Text = "";
            L1_messwerte_right_6K.Text = "";


            // The shadow SDH boxes are cleared but not refilled anywhere in this method.
            L1_Left_SDH_textBox_shadow.Text = "";
            L1_Right_SDH_textBox_shadow.Text = "";
            L1_textBox_table2_G20.Text = "";

            L2_textBox_Air_Left_05K.Text = "";
            L2_textBox_Air_Left_1K.Text = "";
            L2_textBox_Air_Left_2K.Text = "";
            L2_textBox_Air_Left_3K.Text = "";
            L2_textBox_Air_Left_4K.Text = "";
            L2_textBox_Air_Left_6K.Text = "";

            L2_textBox_Air_Right_05K.Text = "";
            L2_textBox_Air_Right_1K.Text = "";
            L2_textBox_Air_Right_2K.Text = "";
            L2_textBox_Air_Right_3K.Text = "";
            L2_textBox_Air_Right_4K.Text = "";
            L2_textBox_Air_Right_6K.Text = "";
            L2_textBox_Air_Left_8K.Text = "";
            L2_textBox_Air_Right_8K.Text = "";

            L2_textBox_Bone_Left_05K.Text = "";
            L2_textBox_Bone_Left_1K.Text = "";
            L2_textBox_Bone_Left_2K.Text = "";
            L2_textBox_Bone_Left_3K.Text = "";
            L2_textBox_Bone_Left_4K.Text = "";
            L2_textBox_Bone_Left_6K.Text = "";
            L2_textBox_Bone_Left_8K.Text = "";

            L2_textBox_Bone_Right_05K.Text = "";
            L2_textBox_Bone_Right_1K.Text = "";
            L2_textBox_Bone_Right_2K.Text = "";
            L2_textBox_Bone_Right_3K.Text = "";
            L2_textBox_Bone_Right_4K.Text = "";
            L2_textBox_Bone_Right_6K.Text = "";
            L2_textBox_Bone_Right_8K.Text = "";


            L2_messwerte_Left_1K.Text = "";
            L2_messwerte_Left_2K.Text = "";
            L2_messwerte_Left_3K.Text = "";
            L2_messwerte_Left_4K.Text = "";
            L2_messwerte_Left_6K.Text = "";
            L2_messwerte_Right_1K.Text = "";
            L2_messwerte_Right_2K.Text = "";
            L2_messwerte_Right_3K.Text = "";
            L2_messwerte_Right_4K.Text = "";
            L2_messwerte_Right_6K.Text = "";


            // Builds the date from its parts without zero padding, so single-digit days and months
            // appear as one digit. When SA.A1 is null, textBox41 keeps whatever text it already
            // had.
            if (SA.A1 != null)
                textBox41.Text = SA.A1.DateAndTime.Day.ToString() + "." + SA.A1.DateAndTime.Month.ToString()
                             + "." + SA.A1.DateAndTime.Year.ToString();

            // The second date box always mirrors the first, even when no date was written above.
            textBox40.Text = textBox41.Text;

            // Called on every run, so the clinic XML is reread and the logo file reloaded each
            // time a checkbox change triggers a recalculation.
            LoadClinicInfo();
            

            // All point values, comparison values, flags and pictures depend on the current
            // audiogram existing. Without it the boxes stay empty after the clearing above.
            if (SA.A1 != null)
            {
                // The earlier session's left and right audiograms are taken only when SA.SA1
                // exists. Otherwise these fields keep their previous values, but every later use
                // is guarded by the same SA.SA1 check.
                if (SA.SA1 != null) Shadow_Left_Audiogram = SA.SA1.CurrentAudiogram[(int)Ear.Left];
                if (SA.SA1 != null) Shadow_Right_Audiogram = SA.SA1.CurrentAudiogram[(int)Ear.Right];


                // Starts true and is ANDed with the left/right validity at 1K, 2K, 3K, 4K and 6K
                // only. The 0.5K and 8K points never affect Larm1_all_ok.
                bool valide = true;

                // Walks all 11 curve points, but only indices 2, 4, 6, 7, 8, 9 and 10 are used.
                // From the boxes they fill, these map to 0.5K, 1K, 2K, 3K, 4K, 6K and 8K; every
                // other index is ignored.
                for (int i = 0; i < 11; i++)
                {
                    AudioPoint ptleft = Curent_Left_Audiogram.Curve[i];
                    AudioPoint ptright = Curent_Right_Audiogram.Curve[i];

                    // Default points stand in when there is no earlier session. They are only read
                    // under a SA.SA1 check, so their content never reaches a box.
                    AudioPoint ptLeftShadow = new AudioPoint();
                    AudioPoint ptRightShadow = new AudioPoint();

                    AudioPoint ptB_Left = Curent_Left_BoneAudiogram.Curve[i];
                    AudioPoint ptB_Right = Curent_Right_BoneAudiogram.Curve[i];

                    if (SA.SA1 != null)
                    {
                        ptLeftShadow = Shadow_Left_Audiogram.Curve[i];
                        ptRightShadow = Shadow_Right_Audiogram.Curve[i];
                    }

                    // Index 2 feeds only the Lärm II 0.5K boxes and is not part of the validity
                    // check.
                    if (i == 2)
                    {
                        if (Larm2_activ)
                        {
                            if (IsPointValid(ptleft)) L2_textBox_Air_Left_05K.Text = ptleft.dBLevel.ToString(); 
                            if (IsPointValid(ptright)) L2_textBox_Air_Right_05K.Text = ptright.dBLevel.ToString(); 

                            if (IsPointValid(ptB_Left)) L2_textBox_Bone_Left_05K.Text = ptB_Left.dBLevel.ToString();
                            if (IsPointValid(ptB_Right)) L2_textBox_Bone_Right_05K.Text = ptB_Right.dBLevel.ToString();
                        }
                    }

                    // Index 4 is the 1K point. It counts toward validity, fills the air boxes of
                    // each active variant and, for Lärm II, the bone boxes as well.
                    if (i == 4)
                    {
                        valide &= IsBothPointValid(ptleft, ptright);

                        if (Larm1_activ)
                        {
                            if (IsPointValid(ptleft)) L1_textBox_Air_Left_1K.Text = ptleft.dBLevel.ToString(); 
                            if (IsPointValid(ptright)) L1_textBox_Air_Right_1K.Text = ptright.dBLevel.ToString(); 
                        }

                        if (Larm2_activ)
                        {
                            if (IsPointValid(ptleft)) L2_textBox_Air_Left_1K.Text = ptleft.dBLevel.ToString();
                            if (IsPointValid(ptright)) L2_textBox_Air_Right_1K.Text = ptright.dBLevel.ToString();

                            if (IsPointValid(ptB_Left)) L2_textBox_Bone_Left_1K.Text = ptB_Left.dBLevel.ToString(); 
                            if (IsPointValid(ptB_Right)) L2_textBox_Bone_Right_1K.Text = ptB_Right.dBLevel.ToString(); 
                        }

                        if (!FirstExamination && SA.SA1 != null)
                        {
                            if (IsPointValid(ptLeftShadow)) L1_messwerte_left_1K.Text = ptLeftShadow.dBLevel.ToString(); 
                            if (IsPointValid(ptRightShadow)) L1_messwerte_right_1K.Text = ptRightShadow.dBLevel.ToString(); 
                        }
                    }

                    if (i == 6)
                    {
                        valide &= IsBothPointValid(ptleft, ptright);

                        if (Larm1_activ)
                        {
                            if (IsPointValid(ptleft)) L1_textBox_Air_Left_2K.Text = ptleft.dBLevel.ToString(); 
                            if (IsPointValid(ptright)) L1_textBox_Air_Right_2K.Text = ptright.dBLevel.ToString(); 
                        }

                        if (Larm2_activ)
                        {
                            if (IsPointValid(ptleft)) L2_textBox_Air_Left_2K.Text = ptleft.dBLevel.ToString();
                            if (IsPointValid(ptright)) L2_textBox_Air_Right_2K.Text = ptright.dBLevel.ToString();

                            if (IsPointValid(ptB_Left)) L2_textBox_Bone_Left_2K.Text = ptB_Left.dBLevel.ToString(); 
                            if (IsPointValid(ptB_Right)) L2_textBox_Bone_Right_2K.Text = ptB_Right.dBLevel.ToString(); 
                        }

                        if (!FirstExamination && SA.SA1 != null)
                        {
                            if (IsPointValid(ptLeftShadow)) L1_messwerte_left_2K.Text = ptLeftShadow.dBLevel.ToString(); 
                            if (IsPointValid(ptRightShadow)) L1_messwerte_right_2K.Text = ptRightShadow.dBLevel.ToString(); 
                        }
                    }

                    if (i == 7)
                    {
                        valide &= IsBothPointValid(ptleft, ptright);

                        if (Larm1_activ)
                        {
                            if (IsPointValid(ptleft)) L1_textBox_Air_Left_3K.Text = ptleft.dBLevel.ToString(); 
                            if (IsPointValid(ptright)) L1_textBox_Air_Right_3K.Text = ptright.dBLevel.ToString(); 
                        }

                        if (Larm2_activ)
                        {
                            if (IsPointValid(ptleft)) L2_textBox_Air_Left_3K.Text = ptleft.dBLevel.ToString();
                            if (IsPointValid(ptright)) L2_textBox_Air_Right_3K.Text = ptright.dBLevel.ToString();

                            if (IsPointValid(ptB_Left)) L2_textBox_Bone_Left_3K.Text = ptB_Left.dBLevel.ToString();
                            if (IsPointValid(ptB_Right)) L2_textBox_Bone_Right_3K.Text = ptB_Right.dBLevel.ToString();
                        }

                        if (!FirstExamination && SA.SA1 != null)
                        {
                            if (IsPointValid(ptLeftShadow)) L1_messwerte_left_3K.Text = ptLeftShadow.dBLevel.ToString(); 
                            if (IsPointValid(ptRightShadow)) L1_messwerte_right_3K.Text = ptRightShadow.dBLevel.ToString(); 
                        }
                    }

                    if (i == 8)
                    {
                        valide &= IsBothPointValid(ptleft, ptright);

                        if (Larm1_activ)
                        {
                            if (IsPointValid(ptleft)) L1_textBox_Air_Left_4K.Text = ptleft.dBLevel.ToString(); 
                            if (IsPointValid(ptright)) L1_textBox_Air_Right_4K.Text = ptright.dBLevel.ToString(); 
                        }

                        if (Larm2_activ)
                        {
                            if (IsPointValid(ptleft)) L2_textBox_Air_Left_4K.Text = ptleft.dBLevel.ToString();
                            if (IsPointValid(ptright)) L2_textBox_Air_Right_4K.Text = ptright.dBLevel.ToString();

                            if (IsPointValid(ptB_Left)) L2_textBox_Bone_Left_4K.Text = ptB_Left.dBLevel.ToString();
                            if (IsPointValid(ptB_Right)) L2_textBox_Bone_Right_4K.Text = ptB_Right.dBLevel.ToString();
                        }

                        if (!FirstExamination && SA.SA1 != null)
                        {
                            if (IsPointValid(ptLeftShadow)) L1_messwerte_left_4K.Text = ptLeftShadow.dBLevel.ToString(); 
                            if (IsPointValid(ptRightShadow)) L1_messwerte_right_4K.Text = ptRightShadow.dBLevel.ToString(); 
                        }
                    }

                    if (i == 9)
                    {
                        valide &= IsBothPointValid(ptleft, ptright);

                        if (Larm1_activ)
                        {
                            if (IsPointValid(ptleft)) L1_textBox_Air_Left_6K.Text = ptleft.dBLevel.ToString(); 
                            if (IsPointValid(ptright)) L1_textBox_Air_Right_6K.Text = ptright.dBLevel.ToString(); 
                        }

                        if (Larm2_activ)
                        {
                            if (IsPointValid(ptleft)) L2_textBox_Air_Left_6K.Text = ptleft.dBLevel.ToString();
                            if (IsPointValid(ptright)) L2_textBox_Air_Right_6K.Text = ptright.dBLevel.ToString(); 

                            if (IsPointValid(ptB_Left)) L2_textBox_Bone_Left_6K.Text = ptB_Left.dBLevel.ToString();
                            if (IsPointValid(ptB_Right)) L2_textBox_Bone_Right_6K.Text = ptB_Right.dBLevel.ToString();
                        }

                        if (!FirstExamination && SA.SA1 != null)
                        {
                            if (IsPointValid(ptLeftShadow)) L1_messwerte_left_6K.Text = ptLeftShadow.dBLevel.ToString(); 
                            if (IsPointValid(ptRightShadow)) L1_messwerte_right_6K.Text = ptRightShadow.dBLevel.ToString(); 
                        }
                    }

                    // Index 10 is the 8K point. It writes the Lärm II air and bone boxes without
                    // checking Larm2_activ and is not part of the validity check.
                    if (i == 10)
                    {
                        if (IsPointValid(ptleft)) L2_textBox_Air_Left_8K.Text = ptleft.dBLevel.ToString(); 
                        if (IsPointValid(ptright)) L2_textBox_Air_Right_8K.Text = ptright.dBLevel.ToString();

                        if (IsPointValid(ptB_Left)) L2_textBox_Bone_Left_8K.Text = ptB_Left.dBLevel.ToString();
                        if (IsPointValid(ptB_Right)) L2_textBox_Bone_Right_8K.Text = ptB_Right.dBLevel.ToString();
                    }
                }

                // True only if both ears were valid at all five frequencies from 1K to 6K. This
                // value is what the next run's warning check at the top reads.
                Larm1_all_ok = valide;

                // For a first examination there is no earlier session to compare against, so the
                // comparison boxes copy this run's own values. Invalid points carry over as empty
                // text.
                if (FirstExamination)
                {
                    if (Larm1_activ)
                    {
                        L1_messwerte_left_1K.Text = L1_textBox_Air_Left_1K.Text;
                        L1_messwerte_right_1K.Text = L1_textBox_Air_Right_1K.Text;

                        L1_messwerte_left_2K.Text = L1_textBox_Air_Left_2K.Text;
                        L1_messwerte_right_2K.Text = L1_textBox_Air_Right_2K.Text;

                        L1_messwerte_left_3K.Text = L1_textBox_Air_Left_3K.Text;
                        L1_messwerte_right_3K.Text = L1_textBox_Air_Right_3K.Text;

                        L1_messwerte_left_4K.Text = L1_textBox_Air_Left_4K.Text;
                        L1_messwerte_right_4K.Text = L1_textBox_Air_Right_4K.Text;

                        L1_messwerte_left_6K.Text = L1_textBox_Air_Left_6K.Text;
                        L1_messwerte_right_6K.Text = L1_textBox_Air_Right_6K.Text;
                    }
                    // Lärm II compares bone conduction values, not air values, at 1K to 6K.
                    if (Larm2_activ)
                    {
                        L2_messwerte_Left_1K.Text = L2_textBox_Bone_Left_1K.Text;
                        L2_messwerte_Right_1K.Text = L2_textBox_Bone_Right_1K.Text;

                        L2_messwerte_Left_2K.Text = L2_textBox_Bone_Left_2K.Text;
                        L2_messwerte_Right_2K.Text = L2_textBox_Bone_Right_2K.Text;

                        L2_messwerte_Left_3K.Text = L2_textBox_Bone_Left_3K.Text;
                        L2_messwerte_Right_3K.Text = L2_textBox_Bone_Right_3K.Text;

                        L2_messwerte_Left_4K.Text = L2_textBox_Bone_Left_4K.Text;
                        L2_messwerte_Right_4K.Text = L2_textBox_Bone_Right_4K.Text;

                        L2_messwerte_Left_6K.Text = L2_textBox_Bone_Left_6K.Text;
                        L2_messwerte_Right_6K.Text = L2_textBox_Bone_Right_6K.Text;
                    }
                }

                else
                {
                    // For a follow-up, the comparison boxes take the earlier session's thresholds
                    // at the same indices used above. With no earlier session they stay empty, and
                    // NeedActung then leaves their flags unchecked.
                    if (SA.SA1 != null) 
                    {
                        for (int i = 0; i < 11; i++)
                        {
                            AudioPoint ptLeftShadow = new AudioPoint();
                            AudioPoint ptRightShadow = new AudioPoint();

                            if (SA.SA1 != null)
                            {
                                ptLeftShadow = Shadow_Left_Audiogram.Curve[i];
                                ptRightShadow = Shadow_Right_Audiogram.Curve[i];
                            }

                            // Each active variant gets its own copy of the earlier session's value
                            // at this frequency. Lärm II's comparison boxes are filled only here
                            // on the follow-up path.
                            if (i == 4)
                            {
                                if (Larm1_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L1_messwerte_left_1K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L1_messwerte_right_1K.Text = ptRightShadow.dBLevel.ToString(); 
                                }

                                if (Larm2_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L2_messwerte_Left_1K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L2_messwerte_Right_1K.Text = ptRightShadow.dBLevel.ToString(); 
                                }
                            }


                            if (i == 6)
                            {
                                if (Larm1_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L1_messwerte_left_2K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L1_messwerte_right_2K.Text = ptRightShadow.dBLevel.ToString(); 
                                }

                                if (Larm2_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L2_messwerte_Left_2K.Text = ptLeftShadow.dBLevel.ToString();
                                    if (IsPointValid(ptRightShadow)) L2_messwerte_Right_2K.Text = ptRightShadow.dBLevel.ToString(); 
                                }
                            }

                            if (i == 7)
                            {
                                if (Larm1_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L1_messwerte_left_3K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L1_messwerte_right_3K.Text = ptRightShadow.dBLevel.ToString();
                                }

                                if (Larm2_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L2_messwerte_Left_3K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L2_messwerte_Right_3K.Text = ptRightShadow.dBLevel.ToString(); 
                                }
                            }


                            if (i == 8)
                            {
                                if (Larm1_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L1_messwerte_left_4K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L1_messwerte_right_4K.Text = ptRightShadow.dBLevel.ToString(); 
                                }

                                if (Larm2_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L2_messwerte_Left_4K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L2_messwerte_Right_4K.Text = ptRightShadow.dBLevel.ToString(); 
                                }
                            }
                            if (i == 9)
                            {
                                if (Larm1_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L1_messwerte_left_6K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L1_messwerte_right_6K.Text = ptRightShadow.dBLevel.ToString(); 
                                }

                                if (Larm2_activ)
                                {
                                    if (IsPointValid(ptLeftShadow)) L2_messwerte_Left_6K.Text = ptLeftShadow.dBLevel.ToString(); 
                                    if (IsPointValid(ptRightShadow)) L2_messwerte_Right_6K.Text = ptRightShadow.dBLevel.ToString(); 
                                }
                            }
                        }
                    }
                    
                }

                // The SDH boxes show HorverlustSummen_2_3_4 of the current air audiograms. When
                // Lärm II is also active, its block below overwrites them with the bone sums.
                if (Larm1_activ)
                {
                    L1_Left_SDH_textBox.Text = HorverlustSummen_2_3_4(Curent_Left_Audiogram).ToString();
                    L1_Right_SDH_textBox.Text = HorverlustSummen_2_3_4(Curent_Right_Audiogram).ToString();
                    
                    _ag.AudiogramPictureResolutionWidth = L2_pictureBox_Right_A.Width * 3;
                    _ag.AudiogramPictureResolutionHeight = L2_pictureBox_Right_A.Height * 3;

                    // The background colour is set before each picture property is read. It is
                    // restored to white afterwards, so later users of the shared renderer get a
                    // white background.
                    _ag.AudiogramPictureGroundColor = Color.PaleGreen;

                    L1_pictureBox_Right_A.SizeMode = PictureBoxSizeMode.StretchImage;
                    L1_pictureBox_Right_A.Image = _ag.AudiogramPictureRight;

                    L1_pictureBox_Left_A.SizeMode = PictureBoxSizeMode.StretchImage;

                    _ag.AudiogramPictureGroundColor = Color.PaleGreen;
                    L1_pictureBox_Left_A.Image = _ag.AudiogramPictureLeft;

                    _ag.AudiogramPictureGroundColor = Color.White;

                    // The same G20 reference sum box is used by both variants.
                    L1_textBox_table2_G20.Text = G20_table.SDH_ref1.ToString();


                    // The reference limits depend only on age and sex, so the left and right ear
                    // show the same values.
                    L1_Left_Bezugsgrenzwerte_1K.Text = G20_table.HVL_1K.ToString();
                    L1_Left_Bezugsgrenzwerte_2K.Text = G20_table.HVL_2K.ToString();
                    L1_Left_Bezugsgrenzwerte_3K.Text = G20_table.HVL_3K.ToString();
                    L1_Left_Bezugsgrenzwerte_4K.Text = G20_table.HVL_4K.ToString();
                    L1_Left_Bezugsgrenzwerte_6K.Text = G20_table.HVL_6K.ToString();

                    L1_Right_Bezugsgrenzwerte_1K.Text = G20_table.HVL_1K.ToString();
                    L1_Right_Bezugsgrenzwerte_2K.Text = G20_table.HVL_2K.ToString();
                    L1_Right_Bezugsgrenzwerte_3K.Text = G20_table.HVL_3K.ToString();
                    L1_Right_Bezugsgrenzwerte_4K.Text = G20_table.HVL_4K.ToString();
                    L1_Right_Bezugsgrenzwerte_6K.Text = G20_table.HVL_6K.ToString();



                    // A frequency is flagged when its comparison value exceeds that frequency's
                    // reference limit; an empty box leaves the flag unchecked.
                    L1_cb_act_left_1K.Checked = NeedActung(L1_messwerte_left_1K.Text, G20_table.HVL_1K);
                    L1_cb_act_left_2K.Checked = NeedActung(L1_messwerte_left_2K.Text, G20_table.HVL_2K);
                    L1_cb_act_left_3K.Checked = NeedActung(L1_messwerte_left_3K.Text, G20_table.HVL_3K);
                    L1_cb_act_left_4K.Checked = NeedActung(L1_messwerte_left_4K.Text, G20_table.HVL_4K);
                    L1_cb_act_left_6K.Checked = NeedActung(L1_messwerte_left_6K.Text, G20_table.HVL_6K);

                    L1_cb_act_right_1K.Checked = NeedActung(L1_messwerte_right_1K.Text, G20_table.HVL_1K);
                    L1_cb_act_right_2K.Checked = NeedActung(L1_messwerte_right_2K.Text, G20_table.HVL_2K);
                    L1_cb_act_right_3K.Checked = NeedActung(L1_messwerte_right_3K.Text, G20_table.HVL_3K);
                    L1_cb_act_right_4K.Checked = NeedActung(L1_messwerte_right_4K.Text, G20_table.HVL_4K);
                    L1_cb_act_right_6K.Checked = NeedActung(L1_messwerte_right_6K.Text, G20_table.HVL_6K);
                }
                if (Larm2_activ)
                {
                    // Writes into the Lärm I SDH boxes, not separate Lärm II boxes, using the bone
                    // audiograms instead of the air audiograms.
                    L1_Left_SDH_textBox.Text = HorverlustSummen_2_3_4(Curent_Left_BoneAudiogram).ToString();
                    L1_Right_SDH_textBox.Text = HorverlustSummen_2_3_4(Curent_Right_BoneAudiogram).ToString();

                    _ag.AudiogramPictureResolutionWidth = L2_pictureBox_Right_A.Width * 3;
                    _ag.AudiogramPictureResolutionHeight = L2_pictureBox_Right_A.Height * 3;

                    _ag.AudiogramPictureGroundColor = Color.PaleGreen;

                    L2_pictureBox_Right_A.SizeMode = PictureBoxSizeMode.StretchImage;
                    L2_pictureBox_Right_A.Image = _ag.AudiogramPictureRight;

                    L2_pictureBox_Left_A.SizeMode = PictureBoxSizeMode.StretchImage;

                    _ag.AudiogramPictureGroundColor = Color.PaleGreen;
                    L2_pictureBox_Left_A.Image = _ag.AudiogramPictureLeft;

                    _ag.AudiogramPictureGroundColor = Color.White;

                    L1_textBox_table2_G20.Text = G20_table.SDH_ref1.ToString();



                    L2_Left_Bezugsgrenzwerte_1K.Text = G20_table.HVL_1K.ToString();
                    L2_Left_Bezugsgrenzwerte_2K.Text = G20_table.HVL_2K.ToString();
                    L2_Left_Bezugsgrenzwerte_3K.Text = G20_table.HVL_3K.ToString();
                    L2_Left_Bezugsgrenzwerte_4K.Text = G20_table.HVL_4K.ToString();
                    L2_Left_Bezugsgrenzwerte_6K.Text = G20_table.HVL_6K.ToString();

                    L2_Right_Bezugsgrenzwerte_1K.Text = G20_table.HVL_1K.ToString();
                    L2_Right_Bezugsgrenzwerte_2K.Text = G20_table.HVL_2K.ToString();
                    L2_Right_Bezugsgrenzwerte_3K.Text = G20_table.HVL_3K.ToString();
                    L2_Right_Bezugsgrenzwerte_4K.Text = G20_table.HVL_4K.ToString();
                    L2_Right_Bezugsgrenzwerte_6K.Text = G20_table.HVL_6K.ToString();



                    // Compares the Lärm II comparison values, which are bone values on a first
                    // examination, against the same age- and sex-based limits.
                    L2_cb_act_left_1K.Checked = NeedActung(L2_messwerte_Left_1K.Text, G20_table.HVL_1K);
                    L2_cb_act_left_2K.Checked = NeedActung(L2_messwerte_Left_2K.Text, G20_table.HVL_2K);
                    L2_cb_act_left_3K.Checked = NeedActung(L2_messwerte_Left_3K.Text, G20_table.HVL_3K);
                    L2_cb_act_left_4K.Checked = NeedActung(L2_messwerte_Left_4K.Text, G20_table.HVL_4K);
                    L2_cb_act_left_6K.Checked = NeedActung(L2_messwerte_Left_6K.Text, G20_table.HVL_6K);

                    L2_cb_act_right_1K.Checked = NeedActung(L2_messwerte_Right_1K.Text, G20_table.HVL_1K);
                    L2_cb_act_right_2K.Checked = NeedActung(L2_messwerte_Right_2K.Text, G20_table.HVL_2K);
                    L2_cb_act_right_3K.Checked = NeedActung(L2_messwerte_Right_3K.Text, G20_table.HVL_3K);
                    L2_cb_act_right_4K.Checked = NeedActung(L2_messwerte_Right_4K.Text, G20_table.HVL_4K);
                    L2_cb_act_right_6K.Checked = NeedActung(L2_messwerte_Right_6K.Text, G20_table.HVL_6K);
                }


               
            }

            // The main panel is shown at the end of every run, including when SA.A1 is null and
            // most boxes are empty.
            panel_main.Visible = true;
        }

        /// <summary>
        /// Returns true only when val1 is non-empty, parses as an integer and is strictly greater
        /// than G20_ref. For example "35" against 30 gives true, "30" against 30 gives false, and
        /// "" or null gives false.
        /// </summary>
        private bool NeedActung(string val1, int G20_ref )
        {
            bool needActung = false;
                
            // Convert.ToInt32 throws on text that is not a whole number, such as "12.5", and
            // nothing here catches it. The values normally come from dBLevel.ToString() or from
            // copies of those boxes.
            if (val1 != "" && val1 != null ) if (Convert.ToInt32(val1) > G20_ref) needActung = true;

            return needActung;
        }
        #endregion


        #region Events UserControl

        /// <summary>
        /// Acts only when the box becomes checked, so unchecking leaves LS and the form as they
        /// are. Clearing the other box fires its handler, but that handler returns at once because
        /// its box is now unchecked.
        /// </summary>
        private void CB_Pflichtuntersuchung_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Pflichtuntersuchung.Checked)
            {
                cb_Angebotsuntersuchung.Checked = false;
                LS.A_CheckBox_Pflichtuntersuchung = CB_Pflichtuntersuchung.Checked;
                LS.A_CheckBox_Angebotuntersuchung = cb_Angebotsuntersuchung.Checked;
                ExecuteLarmProcess();
            }
        }

        /// <summary>
        /// Clears the shadow SDH boxes before recalculating, because a first examination has no
        /// earlier session to show. The other two examination-type boxes are unchecked and all
        /// three states are copied into LS.
        /// </summary>
        private void cb_Erstuntersuchung_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Erstuntersuchung.Checked)
            {
                L1_Left_SDH_textBox_shadow.Text = "";
                L1_Right_SDH_textBox_shadow.Text = "";

                cb_Nachuntersuchung.Checked = false;
                cb_UntersuchungBei.Checked = false;
                LS.A_CheckBox_Erstuntersuchung = cb_Erstuntersuchung.Checked;
                LS.A_CheckBox_Nachuntersuchung = cb_Nachuntersuchung.Checked;
                LS.A_CheckBox_Untersuchung = cb_UntersuchungBei.Checked;
                // Repaints the panel so the changed checkbox states appear before the
                // recalculation runs.
                panel5.Refresh();
                ExecuteLarmProcess();
            }
        }

        /// <summary>
        /// Works the same way as the first-examination handler, except that the shadow SDH boxes
        /// are left as they are.
        /// </summary>
        private void cb_Nachuntersuchung_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Nachuntersuchung.Checked)
            {
                cb_Erstuntersuchung.Checked = false;
                cb_UntersuchungBei.Checked = false;
                LS.A_CheckBox_Erstuntersuchung = cb_Erstuntersuchung.Checked;
                LS.A_CheckBox_Nachuntersuchung = cb_Nachuntersuchung.Checked;
                LS.A_CheckBox_Untersuchung = cb_UntersuchungBei.Checked;
                panel5.Refresh();
                ExecuteLarmProcess();
            }
        }

        /// <summary>
        /// Mirrors the mandatory-examination handler, so exactly one of the two boxes remains
        /// checked after a check action.
        /// </summary>
        private void cb_Angebotsuntersuchung_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Angebotsuntersuchung.Checked)
            {
                CB_Pflichtuntersuchung.Checked = false;
                LS.A_CheckBox_Pflichtuntersuchung = CB_Pflichtuntersuchung.Checked;
                LS.A_CheckBox_Angebotuntersuchung = cb_Angebotsuntersuchung.Checked;
                ExecuteLarmProcess();
            }
        }

        /// <summary>
        /// Third member of the examination-type group. It keeps the group exclusive and
        /// recalculates, but does not repaint panel5.
        /// </summary>
        private void cb_UntersuchungBei_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_UntersuchungBei.Checked)
            {
                cb_Erstuntersuchung.Checked = false;
                cb_Nachuntersuchung.Checked = false;
                LS.A_CheckBox_Erstuntersuchung = cb_Erstuntersuchung.Checked;
                LS.A_CheckBox_Nachuntersuchung = cb_Nachuntersuchung.Checked;
                LS.A_CheckBox_Untersuchung = cb_UntersuchungBei.Checked;
                ExecuteLarmProcess();
            }
        }
        
        /// <summary>
        /// Updates the left-ear difference box with the absolute difference between the current and
        /// shadow SDH values, or empty text if either is not an integer. Both raw texts are stored
        /// in LS under two sets of properties: shadow to the _2 values and current to the _3
        /// values.
        /// </summary>
        private void L1_Left_SDH_textBox_TextChanged(object sender, EventArgs e)
        {
            textBox58.Text = CalculateDiff(L1_Left_SDH_textBox.Text, L1_Left_SDH_textBox_shadow.Text);

            LS.H_Text_dB_2_Value = L1_Left_SDH_textBox_shadow.Text ;
            LS.H_Text_dB_3_Value = L1_Left_SDH_textBox.Text;

            LS.I_Text_dB_2_Value = L1_Left_SDH_textBox_shadow.Text;
            LS.I_Text_dB_3_Value = L1_Left_SDH_textBox.Text; ;
        }

        #endregion


        
        /// <summary>
        /// Builds the clinic header from clinic_info.xml under the application folder. Each
        /// non-empty XML element overrides the matching value from the current operator in
        /// SessionManager. The same text goes to two text boxes and the same logo image to two
        /// picture boxes.
        /// </summary>
        private void LoadClinicInfo()
        {
            // These operator values are read outside the try block, so a failure here is not
            // caught by the message box handler below.
            var operatorName = SessionManager.GetInstance.CurrentOperator.Name.ToString();
            var address = SessionManager.GetInstance.CurrentOperator.Address.Street;
            var postalCode = SessionManager.GetInstance.CurrentOperator.Address.PostalCode;
            var country = SessionManager.GetInstance.CurrentOperator.Address.Country;
            var city = SessionManager.GetInstance.CurrentOperator.Address.City;

            string name = "";
            string road = "";
            string zip = "";
            string town = "";
            string contact, logo;

            contact = logo = String.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                // The file is loaded from a fixed subfolder of the startup path on every call. If
                // the file is missing, the catch block below shows the error.
                doc.Load(Application.StartupPath + @"\FastReport_files\clinic_info.xml");

                // An empty element falls back to the operator value. A missing element makes the
                // indexed lookup return null, and the InnerText access then throws into the catch
                // block.
                name = doc.GetElementsByTagName("operator")[0].InnerText != string.Empty ? 
                    doc.GetElementsByTagName("operator")[0].InnerText : operatorName;
                road = doc.GetElementsByTagName("road")[0].InnerText != string.Empty ?
                    doc.GetElementsByTagName("road")[0].InnerText : address;
                zip = doc.GetElementsByTagName("zip")[0].InnerText != string.Empty ?
                    doc.GetElementsByTagName("zip")[0].InnerText : postalCode;
                town = doc.GetElementsByTagName("city")[0].InnerText != string.Empty ?
                    doc.GetElementsByTagName("city")[0].InnerText : city;

                // The contact line falls back to the operator's country when the XML contact text
                // is empty.
                contact = doc.GetElementsByTagName("contactInfo")[0].InnerText != string.Empty ?
                    doc.GetElementsByTagName("contactInfo")[0].InnerText : country;
                // Logo has no fallback. An empty logo text skips the image, and any other text is
                // treated as a file path.
                logo = doc.GetElementsByTagName("logo")[0].InnerText;


                // Lines are name, street, then zip and town separated by two spaces, then contact;
                // the line before contact uses "\n" alone.
                textBox37.Text = string.Format("{0}\r\n{1}\r\n{2}  {3}\n{4}", name, road, zip, 
                    town, contact);
                textBox43.Text = string.Format("{0}\r\n{1}\r\n{2}  {3}\n{4}", name, road, zip, 
                    town, contact);

                if (logo != string.Empty)
                {
                    // One Image instance is shared by both picture boxes. A bad path or unreadable
                    // file throws and is reported like any other failure.
                    var img = System.Drawing.Image.FromFile(logo, true);
                    pictureBox3.Image = img;
                    pictureBox4.Image = img;
                }
            }
            catch (Exception ex)
            {
                // Every failure in the XML or logo steps is reported with its full exception text
                // and then ignored, so the header boxes keep their previous content.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the absolute difference of two integer strings as text, or empty text if either
        /// is null or not an integer. For example "45" and "30" give "15", "30" and "45" also give
        /// "15", and "" and "30" give "".
        /// </summary>
        private string CalculateDiff(string val1, string val2)
        {
            string diff = "";

            if (val1 != null && val2 != null)
            {
                int n;
                bool isNumeric1 = int.TryParse(val1, out n);
                bool isNumeric2 = int.TryParse(val2, out n);

                if (isNumeric1 && isNumeric2)
                {
                    int i1 = Convert.ToInt32(val1);
                    int i2 = Convert.ToInt32(val2);
                    int i3 = i1 - i2;
                    // Negative results are flipped, so the order of the arguments does not matter.
                    if (i3 < 0) i3 = i3 * -1;
                    diff = i3.ToString();
                }
            }

            return diff;
        }

        /// <summary>
        /// Returns the sum of three integer strings as text, or empty text if any is null or not an
        /// integer. For example "10", "20" and "15" give "45".
        /// </summary>
        private string SumTreeValues(string val1, string val2, string val3)
        {
            string sum = "";

            if (val1 != null && val2 != null && val3 != null)
            {
                int n;
                bool isNumeric1 = int.TryParse(val1, out n);
                bool isNumeric2 = int.TryParse(val2, out n);
                bool isNumeric3 = int.TryParse(val3, out n);

                if (isNumeric1 && isNumeric2 && isNumeric3)
                {
                    int i1 = Convert.ToInt32(val1);
                    int i2 = Convert.ToInt32(val2);
                    int i3 = Convert.ToInt32(val3);
                    sum = (i1 + i2 + i3).ToString();
                }
            }

            return sum;
        }

        /// <summary>
        /// Right-ear counterpart of the left SDH handler. textBox59 gets the absolute difference,
        /// and LS receives the shadow value under the unnumbered properties and the current value
        /// under the _4 properties.
        /// </summary>
        private void L1_Right_SDH_textBox_shadow_TextChanged(object sender, EventArgs e)
        {
            textBox59.Text = CalculateDiff(L1_Right_SDH_textBox.Text, L1_Right_SDH_textBox_shadow.Text);

            LS.H_Text_dB_Value = L1_Right_SDH_textBox_shadow.Text; 
            LS.H_Text_dB_Value_4= L1_Right_SDH_textBox.Text;

            LS.I_Text_dB_Value = L1_Right_SDH_textBox_shadow.Text; 
            LS.I_Text_dB_Value_4= L1_Right_SDH_textBox.Text;
        }
    }
}
