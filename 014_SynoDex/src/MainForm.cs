/*
 * Shows the oximeter state in a small window by polling the Elratro3150LE singleton on a 500 ms
 * timer. The constructor starts the device loop. Each tick closes the form once Program.Owner is
 * null or has exited, prints a status code plus the SpO2 value to the console, and updates the
 * status and value labels. Status is picked by priority: lost, ready, connected, found, then
 * searching or not connected.
 */
namespace SynoDex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MainForm : System.Windows.Forms.Form
    {
        private Label label1;
        private Label label2;
        private Label lbStatus;
        private Label lbValue;
        private IContainer components;
        private Timer timer1;

        public MainForm()
        {
            InitializeComponent();

            Elratro3150LE.Instance.Start();
        }
        
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Program.Owner == null || Program.Owner.HasExited)
            {
                this.Close();
            }

            string message = string.Empty;

            if (Elratro3150LE.Instance.DeviceLost) {
                // Appending a byte to a string adds its number, so the output is a digit from 0 to
                // 4 followed directly by the SpO2 value. For example, ready with 97 prints "397".
                message += (byte) 4;
            } else if (Elratro3150LE.Instance.DeviceReady) {
                message += (byte) 3;
            } else if (Elratro3150LE.Instance.DeviceConnected) {
                message += (byte) 2;
            } else if (Elratro3150LE.Instance.DeviceFound) {
                message += (byte) 1;
            } else {
                message += (byte) 0;
            }

            if (Elratro3150LE.Instance.Data != null)
            {
                message += Elratro3150LE.Instance.Data.SPO2Value;
            }
            Console.WriteLine(message);

            if (Elratro3150LE.Instance.DeviceLost)
            {
                lbStatus.Text = "DEVICE_LOST";
            }
            else if (Elratro3150LE.Instance.DeviceReady)
            {
                lbStatus.Text = "DEVICE_READY";
            }
            else if (Elratro3150LE.Instance.DeviceConnected)
            {
                lbStatus.Text = "DEVICE_CONNECTED";
            }
            else if (Elratro3150LE.Instance.DeviceFound)
            {
                lbStatus.Text = "DEVICE_FOUND";
            }
            else if (Elratro3150LE.Instance.DeviceSearch)
            {
                // Searching ranks below found and has no console code of its own; it prints 0,
                // like not connected.
                lbStatus.Text = "DEVICE_SEARCHING";
            }
            else
            {
                lbStatus.Text = "NOT_CONNECTED";
            }

            if (Elratro3150LE.Instance.Data != null)
            {
                // The ElratroData constant shows as "--%" instead of a number.
                if (Elratro3150LE.Instance.Data.SPO2Value == Elratro3150LE.ElratroData.kSPO2Extr)
                {
                    lbValue.Text = "--%";
                }
                else
                {
                    lbValue.Text = Elratro3150LE.Instance.Data.SPO2Value + "%";
                }
            }
            else
            {
                lbValue.Text = "N/A";
            }
        }

        /// <summary>
        /// The timer is created inside components, so disposing them here also stops the ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout and enables the timer with a 500 ms interval, so ticks begin
        /// once the form's message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbValue = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Status:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "SpO2:";
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStatus.Location = new System.Drawing.Point(79, 21);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(23, 18);
            this.lbStatus.TabIndex = 2;
            this.lbStatus.Text = "---";
            // 
            // lbValue
            // 
            this.lbValue.AutoSize = true;
            this.lbValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbValue.Location = new System.Drawing.Point(78, 52);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(31, 22);
            this.lbValue.TabIndex = 3;
            this.lbValue.Text = "---";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 120);
            this.Controls.Add(this.lbValue);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.Text = "Elratro Bluetooth LE Handler";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
