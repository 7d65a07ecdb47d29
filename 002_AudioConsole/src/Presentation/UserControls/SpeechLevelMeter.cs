  /*
   * Turns raw stereo 16-bit PCM buffers into a vertical level bar drawn on a reused off-screen
   * bitmap that is shown in pictureBox1. Assigning dB_Buffer stores the bytes and immediately
   * calls DrawVUvalue. DrawVUvalue gets a 0-based VU value from GetVuValue and maps 256 VU units
   * onto the bitmap height. GetVuValue keeps state between calls, a DC estimate and a decaying
   * peak, so successive buffers form one continuous reading.
   */
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using Quadetor.Common;

  namespace AudioConsole.Presentation.UserControls
  {
    public partial class SpeechLevelMeter : UserControl
    {
      public SpeechLevelMeter()
      {
        InitializeComponent();
      }

      /// <summary>
      /// Created once with DPI-scaled width 15 and height 100; DrawVUvalue redraws it in place on
      /// every call.
      /// </summary>
      Bitmap vu = new Bitmap(GeneralHelper.GetInstance.GetDPICorrectedVal(15), GeneralHelper.GetInstance.GetDPICorrectedVal(100));

      /// <summary>
      /// Slow running DC estimate used by GetVuValue; it persists across calls so the offset is
      /// tracked over many buffers.
      /// </summary>
      double lp;
      byte[] _dB_Buffer;

      /// <summary>
      /// Peak hold shared across GetVuValue calls; it decays by a factor of 0.89 per call.
      /// </summary>
      double vulevel = 0;
      int _VUval = 0;
      public int VUval { get { return _VUval; } set { _VUval = value; } }

      int _AmpFaktor = 5;
      private bool _VertikalHorisontal;

      public void ClearValue()
      {
        // Zeroes the stored array in place, which is the same array the caller assigned; the bar
        // image changes only on the next DrawVUvalue.
        if (_dB_Buffer != null)
          Array.Clear(_dB_Buffer, 0, _dB_Buffer.Length);
        Refresh();
      }

      void UpdateForm(object sender, EventArgs e)
      {
        // Marshals onto the control's UI thread with Invoke, then repaints there.
        if (this.InvokeRequired)
          this.Invoke(new EventHandler(UpdateForm), new object[] { sender, e });
        else
          this.Refresh();
      }

      /// <summary>
      /// Negative values are clamped to 0.
      /// </summary>
      public int AmpFaktor { get { return _AmpFaktor; } set { _AmpFaktor = value; if (_AmpFaktor < 0) _AmpFaktor = 0; } }

      public bool VertikalHorisontal { get { return _VertikalHorisontal; } set { _VertikalHorisontal = value; } }

      public byte[] dB_Buffer
      {
        set
        {
          _dB_Buffer = value;
          // Drawing happens on whatever thread assigns the buffer.
          DrawVUvalue();
        }
      }

      /// <summary>
      /// Berechnung des Peaks
      /// </summary>
      /// <param name="InBuffer"></param>
      /// <param name="Ear"> Left, Rigth, gemittelt</param>
      /// <returns></returns>
      int LogPeakValue(byte[] InBuffer, int Ear)
      {
        long[] worksample = new long[1024];
        ulong summ = 0;
        double avg;
        float[] sample = new float[1024];

        if (InBuffer != null)
        {
          for (int sizeindex = 0; sizeindex < 256; sizeindex++)
          {
            // Frames are 4 bytes apart and Ear selects the byte offset. Two little-endian bytes
            // are read as unsigned and then made signed; for example, 0xFF 0xFF gives 65535, XOR
            // 32768 gives 32767, and minus 32768 gives -1.
            sample[sizeindex] = ((InBuffer[sizeindex * 4 + Ear] + InBuffer[sizeindex * 4 + 1 + Ear] * 256) ^ 32768) - 32768;  // Two's complement
            if (sample[sizeindex] < 0) sample[sizeindex] = sample[sizeindex] * (-1);
            worksample[sizeindex] = (long)sample[sizeindex] ^ 2;
            summ = summ + (ulong)worksample[sizeindex];
          }
        }

        avg = (double)summ;
        // A null buffer leaves summ at 0 and returns 0.
        avg = System.Math.Sqrt((double)avg) / 20;

        return (int)(avg);
      }

      public int GetPeakValue
      {
        get
        {
          // Returns the largest magnitude of the first channel divided by 128, which falls in the
          // range 0 to 256.
          return PeakValue(_dB_Buffer, 0);
        }
      }

      int GetVuValue(byte[] InBuffer, int ear)
      {
        double peak = 0;
        double V = 0;

        int[] worksample = new int[1024];
        float[] sample = new float[1024];

        if (InBuffer != null)
        {
          for (int sizeindex = 0; sizeindex < 256; sizeindex++)
          {
            V = ((InBuffer[sizeindex * 4 + ear] + InBuffer[sizeindex * 4 + ear + 1] * 256) ^ 32768) - 32768;
            // One-pole low-pass with a coefficient of 0.0001; subtracting it removes the DC offset
            // before taking the magnitude.
            lp += (V - lp) * 0.0001;
            V = V - lp;
            if (V < 0) V = -V;
            if (V < 0) V = 0;                 // Schutz vor 0
            if (V > peak) peak = V;
          }
        }

        vulevel *= 0.89;
        if (peak > vulevel) vulevel = peak;
        // For example, a full-scale peak of 32767 gives log10 of about 4.515, times 57 equals
        // about 257.
        if (vulevel > 0) V = (System.Math.Log10(vulevel) * 57);
        else V = 0;
        V = V * AmpFaktor;
        // With AmpFaktor 5, that 257 becomes 1285 minus 1024, or 261, and red shows from 210. A
        // peak of 1000 gives 171 times 5 minus 1024, which is below 0 and clamps to 0.
        V = V - (AmpFaktor - 1) * 256;            // VU-Balkenhöhe anpassen
        if (V < 0) V = 0;                         // Schutz vor 0

        return (int)V;
      }

      /// <summary>
      /// Berechnung des Peaks
      /// </summary>
      /// <param name="InBuffer"></param>
      /// <param name="ear"> Left, Rigth, gemittelt</param>
      /// <returns></returns>
      int PeakValue(byte[] InBuffer, int ear)
      {
        int peaksample = 0;

        int[] worksample = new int[1024];
        float[] sample = new float[1024];

        if (InBuffer != null)
        {
          for (int sizeindex = 0; sizeindex < 256; sizeindex++)
          {
            sample[sizeindex] = ((InBuffer[sizeindex * 4 + ear] + InBuffer[sizeindex * 4 + ear + 1] * 256) ^ 32768) - 32768;  // Two's complement
            if (sample[sizeindex] < 0) sample[sizeindex] = sample[sizeindex] * (-1);
            worksample[sizeindex] = (int)sample[sizeindex] / 128;
            if (worksample[sizeindex] > peaksample) peaksample = worksample[sizeindex];
          }
        }
        return peaksample;
      }

      int PeakAvgValue(byte[] InBuffer)
      {
        int peaksample = 0;

        int[] worksample = new int[1024];
        float[] sample = new float[1024];

        if (InBuffer != null)
        {
          for (int sizeindex = 0; sizeindex < 256; sizeindex++)
          {
            sample[sizeindex] = ((InBuffer[sizeindex * 4] + InBuffer[sizeindex * 4 + 1] * 256) ^ 32768) - 32768;  // Two's complement
            if (sample[sizeindex] < 0) sample[sizeindex] = sample[sizeindex] * (-1);
            worksample[sizeindex] = (int)sample[sizeindex] / 128;
            // Sums magnitude/256 over 256 first-channel frames with no ear offset, so the result
            // is at most about 32768.
            peaksample += (int)(sample[sizeindex]) / 256;
          }
        }
        return peaksample;
      }


      /// <summary>
      /// Die VU Anzeige zeichen
      /// </summary>
      public void DrawVUvalue()
      {
        // x holds the DPI-scaled height and y the width, matching the bitmap's 15 by 100 size.
        int x = GeneralHelper.GetInstance.GetDPICorrectedVal(100);
        int y = GeneralHelper.GetInstance.GetDPICorrectedVal(15);

        Graphics g = Graphics.FromImage(vu);

        /* 0 dBm Messwerte */
        g.FillRectangle(Brushes.Black, 0, 0, y, x);
        Brush brush = Brushes.LightGreen;

        _VUval = GetVuValue(_dB_Buffer, 0);
        // Pixels per VU unit.
        float formelResultat = x / 256f;
 
        if (_VUval > 210) brush = Brushes.Red;
        // 256 VU units map to the bitmap height. For example, at 100-pixel height a value of 128
        // puts the top of the bar at 100 - 50 = 50.
        float _y = System.Convert.ToInt32(x - formelResultat * _VUval);

        // The height is given in VU units rather than pixels; anything that reaches past the
        // bitmap bottom is clipped.
        g.FillRectangle(brush, 0, _y, y, (int)(_VUval));

        Pen pen = new Pen(Brushes.Green, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        // Fixed reference lines at DPI-scaled heights 37 (green), 10 and 60 (gray) are redrawn
        // over the bar on every call.
        g.DrawLine(pen, 0, GeneralHelper.GetInstance.GetDPICorrectedVal(37), y, GeneralHelper.GetInstance.GetDPICorrectedVal(37));
        pen = new Pen(Brushes.Gray, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        g.DrawLine(pen, 0, GeneralHelper.GetInstance.GetDPICorrectedVal(10), y, GeneralHelper.GetInstance.GetDPICorrectedVal(10));
        g.DrawLine(pen, 0, GeneralHelper.GetInstance.GetDPICorrectedVal(60), y, GeneralHelper.GetInstance.GetDPICorrectedVal(60));

        // The same bitmap object is reassigned each time, so the picture box always shows the
        // latest drawing.
        pictureBox1.Image = vu;
        g.Dispose();
      }
    }
  }
