/*
 * Wraps two serial ports in a small control that shows each open port's name in a label and hands
 * received bytes to listeners one at a time. Callers open a port by number with SetAndOpenComportA
 * or SetAndOpenComportB, which also relabel the display, and can list port names with
 * GetFreeComports. Both DataReceived handlers share one int slot, DataByte, where -1 means empty.
 * A handler waits until the slot is empty, stores one byte there and raises its port's event. A
 * listener must read DataByte and set it back to -1 before the next byte is delivered.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Control to select a COM port
    /// </summary>
    public class ComPortControl : UserControl
    {
        /// <summary>
        /// Raised after a byte from serialPort1 has been placed in DataByte; SerialPort raises
        /// DataReceived on a secondary thread, so subscribers run on that thread, not the UI
        /// thread.
        /// </summary>
        public event EventHandler DataRecivedEventPortA;
        public event EventHandler DataRecivedEventPortB;

        private SerialPort serialPort1;
        private Label label1;
        private SerialPort serialPort2;
        private SerialPort Find_SerialPort;
        private Label label2;
        private IContainer components = null;

        /// <summary>
        /// -1 marks the slot empty; any other value is a received byte (0 to 255) waiting to be
        /// taken. The slot is shared by both ports, so a byte left unread from one port also holds
        /// up the other port's handler.
        /// </summary>
        private int _databyte = -1 ;
        private readonly object _slotLock = new object();
        public int DataByte
        {
            get
            {
                return _databyte;
            }
            set 
            {
                _databyte = value;
            }
        }

        /// <summary>
        /// Filled only by GetFreeComports, with the name strings returned by
        /// SerialPort.GetPortNames.
        /// </summary>
        public ArrayList ComportList = new ArrayList();

        public ComPortControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the label to "--" before closing, so after a failed open the display shows no
        /// port.
        /// </summary>
        public void CloseComportA()
        {
            label1.Text = "--";
             serialPort1.Close();
        }

        public void CloseComportB()
        {
            label2.Text = "--";
            serialPort2.Close();
        }

        /// <summary>
        /// The port is closed first because SerialPort does not allow PortName to change while the
        /// port is open. Example: comport 3 opens "COM3". On failure the error is dropped and the
        /// port is shown closed ("--"), as it was closed first.
        /// </summary>
        public void SetAndOpenComportA(int comport)
        {
            try
            {
                serialPort1.Close();

                serialPort1.PortName = ("COM" + comport);
                serialPort1.Open();
                label1.Text = ("COM" + comport);
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                CloseComportA();
            }
        }

        /// <summary>
        /// Same sequence as SetAndOpenComportA, but after a failed open the port is closed and the
        /// error text is shown in a message box.
        /// </summary>
        public void SetAndOpenComportB(int comport)
        {
            try
            {
                serialPort2.Close();

                serialPort2.PortName = ("COM" + comport);
                serialPort2.Open();
                label2.Text = ("COM" + comport);
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                CloseComportB();
                MessageBox.Show(s);
            }
        }

        public void GetFreeComports()
        {
            // Cleared first, so if enumeration throws, the list is left empty and the exception
            // text is shown.
            ComportList.Clear();
            try
            {
                string[] pn = SerialPort.GetPortNames();
                ComportList.AddRange(pn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Delivers buffered bytes one at a time through the shared DataByte slot; BytesToRead is
        /// read again as the loop bound on every iteration.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            for (int i = 0; i < serialPort1.BytesToRead; i++)
            {
                // Waits in 20 ms steps while the previous byte is still unread; DoEvents lets
                // pending UI messages run in the meantime.
                while (!(_databyte == -1))
                {
                    System.Threading.Thread.Sleep(20);
                    System.Windows.Forms.Application.DoEvents();
                }
                // The lock and the re-check keep the two port handlers from both filling the slot
                // after each has seen it empty.
                lock (_slotLock)
                {
                    if (_databyte == -1)
                    {
                        _databyte = serialPort1.ReadByte();
                        if (DataRecivedEventPortA != null) DataRecivedEventPortA(this, EventArgs.Empty);
                    }
                }
            }

            // After a 20 ms pause, a second pass delivers bytes that arrived during or after the
            // first pass.
            System.Threading.Thread.Sleep(20);
            for (int i = 0; i < serialPort1.BytesToRead; i++)
            {
                while (!(_databyte == -1))
                {
                    System.Threading.Thread.Sleep(20);
                    System.Windows.Forms.Application.DoEvents();
                }
                lock (_slotLock)
                {
                    if (_databyte == -1)
                    {
                        _databyte = serialPort1.ReadByte();
                        if (DataRecivedEventPortA != null) DataRecivedEventPortA(this, EventArgs.Empty);
                    }
                }
            }            
        }

        /// <summary>
        /// Mirror of serialPort1_DataReceived for serialPort2, raising DataRecivedEventPortB and
        /// using the same shared slot.
        /// </summary>
        private void serialPort2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            for (int i = 0; i < serialPort2.BytesToRead; i++)
            {
                while (!(_databyte == -1))
                {
                    System.Threading.Thread.Sleep(20);
                    System.Windows.Forms.Application.DoEvents();
                }
                lock (_slotLock)
                {
                    if (_databyte == -1)
                    {
                        _databyte = serialPort2.ReadByte();
                        if (DataRecivedEventPortB != null) DataRecivedEventPortB(this, EventArgs.Empty);
                    }
                }
            }

            System.Threading.Thread.Sleep(20);
            for (int i = 0; i < serialPort2.BytesToRead; i++)
            {
                while (!(_databyte == -1))
                {
                    System.Threading.Thread.Sleep(20);
                    System.Windows.Forms.Application.DoEvents();
                }
                lock (_slotLock)
                {
                    if (_databyte == -1)
                    {
                        _databyte = serialPort2.ReadByte();
                        if (DataRecivedEventPortB != null) DataRecivedEventPortB(this, EventArgs.Empty);
                    }
                }
            }            
        }

        /// <summary>
        /// Clean up used resources
        /// </summary>
        /// <param name="disposing">Are resources disposed?</param>
        protected override void Dispose(bool disposing)
        {
            // The serial ports were created with this container, so disposing it disposes them
            // too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.Find_SerialPort = new System.IO.Ports.SerialPort(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "--";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serialPort2
            // 
            this.serialPort2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort2_DataReceived);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 6.75F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(52, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "--";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ComPortControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ComPortControl";
            this.Size = new System.Drawing.Size(137, 16);
            this.ResumeLayout(false);

        }
    }
}
