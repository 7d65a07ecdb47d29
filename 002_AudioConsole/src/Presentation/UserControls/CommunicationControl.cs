/*
 * Provides a panel of three toggle buttons: two start and stop audio streaming engines, and the
 * third shows a settings form above the control. The owner must assign
 * StreamingEngineOprToPatientNew and StreamingEnginePatientToOprNew before InitButtons or any
 * toggle runs, because these members call Running on them directly. When the connected device
 * reports Device_is_ATM4, the talk-forward toggle also writes channel routing values to it, and
 * turning talk-forward on unmutes the operator headset input through MainForm. Button images are
 * resized to imgSize, which is set in the Load handler. SetLanguage builds tooltips from
 * LanguageManager items and the configured speech control keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.Properties;
using BusinessLogic.AudioStreaming;
using Quadetor.Common;
using AudioConsole.Presentation;

namespace AudioConsole.Presentation.UserControls
{
    public class CommunicationControl : UserControl, IMultiLanguage
    {
        private readonly ToolTip toolTip = new ToolTip();
        private IContainer components = null;

        private StreamingEngine _streamingEngineOprToPatientNew = null;
        /// <summary>
        /// Engine started and stopped by the talk-forward toggle, cbOperatorToPatientComm.
        /// </summary>
        public StreamingEngine StreamingEngineOprToPatientNew { 
            get 
            {
                return _streamingEngineOprToPatientNew;
            }
            set
            { 
                _streamingEngineOprToPatientNew = value;
            }
        }

        private StreamingEngine _streamingEnginePatientToOprNew = null;
        /// <summary>
        /// Engine started and stopped by the talk-back toggle, cbPatientToOperatorComm.
        /// </summary>
        public StreamingEngine StreamingEnginePatientToOprNew
        {
            get
            {
                return _streamingEnginePatientToOprNew;
            }
            set
            {
                _streamingEnginePatientToOprNew = value;
            }
        }

        /// <summary>
        /// Exposed so other code can set Checked, which runs the same CheckedChanged handler as a
        /// click.
        /// </summary>
        public CheckBox CbOperatorToPatientComm
        {
            get
            {
                return cbOperatorToPatientComm;
            }
            set
            {
                cbOperatorToPatientComm = value;
            }
        }

        public CheckBox CbPatientToOperatorComm
        {
            get
            {
                return cbPatientToOperatorComm;
            }
            set
            {
                cbPatientToOperatorComm = value;
            }
        }

        public CheckBox Button_CommunicateSettings
        {
            get
            {
                return button_CommunicateSettings;
            }
            set
            {
                button_CommunicateSettings = value;
            }
        }

        /// <summary>
        /// Created with the control; its visibility follows the settings toggle rather than being
        /// opened as a dialog.
        /// </summary>
        public communicateSettings Form_CommunicateSettings { get; set; } = new communicateSettings();

        /// <summary>
        /// Links the settings form to its toggle through Tag and starts the form hidden, matching
        /// the toggle's default unchecked state.
        /// </summary>
        internal void InitOneTime()
        {
            Form_CommunicateSettings.Tag = Button_CommunicateSettings;
            Form_CommunicateSettings.Visible = false;
        }

        /// <summary>
        /// Syncs both toggles with engines that may already be running. Setting Checked raises
        /// CheckedChanged when the value changes, so the handlers run, and their Running checks
        /// skip a second Start or Stop. imgSize is set only in the Load handler.
        /// </summary>
        public void InitButtons()
        {
            if (_streamingEnginePatientToOprNew.Running)
            {
                cbPatientToOperatorComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkBack_on, imgSize, true);
                cbPatientToOperatorComm.Checked = true;
            }
            else
            {               
                cbPatientToOperatorComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkBack_off, imgSize, true);
                cbPatientToOperatorComm.Checked = false;
            }
            if (_streamingEngineOprToPatientNew.Running)
            {
                cbOperatorToPatientComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkForward_On, imgSize, true);
                cbOperatorToPatientComm.Checked = true;
            }
            else
            {
                cbOperatorToPatientComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkForward_Off2, imgSize, true);
                cbOperatorToPatientComm.Checked = false;
            }
        }


        /// <summary>
        /// Constructor
        /// </summary>  
        public CommunicationControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Centers the settings form horizontally over the toggle and puts its bottom edge at the
        /// toggle's top, in screen coordinates. Example: a form 300 wide and a toggle 88 wide give
        /// DeltaWidth 106, so the form's left edge sits 106 px left of the toggle.
        /// </summary>
        private void button_CommunicateSettings_CheckedChanged(object sender, EventArgs e)
        {

            Point absoluteLocation = Button_CommunicateSettings.PointToScreen(Point.Empty);
            int DeltaWidth = (Form_CommunicateSettings.Width - Button_CommunicateSettings.Width) / 2;

            Form_CommunicateSettings.Location = new Point(absoluteLocation.X - DeltaWidth, absoluteLocation.Y - (Form_CommunicateSettings.Height));

            Form_CommunicateSettings.Visible = Button_CommunicateSettings.Checked;
        }

        private void cbPatientToOperatorComm_CheckedChanged(object sender, EventArgs e)
        {
            // Disabled while the engine starts or stops so further clicks are ignored until the
            // change completes.
            cbPatientToOperatorComm.Enabled = false;
            if (cbPatientToOperatorComm.Checked)
            {
                cbPatientToOperatorComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkBack_on, imgSize, true);

                if (!_streamingEnginePatientToOprNew.Running)
                    _streamingEnginePatientToOprNew.Start();
            }
            else
            {
                if (_streamingEnginePatientToOprNew.Running)
                    _streamingEnginePatientToOprNew.Stop();

                cbPatientToOperatorComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkBack_off, imgSize, true);
             }
            cbPatientToOperatorComm.Enabled = true;
        }

        /// <summary>
        /// Talk-forward toggle. Turning it on for an ATM4 device clears Intr on CH1 and CH2, starts
        /// the engine, then sets CH3 input, output, attenuation and Intr, and calls Execute after
        /// all values are written.
        /// </summary>
        private void cbOperatorToPatientComm_CheckedChanged(object sender, EventArgs e)
        {
            cbOperatorToPatientComm.Enabled = false;

            try
            {
                if (cbOperatorToPatientComm.Checked)
                {
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value=false;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value=false;
                        if (!_streamingEngineOprToPatientNew.Running)
                            _streamingEngineOprToPatientNew.Start();

                        ///LINE IN  11 -> Patient output  4
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH3.Input_selector_1.Value = (byte)11;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH3.Output_selector.Value = (byte)4;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH3.Att_1.dB_10del = 900;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH3.Intr.Value=true;

                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else
                    {
                        if (!_streamingEngineOprToPatientNew.Running)
                        {
                            _streamingEngineOprToPatientNew.Start();
                        }
                    }
                    // Reached through MainForm's singleton and done for both device kinds, so the
                    // operator's input is live whenever talk-forward is on.
                    MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.InputDevice.AudioEndpointVolume.Mute = false;
                    cbOperatorToPatientComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkForward_On,
                        imgSize, true);
                }
                else
                {
                    // On ATM4, turning off clears CH3 Intr and also stops the streaming engine
                    // started by the on path.
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH3.Intr.Value=false;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                        if (_streamingEngineOprToPatientNew.Running)
                            _streamingEngineOprToPatientNew.Stop();
                    }
                    else
                    {
                        if (_streamingEngineOprToPatientNew.Running)
                            _streamingEngineOprToPatientNew.Stop();
                    }

                    cbOperatorToPatientComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkForward_Off2,
                        imgSize, true);
                }
            }
            catch (Exception ex)
            {
                // Any failure from the device, the engine or the headset is shown as a message,
                // and the toggle is still re-enabled below.
                MessageBox.Show(ex.Message);
            }
            cbOperatorToPatientComm.Enabled = true;
        }

        /// <summary>
        /// Each talk tooltip appends its configured key in brackets after two spaces, e.g. the text
        /// of item 753 then "  [" key "]". The guard checks only SetupManager and LanguageManager;
        /// any other exception is swallowed, and tooltips set before it keep their new text.
        /// </summary>
        public void SetLanguage()
        {
            try
            {
                if (SetupManager.GetInstance != null && LanguageManager.GetInstance != null)
                { 
                    toolTip.SetToolTip(cbPatientToOperatorComm, LanguageManager.GetInstance.GetItem(753) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["TalkBack"].ToString() + "]");
                    toolTip.SetToolTip(cbOperatorToPatientComm, LanguageManager.GetInstance.GetItem(769) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["TalkThrough"].ToString() + "]");
                    toolTip.SetToolTip(Button_CommunicateSettings, LanguageManager.GetInstance.GetItem(805));
                }
            }
            catch (Exception)
            {
            }
        }

        #region Dispose / InitializeComponent
        /// <summary>
        /// Clean up used resources
        /// </summary>
        /// <param name="disposing">Are resources disposed?</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ...

        /// <summary>
        /// Target size for every button image, DPI-scaled from 80 x 40; it stays Size.Empty until
        /// the Load handler runs.
        /// </summary>
        Size imgSize;

        /// <summary>
        /// Replaces the designer images with resized copies once the control loads, because imgSize
        /// depends on the DPI helper.
        /// </summary>
        private void CommunicationControl_Load(object sender, EventArgs e)
        {
            imgSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(80), GeneralHelper.GetInstance.GetDPICorrectedVal(40));

            cbOperatorToPatientComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkForward_Off2, imgSize, true);
            cbPatientToOperatorComm.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_TalkBack_off, imgSize, true);
            Button_CommunicateSettings.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Communication, imgSize, true);

        }

        #endregion

        private Panel groupBoxTalkBack;
        private CheckBox cbOperatorToPatientComm;
        private CheckBox cbPatientToOperatorComm;
        private CheckBox button_CommunicateSettings;

        /// <summary>
        /// Initialize the controls
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationControl));
            this.groupBoxTalkBack = new System.Windows.Forms.Panel();
            this.cbOperatorToPatientComm = new System.Windows.Forms.CheckBox();
            this.cbPatientToOperatorComm = new System.Windows.Forms.CheckBox();
            this.button_CommunicateSettings = new System.Windows.Forms.CheckBox();
            this.groupBoxTalkBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTalkBack
            // 
            this.groupBoxTalkBack.Controls.Add(this.cbOperatorToPatientComm);
            this.groupBoxTalkBack.Controls.Add(this.cbPatientToOperatorComm);
            this.groupBoxTalkBack.Controls.Add(this.button_CommunicateSettings);
            this.groupBoxTalkBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTalkBack.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTalkBack.Name = "groupBoxTalkBack";
            this.groupBoxTalkBack.Size = new System.Drawing.Size(89, 146);
            this.groupBoxTalkBack.TabIndex = 35;
            this.groupBoxTalkBack.Text = "groupBox2";
            // 
            // cbOperatorToPatientComm
            // 
            this.cbOperatorToPatientComm.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOperatorToPatientComm.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.cbOperatorToPatientComm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOperatorToPatientComm.Image = global::AudioConsole.Properties.Resources.Icon_TalkForward_Off2;
            this.cbOperatorToPatientComm.Location = new System.Drawing.Point(0, 95);
            this.cbOperatorToPatientComm.Name = "cbOperatorToPatientComm";
            this.cbOperatorToPatientComm.Size = new System.Drawing.Size(88, 48);
            this.cbOperatorToPatientComm.TabIndex = 38;
            this.cbOperatorToPatientComm.UseVisualStyleBackColor = true;
            this.cbOperatorToPatientComm.CheckedChanged += new System.EventHandler(this.cbOperatorToPatientComm_CheckedChanged);
            // 
            // cbPatientToOperatorComm
            // 
            this.cbPatientToOperatorComm.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbPatientToOperatorComm.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.cbPatientToOperatorComm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPatientToOperatorComm.Image = ((System.Drawing.Image)(resources.GetObject("cbPatientToOperatorComm.Image")));
            this.cbPatientToOperatorComm.Location = new System.Drawing.Point(0, 47);
            this.cbPatientToOperatorComm.Name = "cbPatientToOperatorComm";
            this.cbPatientToOperatorComm.Size = new System.Drawing.Size(88, 49);
            this.cbPatientToOperatorComm.TabIndex = 37;
            this.cbPatientToOperatorComm.UseVisualStyleBackColor = true;
            this.cbPatientToOperatorComm.CheckedChanged += new System.EventHandler(this.cbPatientToOperatorComm_CheckedChanged);
            // 
            // button_CommunicateSettings
            // 
            this.button_CommunicateSettings.Appearance = System.Windows.Forms.Appearance.Button;
            this.button_CommunicateSettings.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.button_CommunicateSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CommunicateSettings.Image = ((System.Drawing.Image)(resources.GetObject("button_CommunicateSettings.Image")));
            this.button_CommunicateSettings.Location = new System.Drawing.Point(0, 0);
            this.button_CommunicateSettings.Name = "button_CommunicateSettings";
            this.button_CommunicateSettings.Size = new System.Drawing.Size(88, 48);
            this.button_CommunicateSettings.TabIndex = 36;
            this.button_CommunicateSettings.UseVisualStyleBackColor = true;
            this.button_CommunicateSettings.CheckedChanged += new System.EventHandler(this.button_CommunicateSettings_CheckedChanged);
            // 
            // CommunicationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxTalkBack);
            this.Name = "CommunicationControl";
            this.Size = new System.Drawing.Size(89, 146);
            this.Load += new System.EventHandler(this.CommunicationControl_Load);
            this.groupBoxTalkBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }


}
