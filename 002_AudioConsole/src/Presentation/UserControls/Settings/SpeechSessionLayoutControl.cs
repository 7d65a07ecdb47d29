using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.Settings
{
    /// <summary>
    /// Settings page of the speech audiogram layout (UserSettingsManager.SpeechAudiogramLayout):
    /// which curves, scales and ICA mark lines the speech graphics draw, and how.
    /// </summary>
    public partial class SpeechSessionLayoutControl : UserControl, AudioConsole.Interfaces.IMultiLanguage
    {
        private Form _parent;

        public SpeechSessionLayoutControl(Form parent)
        {
            InitializeComponent();
            _parent = parent;
        }

        /// <summary>Copies the stored layout into the page.</summary>
        public void LoadValues()
        {
            SpeechAudiogramLayout layout = UserSettingsManager.GetInstance.SpeechAudiogramLayout;

            // Each control here has a matching line in SaveChanges, so a new setting must be added
            // to both.
            chkShowSpeechAudioGram.Checked = layout.ShowSpeechAudioGram;
            chkDualAudiogram.Checked = layout.DualAudiogram;
            chkAudiogramRotated.Checked = layout.AudiogramRotated;
            chkShowHVscale.Checked = layout.ShowHVscale;
            chkShowHLmidleSPLbottomscale.Checked = layout.ShowHLmidleSPLbottomscale;
            chkNormCurvSingleSyllabicPhone.Checked = layout.ShowNormCurvSingleSyllabicPhone;
            chkNormCurvMultiSyllabicPhone.Checked = layout.ShowNormCurvMultiSyllabicPhone;
            chkNormCurvSingleSyllabicFF.Checked = layout.ShowNormCurvSingleSyllabicFF;
            chkNormCurvMultiSyllabicFF.Checked = layout.ShowNormCurvMultiSyllabicFF;
            chkShow50procentHelpCutLine.Checked = layout.Show50procentHelpCutLine;
            chkShowPTAMiniature.Checked = layout.ShowPTAMiniature;

            chkIcaSoft.Checked = layout.ShowIcaMarkLineSoft;
            SetValue(numIcaSoft, layout.IcaMarkLineSoftVal);
            btnIcaSoftColor.BackColor = layout.IcaMarkLineSoftColor;
            chkIcaModerate.Checked = layout.ShowIcaMarkLineModerate;
            SetValue(numIcaModerate, layout.IcaMarkLineModerateVal);
            btnIcaModerateColor.BackColor = layout.IcaMarkLineModerateColor;
            chkIcaHard.Checked = layout.ShowIcaMarkLineHard;
            SetValue(numIcaHard, layout.IcaMarkLineHardVal);
            btnIcaHardColor.BackColor = layout.IcaMarkLineHardColor;

            SetValue(numLineTransparency, layout.LineBetweenSymbolsTransparency);
            txtSingleSyllabicLetter.Text = layout.SingleSyllabicGraphLetter;
            txtMultiSyllabicLetter.Text = layout.MultiSyllabicGraphLetter;
        }

        private static void SetValue(NumericUpDown box, int value)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // a stored value is clamped first. With a maximum of 100, a stored 120 shows as 100,
            // and SaveChanges then writes 100 back.
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        /// <summary>
        /// Writes the page into the stored layout, saves it and hands the two layout switches the
        /// speech graphics hold to both of them.
        /// </summary>
        public void SaveChanges()
        {
            SpeechAudiogramLayout layout = UserSettingsManager.GetInstance.SpeechAudiogramLayout;

            layout.ShowSpeechAudioGram = chkShowSpeechAudioGram.Checked;
            layout.DualAudiogram = chkDualAudiogram.Checked;
            layout.AudiogramRotated = chkAudiogramRotated.Checked;
            layout.ShowHVscale = chkShowHVscale.Checked;
            layout.ShowHLmidleSPLbottomscale = chkShowHLmidleSPLbottomscale.Checked;
            layout.ShowNormCurvSingleSyllabicPhone = chkNormCurvSingleSyllabicPhone.Checked;
            layout.ShowNormCurvMultiSyllabicPhone = chkNormCurvMultiSyllabicPhone.Checked;
            layout.ShowNormCurvSingleSyllabicFF = chkNormCurvSingleSyllabicFF.Checked;
            layout.ShowNormCurvMultiSyllabicFF = chkNormCurvMultiSyllabicFF.Checked;
            layout.Show50procentHelpCutLine = chkShow50procentHelpCutLine.Checked;
            layout.ShowPTAMiniature = chkShowPTAMiniature.Checked;

            layout.ShowIcaMarkLineSoft = chkIcaSoft.Checked;
            // The cast drops any fraction of the decimal Value.
            layout.IcaMarkLineSoftVal = (int)numIcaSoft.Value;
            layout.IcaMarkLineSoftColor = btnIcaSoftColor.BackColor;
            layout.ShowIcaMarkLineModerate = chkIcaModerate.Checked;
            layout.IcaMarkLineModerateVal = (int)numIcaModerate.Value;
            layout.IcaMarkLineModerateColor = btnIcaModerateColor.BackColor;
            layout.ShowIcaMarkLineHard = chkIcaHard.Checked;
            layout.IcaMarkLineHardVal = (int)numIcaHard.Value;
            layout.IcaMarkLineHardColor = btnIcaHardColor.BackColor;

            layout.LineBetweenSymbolsTransparency = (int)numLineTransparency.Value;
            layout.SingleSyllabicGraphLetter = txtSingleSyllabicLetter.Text;
            layout.MultiSyllabicGraphLetter = txtMultiSyllabicLetter.Text;

            // Runs after every field is copied, so the saved layout holds this page's values.
            UserSettingsManager.GetInstance.UpdateSpeechAudiogramLayout();

            // Without the main window or its right panel the layout is still saved; only the push
            // to the graphics is skipped.
            if (Forms.MainForm.GetInstance != null && Forms.MainForm.GetInstance.RightControl != null)
            {
                // The speech graphics keep their own copies of these two switches, so they are set
                // here and then redrawn.
                Forms.MainForm.GetInstance.RightControl.MainSpeechGraphics.Dual_Mono = layout.DualAudiogram;
                Forms.MainForm.GetInstance.RightControl.MainSpeechGraphics.Audiogram_Layout_Rotated = layout.AudiogramRotated;
                Forms.MainForm.GetInstance.RightControl.MainSpeechGraphics.Refresh();
            }
        }

        public void SetLanguage()
        {
            btnDefaultSettings.Text = LanguageManager.GetInstance.GetItem(143);
        }

        #region Events

        private void SettingChanged(object sender, EventArgs e)
        {
            // Apply is enabled only while a settings form instance exists.
            if (SettingsForm.GetInstance != null)
                SettingsForm.GetInstance.SetBtnApplyEnabled();
        }

        private void ColorButton_Click(object sender, EventArgs e)
        {
            // Shared by the colour buttons; any other sender fails the cast.
            Button button = (Button)sender;
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens on the button's current colour.
                dialog.Color = button.BackColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    button.BackColor = dialog.Color;
                    // Only OK changes the colour and enables Apply; cancelling leaves both as they
                    // were.
                    SettingChanged(sender, e);
                }
            }
        }

        /// <summary>Loads the stored layout again, dropping the edits not yet applied.</summary>
        private void btnDefaultSettings_Click(object sender, EventArgs e)
        {
            LoadValues();
        }

        #endregion Events
    }
}
