/*
 * Runs the speech audiometer's self-calibration dialog: it plays a section of the current speech
 * material's calibration wav on the connected USB device and stores the level the device reports.
 * The constructor subscribes to the device's done and error events and shows the material and file
 * details. The Shown handler loads the file section and asks for its sound level, and whichever of
 * the two handlers runs then shows the result and reveals the exit button. A timer sweeps a green
 * line across a wave picture while the dialog waits. Closing the form unsubscribes from the device
 * events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using Quadetor.Common;


namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Implements the dialog forms to make a self calibration of the Speech Audiometer
    /// </summary>
    public class SpeechCalibration : Form
    {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// X position in pixels of the sweep line drawn by timer1_Tick; it wraps to 0 once it
        /// passes the image width.
        /// </summary>
        int _count= 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Constructor
        public SpeechCalibration()
        {
            InitializeComponent();
            //resize the form if dpi bigger than normal
            this.Size = GeneralHelper.GetInstance.GetDPICorrectedSize(582, 156);

          
            // The device object outlives this dialog, so these subscriptions are removed in
            // OnFormClosed; otherwise the device would keep calling into a closed form.
            USBManager.GetInstance.ConnectedDevice.OnCalibrationFileLevelFound_done += OnCalibrationFileLevelFound_done;
            USBManager.GetInstance.ConnectedDevice.OnCalibrationFileLevelFound_Error += OnCalibrationFileLevelFound_Error;
         
            //Set informations
            this.Text = LanguageManager.GetInstance.GetItem(771);
            this.label1.Text = LanguageManager.GetInstance.GetItem(799);
            // Shows the material name, calibration file, start position and length that the Shown
            // handler sends to the device.
            this.label2.Text = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialFriendlyName + " CalFile: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName + " StartPos:" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalStartPos.ToString() + " Length:" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalLenght.ToString();
            this.button1.Text = LanguageManager.GetInstance.GetItem(3);
            // The exit button stays hidden until the done or error handler runs, and the title bar
            // has no close box, so the dialog waits for the device's answer.
            this.button1.Visible = false;
        }


        void OnCalibrationFileLevelFound_done(object sender, EventArgs e)
        {
            // The level is stored first, then the single-channel panel (Channels == 1) or the dual
            // panel (any other count) sets its playback calibration offset for the transducer.
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10 =  USBManager.GetInstance.ConnectedDevice.CalibrationFileLevel;
            
              if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Channels == 1)
                  MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();
              else
                  MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();

               
            label1.Text = LanguageManager.GetInstance.GetItem(801);
            // Shows the stored offset as the material's friendly string after the localized result
            // text.
            label2.Text = LanguageManager.GetInstance.GetItem(871) + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSetFriendlyString.ToString();
            button1.Visible = true;
            pictureBox2.Image = AudioConsole.Properties.Resources.TjekTime;
        }

        void OnCalibrationFileLevelFound_Error(object sender, EventArgs e)
        {
            // The error icon is scaled for the screen DPI, and the exit button is revealed so the
            // user can leave; no level is stored on this path.
            pictureBox2.Image = new Bitmap(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Not, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Not.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            button1.Visible = true;
        }


 

        //wave rightorleft
        private void timer1_Tick(object sender, EventArgs e)
        {
  
            // Every tick (30 ms) starts from a fresh DPI-scaled copy of the wave image, so only
            // the current sweep line is visible; the replaced image is disposed.
            Image wave = AudioConsole.Properties.Resources.wave;
            Image resized = Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(wave,GeneralHelper.GetInstance.GetDPICorrectedSize(wave.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            Bitmap bitmap = new Bitmap(resized);
            resized.Dispose();
            wave.Dispose();
            Image oldImage = pictureBox1.Image;
            pictureBox1.Image = bitmap;
            if (oldImage != null && oldImage != bitmap)
                oldImage.Dispose();
            Graphics graph = Graphics.FromImage(bitmap);
            Pen p = new Pen(Color.FromArgb(190, 0, 255, 0), (float)GeneralHelper.GetInstance.GetDPICorrectedVal(3));
            // Draws a semi-transparent green vertical line at x = _count, 3 pixels wide before DPI
            // scaling.
            graph.DrawLine(p, (_count), 0, (_count), bitmap.Height);
            pictureBox1.Image = bitmap;
            p.Dispose();
            graph.Dispose();
            _count++;
            // With a width of 89 pixels, x runs from 0 to 89 inclusive, so one sweep takes 90
            // ticks, about 2.7 seconds.
            if (_count > bitmap.Width)
                _count = 0;
           
        }


        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Matches the two subscriptions made in the constructor.
            USBManager.GetInstance.ConnectedDevice.OnCalibrationFileLevelFound_done -= OnCalibrationFileLevelFound_done;
            USBManager.GetInstance.ConnectedDevice.OnCalibrationFileLevelFound_Error -= OnCalibrationFileLevelFound_Error;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Starts playback of the calibration wav as soon as the dialog has been shown.
        /// </summary>
        private void SpeechCalibration_Shown(object sender, EventArgs e)
        {
            //select the file
            USBManager.GetInstance.ConnectedDevice.SelectChannel(0);
            // The file is opened after the channel is chosen, and start position and length are
            // applied with WavSetTime before the level is requested; the done or error handler
            // then completes the dialog.
            USBManager.GetInstance.ConnectedDevice.WavTrack = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName;
            USBManager.GetInstance.ConnectedDevice.WavOpenFile();
            USBManager.GetInstance.ConnectedDevice.WaveStartTime = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalStartPos;
            USBManager.GetInstance.ConnectedDevice.WavePlayTime = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalLenght;
            USBManager.GetInstance.ConnectedDevice.WavSetTime();
            USBManager.GetInstance.ConnectedDevice.GetSoundLevelOfCalibrationFile();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also stops and disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize form designer components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(229, 58);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 33);
            this.button1.TabIndex = 0;
            this.button1.Text = "Exit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(132, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "The Speech Audiometer is making a Selfcalibration";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 30;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(132, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "label2";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(26, 58);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(58, 52);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = AudioConsole.Properties.Resources.wave;
            this.pictureBox1.Location = new System.Drawing.Point(12, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(89, 39);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(566, 117);
            this.panel1.TabIndex = 5;
            // 
            // SpeechCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(566, 117);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SpeechCalibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpeechCalibration";
            this.Shown += new System.EventHandler(this.SpeechCalibration_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
 
    }
}
