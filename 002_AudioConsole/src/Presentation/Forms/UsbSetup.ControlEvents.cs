/*
 * Event handlers for the USB setup form that keep linked sliders, labels and checkboxes consistent
 * and redraw the preview images. Slider positions are turned into display units by fixed scaling:
 * dB is the position times 5, often after subtracting 3. Several handlers enforce an order between
 * sliders, such as trackBar4 and trackBar16 never falling below trackBar3, and pairs of checkboxes
 * that clear each other. Level changes rebuild pictureBox1 through DrawdBlevelTestSequence, and
 * time sliders call DrawTimeTestSequence or DrawSISITimeTestSequence. Frequency checkboxes write 1
 * or 0 into the shared UserSettingsManager AirFrequencies array, then rebuild the start-frequency
 * combo boxes.
 */
#region 

using Quadetor.Common;

#endregion

#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using AudioConsole;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
#endregion

#pragma warning disable CS0168

namespace AudioConsole.Presentation.Forms
{
    public partial class UsbSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exposes the form's _autoTests list itself, so a caller that changes the returned list
        /// changes the form's list, and the setter replaces it outright.
        /// </summary>
        public List<AutoTestHelperObject> AutoTests
        {
            get { return _autoTests; }
            set { _autoTests = value; }
        }

        /// <summary>
        /// Paints a fresh chart bitmap and hands it to Pic1. It draws the frequency grid, a filled
        /// band at the top sized by trackBar5, a filled region below the trackBar4 level, dashed
        /// level markers and dB captions. Every logical coordinate goes through GetDPICorrectedVal,
        /// so the layout scales with the display. Pic1 is only read and has its Image set; the
        /// reference itself is never reassigned.
        /// </summary>
        private void DrawdBlevelTestSequence(ref System.Windows.Forms.PictureBox Pic1)
        {
            // The bitmap takes the DPI-corrected size of the picture box, so all the scaled
            // coordinates below land inside it.
            Bitmap bmp = new Bitmap(GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Width), GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Height));
            Graphics graph = Graphics.FromImage(bmp);
            Pen p1 = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            graph.FillRectangle(Brushes.WhiteSmoke,
                                0, 0,
                                bmp.Width, bmp.Height);
            Pen dashPen = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            dashPen.DashStyle = DashStyle.Dash;
            Font f = new Font("Arial", 8, FontStyle.Regular);
            // The top band starts at (46,21) and is 179 units wide, matching the grid from x=45 to
            // 225. Its height is trackBar5.Value*5, so a value of 4 gives a band 20 units tall
            // that ends at y=41.
            graph.FillRectangle(Brushes.DarkCyan,
                             GeneralHelper.GetInstance.GetDPICorrectedVal(46), GeneralHelper.GetInstance.GetDPICorrectedVal(21),
                             GeneralHelper.GetInstance.GetDPICorrectedVal(179), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar5.Value * 5)));

            GraphicsPath gPath = new GraphicsPath();
            PointF[] pArray ;
            // The trackBar4 level maps to y = Value*5 + 35, and a larger y sits lower on the
            // image. The outline depends on that y. A value of 20 gives y=135, which is above 125,
            // so the seven-point shape is used. A value of 16 gives 115, which picks the
            // five-point shape. A value of 10 gives 85, which falls to the four-point shape.
            if ((trackBar4.Value * 5) + 35 > 125)
            {
                // Starts at (46,105), reaches the level at x=75, runs along it to x=210, then goes
                // to (225,125) and down to the baseline at y=130 before returning along it to
                // x=45. Points 4 and 5 are the same point.
                pArray = new PointF[7];
                pArray[0] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(46), GeneralHelper.GetInstance.GetDPICorrectedVal(105));
                pArray[1] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar4.Value * 5) + 35));
                pArray[2] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(210), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar4.Value * 5) + 35));
                pArray[3] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(125));
                pArray[4] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
                pArray[5] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
                pArray[6] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
                gPath.AddLines(pArray);
            }
            else if ((trackBar4.Value * 5) + 35 > 105)
            {
                // Starts at (46,105), reaches the level at x=75, runs along it to the right edge
                // at x=225, then drops to the baseline at y=130 and returns to x=45.
                pArray = new PointF[5];
                pArray[0] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(46), GeneralHelper.GetInstance.GetDPICorrectedVal(105));
                pArray[1] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(trackBar4.Value * 5 + 35));
                pArray[2] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(trackBar4.Value * 5 + 35));
                pArray[3] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
                pArray[4] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
                gPath.AddLines(pArray);
            }
            else
            {
                // A plain rectangle from x=46 to 225, spanning the level line down to the baseline
                // at y=130.
                pArray = new PointF[4];
                
                pArray[0] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(46), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar4.Value * 5) + 35));
                pArray[1] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar4.Value * 5) + 35));
                pArray[2] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
                pArray[3] = new PointF(GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
                gPath.AddLines(pArray);
            }

            // Closing the figure joins the last point back to the first, so FillPath fills a
            // closed outline whichever branch built it.
            gPath.CloseFigure();


            graph.FillPath(Brushes.DarkCyan, gPath);
            // Top border at y=20 across the grid width, with three frequency captions placed above
            // it at y=1.
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            graph.DrawString(Convert.ToString("125 Hz"), f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            graph.DrawString(Convert.ToString("1 KHz"), f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(122), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            graph.DrawString(Convert.ToString("8 KHz"), f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(210), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            // Vertical grid lines sit at x=45 and 75, then every 15 units from 105 to 225. The
            // lines at 45, 135 and 225 start at y=15, so they stick up past the top border at
            // y=20.
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(120), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(120), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(135), GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(135), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(150), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(150), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(165), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(165), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(180), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(180), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(195), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(195), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(210), GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(210), GeneralHelper.GetInstance.GetDPICorrectedVal(130));
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(130));

            // Baseline at y=130, the bottom edge that every fill outline returns along.
            graph.DrawLine(p1, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal(130));

            
            // Fixed captions on the left, each with a short dashed tick into the grid, at y=25 and
            // y=105.
            graph.DrawString(Convert.ToString("-10dB"), f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1), GeneralHelper.GetInstance.GetDPICorrectedVal(19));
            graph.DrawLine(dashPen, GeneralHelper.GetInstance.GetDPICorrectedVal(35), GeneralHelper.GetInstance.GetDPICorrectedVal(25), GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(25));


            graph.DrawString(Convert.ToString("70dB"), f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1), GeneralHelper.GetInstance.GetDPICorrectedVal(100));
            graph.DrawLine(dashPen, GeneralHelper.GetInstance.GetDPICorrectedVal(35), GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(105));

            // When trackBar3 is shown, a dashed line is drawn across at its level (Value*5+35) and
            // labelled Value*5 dB at x=238. The label sits 4 units higher than the line. When
            // trackBar3 is hidden, a fixed line at y=55 labelled 20 dB is drawn instead, which is
            // exactly where a trackBar3 value of 4 would put it (4*5+35=55 and 4*5=20).
            if (trackBar3.Visible == true)
            {
                graph.DrawLine(dashPen, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar3.Value * 5) + 35), GeneralHelper.GetInstance.GetDPICorrectedVal(235), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar3.Value * 5) + 35));
                int dbNumber = trackBar3.Value*5;
                graph.DrawString(dbNumber.ToString() + "dB" , f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(238), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar3.Value * 5) + 31));
            }
            else
            {
                graph.DrawLine(dashPen, GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(55), GeneralHelper.GetInstance.GetDPICorrectedVal(235), GeneralHelper.GetInstance.GetDPICorrectedVal(55));

                int dbNumber = 20;
                graph.DrawString(dbNumber.ToString() + "dB", f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(238), GeneralHelper.GetInstance.GetDPICorrectedVal(51));
            }
            // A short dashed tick at the right edge marks the trackBar4 level, with its dB caption
            // beside it using the same 4-unit offset.
            graph.DrawLine(dashPen, GeneralHelper.GetInstance.GetDPICorrectedVal(225), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar4.Value * 5) + 35), GeneralHelper.GetInstance.GetDPICorrectedVal(235), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar4.Value * 5) + 35));
            int dBNumber = trackBar4.Value * 5;
            graph.DrawString(dBNumber.ToString() + "dB", f, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(238), GeneralHelper.GetInstance.GetDPICorrectedVal((trackBar4.Value * 5) + 31));

            // Assigning the image is what makes the redraw visible. Each call replaces the
            // previous bitmap.
            Pic1.Image = bmp;
        }

        private void trackBar2_ValueChanged(object sender, System.EventArgs e)
        {
            // This handler only redraws. The range label for trackBar2 is written in the trackBar8
            // handler.
            DrawTimeTestSequence(ref pictureBox1);
        }

        /// <summary>
        /// Updates the lower level and keeps dependent sliders ordered around it. trackBar4 is
        /// raised to at least trackBar3 before label24 is written, so the label shows the adjusted
        /// value. The chart is redrawn only after both clamps on trackBar4 and trackBar5 have run.
        /// </summary>
        private void trackBar3_ValueChanged(object sender, System.EventArgs e)
        {
            int val;
            int btmVal;
            btmVal = trackBar3.Value * 5;
            label8.Text = System.Convert.ToString(btmVal) + " dB.";
            if (trackBar4.Value < trackBar3.Value) trackBar4.Value = trackBar3.Value;
            val = trackBar4.Value * 5;
            label24.Text = System.Convert.ToString(val) + " dB.";
            // val2 reads trackBar5 with a 3-step offset: 3 gives 0 dB and 1 gives -10 dB. For
            // example, with trackBar3 at 6 (30 dB) and trackBar5 at 9 (val2 = 30), 35 > 30, so
            // trackBar5 becomes 25/5 + 3 = 8, which is 25 dB.
            int val2 = (trackBar5.Value - 3) * 5;
            // The trackBar5 level must stay at least 5 dB below the trackBar3 level. If it does
            // not, trackBar5 is moved to exactly 5 dB below it, since ((btmVal − 5) / 5) + 3
            // equals trackBar3.Value + 2.
            if (val2 + 5 > btmVal)
            {
                trackBar5.Value = ((btmVal - 5) / 5) + 3;
            }
            DrawdBlevelTestSequence(ref pictureBox1);
            // trackBar16 is kept at or above trackBar3 here and again in its own handler, so the
            // order holds whichever slider moves.
            if (trackBar16.Value < trackBar3.Value) trackBar16.Value = trackBar3.Value;
        }

        private void trackBar2_Scroll(object sender, System.EventArgs e)
        {
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any change of selection in comboBox1 reruns InitAutoTestSetup.
            InitAutoTestSetup();
        }

        /// <summary>
        /// The mirror of the trackBar3 clamp, seen from trackBar5. If trackBar5 comes within 5 dB
        /// of the trackBar3 level, trackBar3 is pushed up to (val+5)/5, which equals
        /// trackBar5.Value-2 exactly because val+5 is always a multiple of 5. For example,
        /// trackBar5 at 9 gives 30 dB, and trackBar3 at 6 (30 dB) becomes 7 (35 dB).
        /// </summary>
        private void trackBar5_ValueChanged(object sender, System.EventArgs e)
        {
            int val;
            val = (trackBar5.Value - 3) * 5;
            label11.Text = System.Convert.ToString(val) + " dB.";
            int bottomVal = trackBar3.Value * 5;
            if (val + 5 > bottomVal)
            {
                trackBar3.Value = ((val + 5) / 5);

            }
            DrawdBlevelTestSequence(ref pictureBox1);
        }

        /// <summary>
        /// A shared click handler for the frequency checkboxes. Each checkbox's Tag holds its index
        /// into AirFrequencies, so the sender must be a CheckBox with a non-null Tag. The flag is
        /// set to 1 when checked and 0 when unchecked. Both combo-box initialisers run after the
        /// array is updated, so they see the new flag.
        /// </summary>
        private void FreqSelect_0_Click(object sender, System.EventArgs e)
        {

            System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
            int tag = GeneralHelper.GetInstance.ConvertFromStringToInt(checkBox.Tag.ToString());
            if (checkBox.Checked) UserSettingsManager.GetInstance.AirFrequencies[tag] = 1;
            if (!checkBox.Checked) UserSettingsManager.GetInstance.AirFrequencies[tag] = 0;
            InitStartUpFreqComboBox();
            InitWeberStartFreqComboBox();
        }

        /// <summary>
        /// Left and right start-up are exclusive. Checking one clears the other, and unchecking
        /// leaves both clear.
        /// </summary>
        private void checkBoxLeftStartUp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxLeftStartUp.Checked) checkBoxRightStartUp.Checked = false;
        }

        private void checkBoxRightStartUp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxRightStartUp.Checked) checkBoxLeftStartUp.Checked = false;
        }

        private void trackBar5_Scroll(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Same offset mapping as trackBar5: a value of 0 shows -15 dB and 3 shows 0 dB.
        /// </summary>
        private void trackBar6_ValueChanged(object sender, System.EventArgs e)
        {
            int val;
            val = (trackBar6.Value - 3) * 5;
            label17.Text = System.Convert.ToString(val) + " dB.";
        }

        /// <summary>
        /// The slider counts tenths of a second, so a value of 25 shows 2.5 s.
        /// </summary>
        private void trackBar7_ValueChanged(object sender, System.EventArgs e)
        {
            float val;
            float time = (float)10.00;
            val = (trackBar7.Value) / time;
            label19.Text = System.Convert.ToString(val) + " s.";
        }

        /// <summary>
        /// Expands groupBox6 to 110 units while fixed tone length is checked and collapses it to 40
        /// otherwise. checkBox2 is cleared on any change of this box, including unchecking.
        /// </summary>
        private void checkBoxFixedTonelength_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (checkBoxFixedTonelength.Checked==true)groupBox6.Height=GeneralHelper.GetInstance.GetDPICorrectedVal(110);
            else groupBox6.Height=GeneralHelper.GetInstance.GetDPICorrectedVal(40);
            if (checkBox2.Checked == true) checkBox2.Checked = false;
        }

        private void trackBar8_ValueChanged(object sender, System.EventArgs e)
        {
            // trackBar8 is the lower end of a range whose upper end is trackBar2. The upper end is
            // raised first so the label never shows min above max. For example, 3 and 10 show "3 -
            // 10 s.", and label3 mirrors the same text.
            if (trackBar2.Value < trackBar8.Value) trackBar2.Value = trackBar8.Value;
            label21.Text = System.Convert.ToString(trackBar8.Value) + " - " + System.Convert.ToString(trackBar2.Value) + " s.";
            label3.Text = label21.Text;
            DrawTimeTestSequence(ref pictureBox1);

        }

        private void trackBar8_Scroll(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shows the value as whole seconds, then redraws the time chart.
        /// </summary>
        private void trackBar9_ValueChanged(object sender, System.EventArgs e)
        {
            label23.Text = System.Convert.ToString(trackBar9.Value) + " s.";
            DrawTimeTestSequence(ref pictureBox1);
        }

        private void trackBar4_Scroll(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// checkBox2 excludes checkBox3 and fixed tone length. checkBox6 and checkBox10 are visible
        /// only while checkBox2 is checked.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                if (checkBox3.Checked == true) checkBox3.Checked = false;
                if (checkBoxFixedTonelength.Checked == true) checkBoxFixedTonelength.Checked = false;
                checkBox6.Visible = true;
            
                checkBox10.Visible = true;
            }
            else
            {
               
                checkBox6.Visible = false;
                
                checkBox10.Visible = false;
            }
        }

        /// <summary>
        /// Only checking clears checkBox2. Unchecking checkBox3 leaves checkBox2 as it is.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox3.Checked == true)
            {
                if (checkBox2.Checked == true) checkBox2.Checked = false;
            }
        }

        private void tabPage1_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Same (Value-3)*5 dB mapping as the other offset sliders.
        /// </summary>
        private void trackBar11_ValueChanged(object sender, System.EventArgs e)
        {
            int val;
            val = (trackBar11.Value - 3) * 5;
            label28.Text = System.Convert.ToString(val) + " dB.";
        }

        private void groupBox5_Enter(object sender, System.EventArgs e)
        {
        }

        
        private void label31_Click(object sender, System.EventArgs e)
        {
        }

        private void label32_Click(object sender, System.EventArgs e)
        {
        }

        private void trackBar13_Scroll(object sender, System.EventArgs e)
        {
        }   

        /// <summary>
        /// trackBar12, trackBar13 and trackBar14 each rebuild the chart in pictureBox2 from their
        /// current values.
        /// </summary>
        private void trackBar12_ValueChanged(object sender, System.EventArgs e)
        {
            DrawSISITimeTestSequence(ref pictureBox2);
            
        }

        private void trackBar13_ValueChanged(object sender, System.EventArgs e)
        {
            DrawSISITimeTestSequence(ref pictureBox2);
        }

        private void trackBar14_Scroll(object sender, System.EventArgs e)
        {
        }

        private void label34_Click(object sender, System.EventArgs e)
        {
        }

        private void label33_Click(object sender, System.EventArgs e)
        {
        }

        private void trackBar14_ValueChanged(object sender, System.EventArgs e)
        {
            DrawSISITimeTestSequence(ref pictureBox2);
        }

        private void FreqSelect_0_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxFixedTonelenght_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turning the assistant on expands its group box to 177 units and disables button1 if any
        /// assistant text box is empty. If all are filled, button1 keeps its current state. Turning
        /// it off collapses the box to 40 units and always re-enables button1.
        /// </summary>
        private void cbMaskingAssistant_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbMaskingAssistant.Checked) {
                gbMaskingAssistant.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(177);
                foreach (TextBox txtBox in _maskingAssistantTextBoxes)
                {
                    if (txtBox.Text == string.Empty)
                    {
                        button1.Enabled = false;
                        break;
                    }
                }

            } else {
                gbMaskingAssistant.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(40);
                if (!button1.Enabled) button1.Enabled = true;
            }
        }

        /// <summary>
        /// Typed keys other than digits and control characters such as Backspace are swallowed by
        /// marking them handled.
        /// </summary>
        private void txtBoxes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtBoxes_TextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            // Only assistant boxes affect button1. It is enabled when the assistant is off or
            // every assistant box has text.
            if (_maskingAssistantTextBoxes.Contains(txtBox))
            {
                // Scans every assistant box with no early exit, so allFilled ends false if even
                // one box is empty.
                bool allFilled = true;
                foreach (TextBox box in _maskingAssistantTextBoxes)
                {
                    if (box.Text == string.Empty) allFilled = false;
                }
                button1.Enabled = !cbMaskingAssistant.Checked || allFilled;
            }
        }

        private void trackBar10_ValueChanged(object sender, EventArgs e)
        {
            // The sign is reversed compared with the other level sliders: a value of 1 shows 10
            // dB, 3 shows 0 dB and 5 shows -10 dB.
            int val = (trackBar10.Value - 3) * -5;
            label39.Text = System.Convert.ToString(val) + " dB.";
        }

        /// <summary>
        /// checkBox9 excludes checkBox4. While checkBox9 is checked, trackBar10 and both of its
        /// labels are shown, and unchecking hides all three.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox9.Checked== true) 
            { 
                checkBox4.Checked = false;
                label38.Visible = true;
                label39.Visible = true;
                trackBar10.Visible = true;
            }
            else
            {
                label38.Visible = false;
                label39.Visible = false;
                trackBar10.Visible = false;
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking clears checkBox9, so both boxes can be clear at once.
            if (checkBox4.Checked == true) checkBox9.Checked = false;
        }

        private void trackBarStartLvlWeber_ValueChanged(object sender, EventArgs e)
        {
            // Start level uses the same (Value-3)*5 dB mapping, so 7 shows 20 dB.
            int val = (trackBarStartLvlWeber.Value - 3) * 5;
            lblStartLvlWeberVal.Text = System.Convert.ToString(val) + " dB.";
        }
        private void cmbStartFreqWeber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of the Weber start frequency reruns UpdateTrackbarStartLevelWeber.
            UpdateTrackbarStartLevelWeber();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The note is shown exactly while checkBox1 is unchecked.
            lblSetNotHeardNote.Visible = !checkBox1.Checked;
        }

        private void trackBar15_ValueChanged(object sender, EventArgs e)
        {
            // No offset here, so a value of 8 shows 40 dB.
            int val = (trackBar15.Value *5);
            label41.Text = System.Convert.ToString(val) + " dB.";
        }

        private void CB_Suggest_Reset_CheckedChanged(object sender, EventArgs e)
        {
            // The retest panel's visibility follows the checkbox directly.
            panel_LowerTh_Retest.Visible = CB_Suggest_Reset.Checked;
        }

        private void trackBar16_ValueChanged(object sender, EventArgs e)
        {
            // The clamp runs before the label is written, so label43 always shows the value after
            // clamping. With trackBar3 at 6, trying to set 4 ends at 6, shown as 30 dB.
            if (trackBar16.Value < trackBar3.Value) trackBar16.Value = trackBar3.Value;
            int val = (trackBar16.Value * 5);
            label43.Text = System.Convert.ToString(val) + " dB.";
        }

        private void trackBar17_ValueChanged(object sender, EventArgs e)
        {
            // Steps of 100 ms, so a value of 5 shows 500 ms.
            float val = (trackBar17.Value * 100);
            label44.Text = System.Convert.ToString(val) + " ms.";
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true and
        /// the container exists, then always lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
