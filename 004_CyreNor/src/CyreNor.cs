/*
 * Holds the input and output records of a diagnosis step, together with its size limits and QRS
 * type flags. A caller builds TorvariaDiagnInput, fills up to 12 sample channels with FillEcg, and
 * sets the remaining fields. TorvariaDiagnOutput preallocates its QRS, median, parameter and text
 * arrays from the static limits in TorvariaDiagn. Those limits are assigned in TorvariaDiagn's
 * static constructor, which runs before any output object's field initializers read them.
 */
using System;
using System.Linq;
namespace CyreNor
{
    public class TorvariaDiagnInput
    {
        /// <summary>
        /// Length up to and including the last non-zero sample seen in any channel. FillEcg only
        /// ever raises it, so it holds the maximum over all filled channels.
        /// </summary>
        public int numSamples;
        public int Age;
        public int Height;
        public int Weight;
        public int Sex;
        public int LeadSystem;
        public int Freq;
        public int Length;
        public int Mv1;
        public Boolean Stress;
        public int NumChannels;
        public int StartOffset;
        public int[][] Ecg;
        public int Language;
        public int FromMedian;
        public Boolean EnablePossible;
        public Boolean EnableUnspec;

        public TorvariaDiagnInput()
        {
            numSamples = 0;
            // There are only 12 channel slots. A FillEcg call with ch outside 0..11 throws at the
            // allocation, which sits before its try block.
            Ecg = new int[12][];

        }

        public  void FillEcg (int ch, Int16[] Buf, int StartOffset, int EndOffset)
        {
            // Each call replaces the channel with a fresh 32000-entry buffer, so entries past the
            // copied range stay 0.
            Ecg[ch] = new int[32000];

            try
            {
            int length;

            // At most 32000 samples are copied. For example, StartOffset 100 and EndOffset 5100
            // copy Buf[100..5099] into Ecg[ch][0..4999], while StartOffset 0 and EndOffset 40000
            // stop at index 32000.
            if ((EndOffset - StartOffset) <= 32000)
                length = EndOffset;
            else
                length = StartOffset + 32000;

            for (int i = StartOffset; i < length; i++)
            {

                int nS = Buf[i];
                // A sample outside ±31999 is stored as 0, so it does not extend numSamples.
                if (nS < -31999 || nS > 31999)
                    nS = 0;

                int nSize = nS;
                int nIndex = i - StartOffset;

                Ecg[ch][nIndex] = nSize;

                if (nSize != 0)
                    numSamples = Math.Max(nIndex + 1, numSamples);

            }
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// Same steps as the Int16 overload, but reads int samples.
        /// </summary>
        public void FillEcg(int ch, int[] Buf, int StartOffset, int EndOffset)
        {
            Ecg[ch] = new int[32000];

            // Any exception inside, such as Buf ending before the range does, ends the copy with
            // no report, and the rest of the channel stays 0.
            try
            {
                int length;

                if ((EndOffset - StartOffset) <= 32000)
                    length = EndOffset;
                else
                    length = StartOffset + 32000;

                for (int i = StartOffset; i < length; i++)
                {

                    int nS = Buf[i];

                    if (nS < -31999 || nS > 31999)
                        nS = 0;

                    int nSize = nS;
                    int nIndex = i - StartOffset;

                    Ecg[ch][nIndex] = nSize;

                    if (nSize != 0)
                        numSamples = Math.Max(nIndex + 1, numSamples);

                }
            }
            catch (Exception e)
            {
            }
        }

    }

    public class TorvariaDiagnOutput
    {

        public string Error;
        public int QrsNum;
        public int DiagLines;
        public EResult Result;

        /// <summary>
        /// These sizes read TorvariaDiagn statics. Accessing them runs its static constructor
        /// first, so the arrays get 160, 12, 13 and 22 entries rather than 0.
        /// </summary>
        public int[] QrsDetect = new int[TorvariaDiagn.MaxQrsNum];
        public int[] QrsIso = new int[TorvariaDiagn.MaxQrsNum];
        public int[] QrsEnd = new int[TorvariaDiagn.MaxQrsNum];
        public int[] QrsTypes = new int[TorvariaDiagn.MaxQrsNum];

        public int[][] Medians = new int[TorvariaDiagn.OutChn][];

        public int[] Globals = new int[14];
        /// <summary>
        /// 13 rows (OutChnPlus) by 32 columns.
        /// </summary>
        public int[,] ParamTable = new int[TorvariaDiagn.OutChnPlus, 32];
        public int[] MedianParam = new int[8];
        public string[] DiagnText = new string[TorvariaDiagn.MaxLines];

        public TorvariaDiagnOutput()
        {
            int i = 0;
            // Allocates one 500-entry median buffer for each of the 12 output channels.
            do
            {
                Medians[i] = new int[TorvariaDiagn.MedianLength];

                i++;
            }
            while (i < TorvariaDiagn.OutChn);
        }
    }

    public class TorvariaDiagn
    {
        public static int Version;
        public static int MaxChn;
        public static int MaxFreq;
        public static int MaxLength;
        public static int MaxSamples;
        public static int MaxQrsPerSec;
        public static int MaxQrsNum;
        public static int MedianLength;
        public static int OutChn;
        public static int OutChnPlus;
        public static int MaxLines;
        public static int LineLength;
        public static int QRS_Ven;
        public static int QRS_Sin;
        public static int QRS_Atr;
        public static int QRS_Jnc;
        public static int QRS_Ext;
        public static int QRS_Esp;
        public static int QRS_Abr;
        public static int QRS_Oth;
        

        public TorvariaDiagn()
        {
        }

        static TorvariaDiagn()
        {
            // The QRS_ values are distinct single bits, so several types can be combined with
            // bitwise OR and tested with AND.
            QRS_Oth = 0x80;
            QRS_Abr = 0x40;
            QRS_Esp = 0x20;
            QRS_Ext = 0x10;
            QRS_Jnc = 8;
            QRS_Atr = 4;
            QRS_Sin = 2;
            QRS_Ven = 1;
            LineLength = 80;
            // 0x16 is 22 lines; MaxLength's 0x20 below is 32.
            MaxLines = 0x16;
            OutChnPlus = 13;
            OutChn = 12;
            MedianLength = 500;
            MaxQrsNum = 160;
            MaxQrsPerSec = 5;
            MaxSamples = 32000;
            MaxLength = 0x20;
            MaxFreq = 1000;
            MaxChn = 12;
            Version = 0x10e0;
        }
    }
}
