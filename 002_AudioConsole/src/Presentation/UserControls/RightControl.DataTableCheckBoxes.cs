/*
 * Builds the table rows behind each curve checkbox and stores them in that checkbox's Tag, as a
 * list of AudioSessionTableItem. Localized labels are fetched once, and a local factory turns each
 * combination of output, curve level and aid state into a header row followed by left, right and
 * binaural rows. The 24 HL, MCL and UCL checkboxes each get their own list. The SISI checkbox gets
 * a hand-built list, and the tab's session table receives that same list. The checkbox fields must
 * already be created before this runs, because reading Tag through a null field throws a
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    public partial class RightControl : UserControl, IMultiLanguage
    {
        private void InitializeDataTableCheckBoxes()
        {
            // Each label is looked up once from the language manager. The rows copy these strings
            // when they are built, so the lists carry the texts of the language active at this
            // call.
            string leftText = LanguageManager.GetInstance.GetItem(304);
            string rightText = LanguageManager.GetInstance.GetItem(305);
            string binauralText = LanguageManager.GetInstance.GetItem(790);
            string airText = LanguageManager.GetInstance.GetItem(267);
            string boneText = LanguageManager.GetInstance.GetItem(268);
            string freeFieldText = LanguageManager.GetInstance.GetItem(827);
            string insertPhoneText = LanguageManager.GetInstance.GetItem(844);
            string hlText = LanguageManager.GetInstance.GetItem(836);
            string mclText = LanguageManager.GetInstance.GetItem(786);
            string uclText = LanguageManager.GetInstance.GetItem(785);
            string aidedText = LanguageManager.GetInstance.GetItem(834);
            string unaidedText = LanguageManager.GetInstance.GetItem(835);

            // Every call returns a new four-row list in fixed order. Index 0 is a header with no
            // output and no curve. Indexes 1, 2 and 3 are left (blue), right (red) and binaural
            // (black). These three rows share the one curveType and use the three outputs passed
            // in.
            Func<string, string, string, SignalOutput, SignalOutput, SignalOutput, CurveType, List<AudioSessionTableItem>> createItems =
                (outputText, curveText, aidText, leftOutput, rightOutput, binauralOutput, curveType) =>
                {
                    List<AudioSessionTableItem> items = new List<AudioSessionTableItem>();
                    // Only the header caption combines the three labels, joined by " - ". For the
                    // first checkbox below, that gives the air label, the HL label and the aided
                    // label.
                    items.Add(new AudioSessionTableItem(SignalOutput.NoSignalOutput, CurveType.NoCurve, Brushes.Black, outputText + " - " + curveText + " - " + aidText));
                    items.Add(new AudioSessionTableItem(leftOutput, curveType, Brushes.Blue, leftText));
                    items.Add(new AudioSessionTableItem(rightOutput, curveType, Brushes.Red, rightText));
                    items.Add(new AudioSessionTableItem(binauralOutput, curveType, Brushes.Black, binauralText));
                    return items;
                };

            // Each assignment calls the factory again, so no two checkboxes share a list. Tracing
            // cbAIR_HL_AID gives a header, then AirConductorLeft, AirConductorRight and
            // AirConductorBinaural rows, all tagged HL_Aided. The eight HL lines run through four
            // outputs (air, bone, free field, insert phone), each in an aided and an unaided
            // variant.
            cbAIR_HL_AID.Tag = createItems(airText, hlText, aidedText, SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight, SignalOutput.AirConductorBinaural, CurveType.HL_Aided);
            cbAIR_HL_UNAID.Tag = createItems(airText, hlText, unaidedText, SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight, SignalOutput.AirConductorBinaural, CurveType.HL_UnAided);
            cbBC_HL_AID.Tag = createItems(boneText, hlText, aidedText, SignalOutput.BoneConductorLeft, SignalOutput.BoneConductorRight, SignalOutput.BoneConductorBinaural, CurveType.HL_Aided);
            cbBC_HL_UNAID.Tag = createItems(boneText, hlText, unaidedText, SignalOutput.BoneConductorLeft, SignalOutput.BoneConductorRight, SignalOutput.BoneConductorBinaural, CurveType.HL_UnAided);
            cbFF_HL_AID.Tag = createItems(freeFieldText, hlText, aidedText, SignalOutput.FreeFieldLeft, SignalOutput.FreeFieldRight, SignalOutput.FreeFieldBinaural, CurveType.HL_Aided);
            cbFF_HL_UNAID.Tag = createItems(freeFieldText, hlText, unaidedText, SignalOutput.FreeFieldLeft, SignalOutput.FreeFieldRight, SignalOutput.FreeFieldBinaural, CurveType.HL_UnAided);
            cbIP_HL_AID.Tag = createItems(insertPhoneText, hlText, aidedText, SignalOutput.InsertPhoneLeft, SignalOutput.InsertPhoneRight, SignalOutput.InsertPhoneBinaural, CurveType.HL_Aided);
            cbIP_HL_UNAID.Tag = createItems(insertPhoneText, hlText, unaidedText, SignalOutput.InsertPhoneLeft, SignalOutput.InsertPhoneRight, SignalOutput.InsertPhoneBinaural, CurveType.HL_UnAided);

            // The MCL group repeats the same output and aid pattern. Only the middle caption label
            // and the MCL curve types change.
            cbAIR_MCL_AID.Tag = createItems(airText, mclText, aidedText, SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight, SignalOutput.AirConductorBinaural, CurveType.MCL_Aided);
            cbAIR_MCL_UNAID.Tag = createItems(airText, mclText, unaidedText, SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight, SignalOutput.AirConductorBinaural, CurveType.MCL_UnAided);
            cbBC_MCL_AID.Tag = createItems(boneText, mclText, aidedText, SignalOutput.BoneConductorLeft, SignalOutput.BoneConductorRight, SignalOutput.BoneConductorBinaural, CurveType.MCL_Aided);
            cbBC_MCL_UNAID.Tag = createItems(boneText, mclText, unaidedText, SignalOutput.BoneConductorLeft, SignalOutput.BoneConductorRight, SignalOutput.BoneConductorBinaural, CurveType.MCL_UnAided);
            cbFF_MCL_AID.Tag = createItems(freeFieldText, mclText, aidedText, SignalOutput.FreeFieldLeft, SignalOutput.FreeFieldRight, SignalOutput.FreeFieldBinaural, CurveType.MCL_Aided);
            cbFF_MCL_UNAID.Tag = createItems(freeFieldText, mclText, unaidedText, SignalOutput.FreeFieldLeft, SignalOutput.FreeFieldRight, SignalOutput.FreeFieldBinaural, CurveType.MCL_UnAided);
            cbIP_MCL_AID.Tag = createItems(insertPhoneText, mclText, aidedText, SignalOutput.InsertPhoneLeft, SignalOutput.InsertPhoneRight, SignalOutput.InsertPhoneBinaural, CurveType.MCL_Aided);
            cbIP_MCL_UNAID.Tag = createItems(insertPhoneText, mclText, unaidedText, SignalOutput.InsertPhoneLeft, SignalOutput.InsertPhoneRight, SignalOutput.InsertPhoneBinaural, CurveType.MCL_UnAided);

            // The UCL group follows the same pattern with the UCL label and curve types. This
            // completes the 24 factory-built lists: 3 levels × 4 outputs × 2 aid states.
            cbAIR_UCL_AID.Tag = createItems(airText, uclText, aidedText, SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight, SignalOutput.AirConductorBinaural, CurveType.UCL_Aided);
            cbAIR_UCL_UNAID.Tag = createItems(airText, uclText, unaidedText, SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight, SignalOutput.AirConductorBinaural, CurveType.UCL_UnAided);
            cbBC_UCL_AID.Tag = createItems(boneText, uclText, aidedText, SignalOutput.BoneConductorLeft, SignalOutput.BoneConductorRight, SignalOutput.BoneConductorBinaural, CurveType.UCL_Aided);
            cbBC_UCL_UNAID.Tag = createItems(boneText, uclText, unaidedText, SignalOutput.BoneConductorLeft, SignalOutput.BoneConductorRight, SignalOutput.BoneConductorBinaural, CurveType.UCL_UnAided);
            cbFF_UCL_AID.Tag = createItems(freeFieldText, uclText, aidedText, SignalOutput.FreeFieldLeft, SignalOutput.FreeFieldRight, SignalOutput.FreeFieldBinaural, CurveType.UCL_Aided);
            cbFF_UCL_UNAID.Tag = createItems(freeFieldText, uclText, unaidedText, SignalOutput.FreeFieldLeft, SignalOutput.FreeFieldRight, SignalOutput.FreeFieldBinaural, CurveType.UCL_UnAided);
            cbIP_UCL_AID.Tag = createItems(insertPhoneText, uclText, aidedText, SignalOutput.InsertPhoneLeft, SignalOutput.InsertPhoneRight, SignalOutput.InsertPhoneBinaural, CurveType.UCL_Aided);
            cbIP_UCL_UNAID.Tag = createItems(insertPhoneText, uclText, unaidedText, SignalOutput.InsertPhoneLeft, SignalOutput.InsertPhoneRight, SignalOutput.InsertPhoneBinaural, CurveType.UCL_UnAided);

            // SISI bypasses the factory and has three rows: a header, then air-conduction left and
            // right, with no binaural row. Every row uses NoCurve, and the header caption is a
            // fixed literal rather than a looked-up label.
            cbSISI.Tag = new List<AudioSessionTableItem>()
            {
                new AudioSessionTableItem(SignalOutput.NoSignalOutput, CurveType.NoCurve, Brushes.Black, "SISI 1dB"),
                new AudioSessionTableItem(SignalOutput.AirConductorLeft, CurveType.NoCurve, Brushes.Blue, leftText),
                new AudioSessionTableItem(SignalOutput.AirConductorRight, CurveType.NoCurve, Brushes.Red, rightText)
            };
            // The cast cannot yield null, because Tag was assigned a List just above. The tab's
            // session table and the checkbox hold the same list instance, so a change made through
            // either one is visible through the other.
            AudioSessionTableControlInTab.SisiItems = cbSISI.Tag as List<AudioSessionTableItem>;
        }
    }
}
