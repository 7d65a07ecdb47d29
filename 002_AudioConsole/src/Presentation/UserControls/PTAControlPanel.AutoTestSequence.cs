/*
 * Finishes an automatic hearing test and draws its progress strip. When a run ends, one method
 * acts on the XML "auto completed" setting and another turns the panel back to manual testing: it
 * records the run's summary, restores the remembered manual-test settings and resets the clock and
 * layout. DrawTestsekvens paints every step of AutTestTable into a new bitmap for
 * AutotestpictureBox and moves or shows the per-step retest buttons in ReTest_BoxArray. The
 * drawing reads shared state: AutTesTableIndexState gives the current step, AutoTest_SessionState
 * the phase, and RetestIsCompleted together with each step's Retest_Eanbled decide whether an
 * extra retest column is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATlib;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.Presentation.Forms;
using Quadetor.Common;
using NAudio.Utils;
using NAudio.Wave;
using NAudio;
using System.Drawing.Drawing2D;
using AudioConsole.Properties;
using NAudio.Wave.SampleProviders;



namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Acts on the auto-completed mode from the XML parameters. NORMAL does nothing, and any
        /// value other than RESULT also falls through without action. RESULT lets the session
        /// manager decide whether XML3 data should be exported.
        /// </summary>
        private void PerformXMLAutoCompletedActivity()
        {
            try
            {
                switch (XMLParameters.GetInstance.AutoCompleted)
                {
                    case XMLParameter.NORMAL:
                        //do nothing
                        break;
                    case XMLParameter.RESULT:
                        // The "automatic completed" message on the following lines is shown
                        // whether or not HandleXml3Export returned true. The export only happens
                        // when it did.
                        if (SessionManager.GetInstance.HandleXml3Export())
                        {
                            // The output file name comes from the "XML2/XML3" interface settings
                            // entry. If that entry is not a GenericInterfaceSettings, the cast
                            // throws and the catch below reports it.
                            string outputfilenamedb = ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).OutputFilename;
                            PersistenceManager.GetInstance.GetInterfaceGateway2().ExportData(outputfilenamedb, AudioConsole.BusinessLogic.SessionManager.GetInstance.XML3InterfaceData);
                        }
                        // An exception from the export or the message box is shown to the
                        // operator in a message box.
                        MessageBox.Show(this, _TextAutomaticCompleted);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown and nothing is rethrown, so the caller goes
                // on as if the activity had finished.
                MessageBox.Show(this, ex.Message);
            }
        }

        //........................................................................
        //
        // FromAutToManualTest
        //
        //........................................................................
        private void FromAutToManualTest()
        {
            // The summary is only written for a run that was not cancelled. Slot 0 holds language
            // item 306, slot 1 the default test's friendly name and slot 2 the elapsed time. The
            // clock label must be read here, before it is reset to "0:00" further down.
            if (!AutTestCancel)
            {
                string MatchString = InstrumentManager.GetInstance.AutoTests[UserSettingsManager.GetInstance.AutomaticTest.DefaultTest].FriendlyName;

                SessionManager.GetInstance.A1.AutoTestInfo[0] = LanguageManager.GetInstance.GetItem(306);
                SessionManager.GetInstance.A1.AutoTestInfo[1] = MatchString;
                SessionManager.GetInstance.A1.AutoTestInfo[2] = label_timeClock.Text;

                // Joins the three slots into one line, e.g. "<item 306>: <test name>, 3:25".
                MainForm.GetInstance.RightControl.TestMethod = string.Format("{0}: {1}, {2}", SessionManager.GetInstance.A1.AutoTestInfo[0], SessionManager.GetInstance.A1.AutoTestInfo[1], SessionManager.GetInstance.A1.AutoTestInfo[2]);
            }


            // Resets State and moves FrameAutotest to its DPI-corrected top of 668.
            State = 0;
            FrameAutotest.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(668);

            // The masking group is only visible when the instrument reports the Masking_NB
            // feature.
            groupBoxMasking.Visible = Instrument.Feature.Masking_NB;

            // The remembered tone type, not-heard flag and manual-symbol flag are written after
            // LoadManualTest, so they win over whatever was loaded. UpdateManualTest is then
            // called with them in place.
            UserSettingsManager.GetInstance.LoadManualTest();
            PatientResponseDisable = false;
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor;
            // Brug til at starte på et nedre niveau, når Mogi-Ling testes, vi testes med brudd leddet.
            if (ControlWithBone)
                UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB = _autTestStartTmp;

            // Setting SelectedIndex raises the drop-down's SelectedIndexChanged event when the
            // index actually changes.
            PresentationToneTypeDropDown.SelectedIndex = RememberTestToneType;
            UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol = RememberNotHeardFlag;
            UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually = RememberManualInsertSymbol;
            UserSettingsManager.GetInstance.UpdateManualTest();


            SessionManager.GetInstance.LockControlKeys = true;              // Lås Med- og Sænk PaTest og CueButton
            // The start/stop buttons are enabled in both the left control and the main form, so
            // manual testing can be started again.
            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
            MainForm.GetInstance.EnableDisableStartStopTestButton(true);


            MainForm.GetInstance.RightControl.TabControl.Enabled = true;
            // Stores the panel's current width as the PTA operation control width.
            InstrumentManager.GetInstance.OperationControlPanelWidthPTA = Width;

            // Clears the elapsed-seconds counter and its label, so the next run starts counting
            // from zero.
            Seconds = 0;
            label_timeClock.Text = "0:00";
            tableLayoutPanel1.Visible = true;

            // The communication control is only made visible when the operator headset is found
            // and ready. Otherwise its visibility is left unchanged.
            if (Ocont.OperatorHeadsetNew.FoundAndReady)
            {
                communicationControl1.Visible = true;
            }

            // The container height is taken from tableLayoutPanel1 after that panel has been made
            // visible, so the container fits the manual-test layout.
            MainForm.GetInstance.RightControl.OperationControlContainer.Height = tableLayoutPanel1.Height;
            // Ends with no tone playing, an updated cursor and keyboard focus on the tone button.
            this.SetToneOff();
            UpdateCursor();
            buttonTone.Focus();
        }


        //........................................................................
        //
        // SetAutTimerT1
        //
        //........................................................................
        private void SetAutTimerT1(int timeVal)
        {
            // Arms AutTestT1 for one wait of timeVal, in the timer's own units. Clearing
            // AutTestT1_Out_of_time afterwards means a timeout from an earlier wait does not count
            // for this one.
            AutTestT1.Interval = timeVal;
            AutTestT1.Enabled = true;
            AutTestT1_Out_of_time = false;
        }


        //........................................................................
        //
        // Test om der har været noget retest - afgør visning af symboler for Ok og retest
        //
        //........................................................................
        private bool Is_Any_ReTest_activated()
        {
            // Scans every entry of AutTestTable without stopping early and returns true when at
            // least one has Retest_Eanbled set. An empty table returns false. Each entry is cast
            // to TestDataSet, so an entry of any other type throws.
            bool Retested = false;
            for (int i = 1; i <= AutTestTable.Count; i++)
            {
                if (((TestDataSet)AutTestTable[i - 1]).Retest_Eanbled)
                    Retested = true;

            }
            return Retested;

        }


        //........................................................................
        //
        // DrawTestsekvens : Tegn  
        //
        //........................................................................
        private void DrawTestsekvens()
        {
            // All sizes and positions go through GetDPICorrectedVal, so the strip scales with
            // screen DPI. len is the horizontal step between columns.
            int len = GeneralHelper.GetInstance.GetDPICorrectedVal(25);        // længden af en service bjælke
            int top = GeneralHelper.GetInstance.GetDPICorrectedVal(132);       // nord stillet topposition for alle elementerne.

            // ypos is the top of a normal step box. Pretest boxes and the retest column start 18
            // higher and are 18 taller. ypos_correct is the y of the progress line, and ypos_Pre
            // is where the retest buttons are placed.
            int ypos = GeneralHelper.GetInstance.GetDPICorrectedVal(79);
            int ypos_correct = GeneralHelper.GetInstance.GetDPICorrectedVal(140);
            int ypos_Pre = GeneralHelper.GetInstance.GetDPICorrectedVal(147);

            int boxWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(20);     // Boksens bredde
            int boxHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(48);    // Boksens højde

            TestDataSet td;
            // Varibel til at tegne sekvensen
            Bitmap myBoundingBox = new Bitmap(AutotestpictureBox.Width, AutotestpictureBox.Height);
            // A new bitmap is drawn for every call and becomes the picture box image at the end.
            // The Graphics is disposed only after the image has been handed over.
            Graphics p = Graphics.FromImage(myBoundingBox);

            Font font1 = SpecialFont.GetInstance.Font_Oswald_regular_12;
            Font font1a = SpecialFont.GetInstance.Font_Oswald_regular_12;
            Font font1Levels = SpecialFont.GetInstance.Font_Oswald_regular_10;
            Font font1Bold = SpecialFont.GetInstance.Font_Oswald_Bold_12;
            Pen blackPen = new Pen(Brushes.White, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            Pen gray = new Pen(Brushes.DimGray, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            Pen greenPen = new Pen(Brushes.LimeGreen, GeneralHelper.GetInstance.GetDPICorrectedVal(4));

            p.SmoothingMode = SmoothingMode.HighQuality;
            p.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            // The heading in the top-left corner is language item 317 followed by the default
            // automatic test's ToString text.
            p.DrawString(LanguageManager.GetInstance.GetItem(317) + ": " + InstrumentManager.GetInstance.AutoTests[UserSettingsManager.GetInstance.AutomaticTest.DefaultTest].ToString(), font1, Brushes.White, 5.0f, 5.0f);

            StringFormat strFormat = new StringFormat();
            // strFormat draws the frequency labels vertically. strFormat0 centres text both ways
            // inside its rectangle.
            strFormat.FormatFlags = StringFormatFlags.DirectionVertical;

            strFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            StringFormat strFormat0 = new StringFormat();
            strFormat0.Alignment = StringAlignment.Center;
            strFormat0.LineAlignment = StringAlignment.Center;


            // Start position
            int Start = GeneralHelper.GetInstance.GetDPICorrectedVal(26);
            // Step i (1-based) has its box at AutTestPostion + len * i. At a scale where
            // GetDPICorrectedVal returns its argument, Start 26 gives AutTestPostion 16, so step 1
            // starts at 41 and step 2 at 66.
            AutTestPostion = Start - GeneralHelper.GetInstance.GetDPICorrectedVal(10);
            // Heading pos for lige
            int headingVert = GeneralHelper.GetInstance.GetDPICorrectedVal(54) - Start / 2;
            if (headingVert < GeneralHelper.GetInstance.GetDPICorrectedVal(2)) headingVert = GeneralHelper.GetInstance.GetDPICorrectedVal(2);

            // put ">" for retest values in the test sequence

            if ((UserSettingsManager.GetInstance.AutomaticTest.DefaultTest == 7) && UserSettingsManager.GetInstance.AutomaticTest.ProposeRetest)
            {
                // Only when DefaultTest equals 7 and ProposeRetest is on, the retest threshold is
                // written as ">" plus its value, in bold retest colour at the left of the button
                // row.
                Rectangle rect = new Rectangle(0, GeneralHelper.GetInstance.GetDPICorrectedVal(148), GeneralHelper.GetInstance.GetDPICorrectedVal(60), GeneralHelper.GetInstance.GetDPICorrectedVal(26));
                p.DrawString(">" + UserSettingsManager.GetInstance.AutomaticTest.ProposeRetestThreshold.ToString(), font1Bold, RetestColorBrush, rect, strFormat0);
            }

            int tableWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(20);

            // Test sekvensbjælken
            int sekvens = AutTestTable.Count * len + (Start + GeneralHelper.GetInstance.GetDPICorrectedVal(8)) + GeneralHelper.GetInstance.GetDPICorrectedVal(8);

            Rectangle rect2;
            // While a retest exists and the session is not complete, a grey dot marks the column
            // just after the last step.
            if (Is_Any_ReTest_activated() || RetestIsCompleted)
            {
                sekvens = AutTestTable.Count * (len + 1) + (Start + GeneralHelper.GetInstance.GetDPICorrectedVal(8)) + GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                if (AutoTest_SessionState != ATestSessionState.CompleteActive)
                {
                    rect2 = new Rectangle(Start + len * (AutTestTable.Count + 1) - GeneralHelper.GetInstance.GetDPICorrectedVal(8), top, GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                    p.FillEllipse(Brushes.DimGray, rect2);
                }
            }

            int iRetest = 0;
            // An extra retest column is added at index Count + 1 whenever some step is flagged, a
            // retest is completed, or the retest phase is running. iRetest then shifts the end
            // marker one column right, and sekvens grows by one len.
            if (Is_Any_ReTest_activated() || RetestIsCompleted || AutoTest_SessionState == ATestSessionState.RetestActive)
            {
                iRetest = 1;
                sekvens = (AutTestTable.Count + iRetest) * len + (Start + GeneralHelper.GetInstance.GetDPICorrectedVal(8)) + GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                // The retest column is drawn as a tall box with the retest icon and the first
                // letter of language item 1065. An empty text there would make Substring throw.
                int pos = AutTestPostion + len * (AutTestTable.Count + 1);
                Rectangle rRect;
                p.FillRectangle(RetestColorBrush, pos, ypos - GeneralHelper.GetInstance.GetDPICorrectedVal(18), boxWidth, boxHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
                p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Retest_black, new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(20)), true, InterpolationMode.HighQualityBicubic), pos, ypos);
                rRect = new Rectangle(pos, GeneralHelper.GetInstance.GetDPICorrectedVal(110), boxWidth, GeneralHelper.GetInstance.GetDPICorrectedVal(16));
                p.DrawString(LanguageManager.GetInstance.GetItem(1065).Substring(0, 1), font1, Brushes.Black, rRect, strFormat0);

            }

            // The grey base line runs from tableWidth to sekvens. The green progress line drawn
            // next lies 1 pixel above it.
            p.DrawLine(gray, tableWidth, ypos_correct, sekvens, ypos_correct);

            // During the retest phase, progress is shown at the retest column: a green dot there
            // and a green line up to it.
            if (AutoTest_SessionState == ATestSessionState.RetestActive)
            {
                rect2 = new Rectangle(Start + len * (AutTestTable.Count + 1) - GeneralHelper.GetInstance.GetDPICorrectedVal(8), top, GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                p.FillEllipse(Brushes.LimeGreen, rect2);
                p.DrawLine(greenPen, tableWidth, ypos_correct - GeneralHelper.GetInstance.GetDPICorrectedVal(1), Start + len * (AutTestTable.Count + 1), ypos_correct - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            }
            else if (AutoTest_SessionState != ATestSessionState.CompleteActive)
            {
                // Otherwise, unless complete, the steps after the current index get grey dots. The
                // current position then gets a green dot drawn after them, which paints over the
                // grey. For example, with AutTesTableIndexState 3, columns 4..Count are grey first
                // and column 4 is then redrawn green.
                for (int i = AutTesTableIndexState + 1; i <= AutTestTable.Count; i++)
                {
                    rect2 = new Rectangle(Start + len * i - GeneralHelper.GetInstance.GetDPICorrectedVal(8), top, GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                    p.FillEllipse(Brushes.DimGray, rect2);
                }

                rect2 = new Rectangle(Start + len * (AutTesTableIndexState + 1) - GeneralHelper.GetInstance.GetDPICorrectedVal(8), top, GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                p.FillEllipse(Brushes.LimeGreen, rect2);
                p.DrawLine(greenPen, tableWidth, ypos_correct - GeneralHelper.GetInstance.GetDPICorrectedVal(1), Start + len * (AutTesTableIndexState + 1), ypos_correct - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            }

            // When complete, the green line reaches the end marker at column Count + iRetest + 1,
            // which turns green. If a retest column exists, it also gets a green check icon.
            if (AutoTest_SessionState == ATestSessionState.CompleteActive)
            {

                p.DrawLine(greenPen, tableWidth, ypos_correct - GeneralHelper.GetInstance.GetDPICorrectedVal(1), Start + len * (AutTestTable.Count + iRetest + 1), ypos_correct - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                rect2 = new Rectangle(Start + len * (AutTestTable.Count + iRetest + 1) - GeneralHelper.GetInstance.GetDPICorrectedVal(8), top, GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                p.FillEllipse(Brushes.LimeGreen, rect2);

                if (iRetest > 0)
                {
                    p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_correct_Green, new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(24), GeneralHelper.GetInstance.GetDPICorrectedVal(24)), true, InterpolationMode.HighQualityBicubic), AutTestPostion + len * (AutTestTable.Count + 1), GeneralHelper.GetInstance.GetDPICorrectedVal(36));

                }
            }
            else
            {
                // In any phase except complete, the end marker stays a grey dot.
                rect2 = new Rectangle(Start + len * (AutTestTable.Count + iRetest + 1) - GeneralHelper.GetInstance.GetDPICorrectedVal(8), top, GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(15));
                p.FillEllipse(Brushes.DimGray, rect2);
            }

            headingVert = GeneralHelper.GetInstance.GetDPICorrectedVal(34) - Start / 2;
            if (headingVert < 2)
                headingVert = GeneralHelper.GetInstance.GetDPICorrectedVal(2);

            Size img_Size = GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tjekpoint.Size);
            Image img = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.tjekpoint, img_Size, true, InterpolationMode.HighQualityBicubic);
            Rectangle img_rec = new Rectangle(0, 0, img_Size.Width, img_Size.Height);

            // Reset synbolbokse
            for (int i = 0; i < 22; i++)
            {
                // All 22 retest buttons are hidden first. Only the status cases below make some
                // visible again, so buttons of steps no longer meeting their conditions disappear.
                // ReTest_BoxArray must hold at least 22 entries.
                ReTest_BoxArray[i].Visible = false;
            }
            Rectangle sym_rect = new Rectangle(0, 0, img_Size.Width, img_Size.Height);

            // Draws one column per table entry. leftRight 0 uses lBrush and 1 uses rBrush, and any
            // other value draws no box. Pretest steps get the taller box.
            for (int i = 1; i <= AutTestTable.Count; i++)
            {
                int pos = AutTestPostion + len * i;
                td = (TestDataSet)AutTestTable[i - 1];
                if (td.leftRight == 0)
                {
                    if (td.Pretest)
                    {
                        p.FillRectangle(lBrush, pos, ypos - GeneralHelper.GetInstance.GetDPICorrectedVal(18), boxWidth, boxHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
                    }
                    else
                    {
                        p.FillRectangle(lBrush, pos, ypos, boxWidth, boxHeight);
                    }
                }
                if (td.leftRight == 1)
                {
                    if (td.Pretest)
                    {
                        p.FillRectangle(rBrush, pos, ypos - GeneralHelper.GetInstance.GetDPICorrectedVal(18), boxWidth, boxHeight + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
                    }
                    else
                    {
                        p.FillRectangle(rBrush, pos, ypos, boxWidth, boxHeight);
                    }
                }
                // The frequency is printed vertically near the box, converted from the step's
                // index by Conv.index_to_freq.
                p.DrawString(Conv.index_to_freq(td.Freq).ToString(), font1, Brushes.White, Start - GeneralHelper.GetInstance.GetDPICorrectedVal(15) + len * i + GeneralHelper.GetInstance.GetDPICorrectedVal(1), GeneralHelper.GetInstance.GetDPICorrectedVal(80), strFormat);
                sym_rect = new Rectangle(pos - GeneralHelper.GetInstance.GetDPICorrectedVal(4), GeneralHelper.GetInstance.GetDPICorrectedVal(59), boxWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(4), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                // Only non-pretest steps move their retest button, at RetestButtonIndex, under the
                // column at ypos_Pre. Pretest steps instead get the first letter of language item
                // 1070 under the box.
                if (!td.Pretest)
                {
                    // Retest button place
                    ReTest_BoxArray[td.RetestButtonIndex].Left = pos - GeneralHelper.GetInstance.GetDPICorrectedVal(3);
                    ReTest_BoxArray[td.RetestButtonIndex].Top = ypos_Pre;
                }
                else
                {
                    Rectangle rRect;
                    rRect = new Rectangle(pos - GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(110), boxWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(16));
                    p.DrawString(LanguageManager.GetInstance.GetItem(1070).Substring(0, 1), font1, Brushes.White, rRect, strFormat0);
                }


                // The button image is set for every step, pretest included: purple when a retest
                // is flagged, grey otherwise.
                if (td.Retest_Eanbled)
                {
                    //Color of button
                    ReTest_BoxArray[td.RetestButtonIndex].Image = AudioConsole.Properties.Resources.Icon_Retest_Purple;
                }
                else
                {
                    ReTest_BoxArray[td.RetestButtonIndex].Image = AudioConsole.Properties.Resources.Icon_Retest_gray;
                }


                Size symbolSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(24), GeneralHelper.GetInstance.GetDPICorrectedVal(24));
                // Picks the symbol above the box from td.Staus. Any value other than 0 to 4 draws
                // nothing. The dB text under the box comes from the current audiogram at the
                // step's side and frequency, except in case 0, which shows the configured start
                // level in dark grey.
                switch (td.Staus)
                {
                    case 0:
                        if (td.Pretest)
                        {
                        }
                        else
                        {
                            p.DrawString(UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB.ToString(), font1Levels, Brushes.DarkGray, sym_rect, strFormat0);
                        }
                        break;
                    case 2:
                        // In case 2 the attention icon replaces the green check when a retest is
                        // flagged. For non-pretest steps the retest button is shown whenever the
                        // retest feature is on.
                        if (td.Retest_Eanbled)
                        {
                            p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_attention_retest, symbolSize, true, InterpolationMode.HighQualityBicubic), AutTestPostion + len * i, GeneralHelper.GetInstance.GetDPICorrectedVal(36));
                        }
                        else
                        {
                            p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_correct_Green, symbolSize, true, InterpolationMode.HighQualityBicubic), AutTestPostion + len * i, GeneralHelper.GetInstance.GetDPICorrectedVal(36));
                        }
                        if (td.Pretest)
                        {
                        }
                        else
                        {
                            if (AutoTest_Retest_feature)
                            {
                                ReTest_BoxArray[td.RetestButtonIndex].Visible = true;
                            }
                            p.DrawString(Audiogram0.CurrentAudiogram[td.leftRight].Curve[td.Freq].dBLevel.ToString(), font1Levels, Brushes.White, sym_rect, strFormat0);
                        }
                        break;
                    case 1:
                        // In case 1 the down arrow is purple during the retest phase and yellow
                        // otherwise. No level text is drawn.
                        if (AutoTest_SessionState == ATestSessionState.RetestActive)
                        {
                            p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Arrow_Purple_down, symbolSize, true, InterpolationMode.HighQualityBicubic), AutTestPostion + len * i, GeneralHelper.GetInstance.GetDPICorrectedVal(36));
                        }
                        else
                        {
                            p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Arrow_Yellow_down, symbolSize, true, InterpolationMode.HighQualityBicubic), AutTestPostion + len * i, GeneralHelper.GetInstance.GetDPICorrectedVal(36));
                        }

                        break;
                    case 3: // Intet svar
                        p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Arrow_NoResponce_Left, symbolSize, true, InterpolationMode.HighQualityBicubic), AutTestPostion + len * i, GeneralHelper.GetInstance.GetDPICorrectedVal(36));
                        // In cases 3 and 4, when the retest feature is on, a non-pretest step's
                        // button visibility follows Retest_Eanbled.
                        if (!td.Pretest)
                        {
                            if (AutoTest_Retest_feature)
                            {
                                ReTest_BoxArray[td.RetestButtonIndex].Visible = td.Retest_Eanbled;
                            }
                            p.DrawString(Audiogram0.CurrentAudiogram[td.leftRight].Curve[td.Freq].dBLevel.ToString(), font1Levels, Brushes.White, sym_rect, strFormat0);
                        }
                        break;
                    case 4: // Intet svar
                        p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Arrow_NoResponce_Right, symbolSize, true, InterpolationMode.HighQualityBicubic), AutTestPostion + len * i, GeneralHelper.GetInstance.GetDPICorrectedVal(36));
                        if (!td.Pretest)
                        {
                            if (AutoTest_Retest_feature)
                            {
                                ReTest_BoxArray[td.RetestButtonIndex].Visible = td.Retest_Eanbled;
                            }
                            p.DrawString(Audiogram0.CurrentAudiogram[td.leftRight].Curve[td.Freq].dBLevel.ToString(), font1Levels, Brushes.White, sym_rect, strFormat0);

                        }
                        break;
                }
            }

            Rectangle sessionrect;
            // The phase banner sits at (260, 3), 150 by 30. Each phase gets its own fill colour
            // and a numbered label from 1 to 4 using language items 1070, 1071, 1065 and 1068.
            // ATestSessionState.None leaves the area empty.
            sessionrect = new Rectangle(GeneralHelper.GetInstance.GetDPICorrectedVal(260), GeneralHelper.GetInstance.GetDPICorrectedVal(3), GeneralHelper.GetInstance.GetDPICorrectedVal(150), GeneralHelper.GetInstance.GetDPICorrectedVal(30));

            switch (AutoTest_SessionState)
            {
                case ATestSessionState.None:
                    break;
                case ATestSessionState.RetestActive:
                    p.FillRectangle(RetestColorBrush, sessionrect);
                    p.DrawString("3. " + LanguageManager.GetInstance.GetItem(1065), font1, Brushes.Black, sessionrect, strFormat0);
                    break;
                case ATestSessionState.PretestActive:
                    p.FillRectangle(PretestColor_Brush, sessionrect);
                    p.DrawString("1. " + LanguageManager.GetInstance.GetItem(1070), font1, Brushes.Black, sessionrect, strFormat0);
                    break;
                case ATestSessionState.BasictestActive:
                    p.FillRectangle(BasicColor_Brush, sessionrect);
                    p.DrawString("2. " + LanguageManager.GetInstance.GetItem(1071), font1, Brushes.Black, sessionrect, strFormat0);
                    break;
                case ATestSessionState.CompleteActive:
                    p.FillRectangle(Brushes.Green, sessionrect);
                    p.DrawString("4. " + LanguageManager.GetInstance.GetItem(1068), font1, Brushes.Black, sessionrect, strFormat0);
                    break;

            }
            Size runnerSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(28), GeneralHelper.GetInstance.GetDPICorrectedVal(28));


            // The start runner is fixed near the left. The completion runner sits 3 past sekvens,
            // so it moves with the number of columns.
            p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Runner_Start, runnerSize, true, InterpolationMode.HighQualityBicubic), GeneralHelper.GetInstance.GetDPICorrectedVal(7), GeneralHelper.GetInstance.GetDPICorrectedVal(100));
            p.DrawImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Runner_Complete, runnerSize, true, InterpolationMode.HighQualityBicubic), sekvens + GeneralHelper.GetInstance.GetDPICorrectedVal(3), GeneralHelper.GetInstance.GetDPICorrectedVal(100));

            // Refresh repaints the picture box at once instead of waiting for the next paint
            // message.
            AutotestpictureBox.Image = myBoundingBox;
            AutotestpictureBox.Refresh();

            p.Dispose();
        }


        /// <summary>
        /// Draws a yellow downward arrow. The shaft runs 18 down from (x, y), and two thinner
        /// strokes go from (x - 7, y + 11) and (x + 7, y + 11) to the tip at (x, y + 18), all
        /// DPI-corrected.
        /// </summary>
        private void DrawTestArrow(ref Graphics g, int x, int y)
        {
            Pen pen = new Pen(Brushes.Yellow, GeneralHelper.GetInstance.GetDPICorrectedVal(5));
            Pen penB = new Pen(Brushes.Yellow, GeneralHelper.GetInstance.GetDPICorrectedVal(3));

            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Triangle;

            penB.StartCap = LineCap.Round;
            penB.EndCap = LineCap.Triangle;

            g.DrawLine(pen, x, y, x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
            g.DrawLine(penB, x - GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
            g.DrawLine(penB, x + GeneralHelper.GetInstance.GetDPICorrectedVal(7), y + GeneralHelper.GetInstance.GetDPICorrectedVal(11), x, y + GeneralHelper.GetInstance.GetDPICorrectedVal(18));
        }
    }
}
