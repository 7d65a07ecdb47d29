using System;
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Class representing a QuickSIN test.
    /// Serves as a container for all recordings and results for each channel.
    /// </summary>
    public class QuickSINTest
    {
        /// <summary>
        /// List containing all recorded QuickSINLists.
        /// </summary>
        public List<QuickSINList> QuickSINLists { get { return _quickSINLists; } set { _quickSINLists = value; } }

        /// <summary>
        /// The number of the Channel on with Test will be executed.
        /// 1 for the right Channel or 2 for the left Channel.
        /// </summary>
        public Int16 EarIndex { get { return _earIndex; } set { _earIndex = value; } }

        /// <summary>
        /// The used loudspeaker's hardware label.
        /// INT   HEX    HA_OUTPUT
        /// 0     0x00   Left   Earphone
        /// 1     0x01   Right  Earphone 
        /// 2     0x02   USB (for bch'pda)
        /// 3     0x03   FieldSpeaker - outputs wav file (based on language) to field speaker.
        /// </summary>
        public Int16 SignalOutput { get { return _signalOutput; } set { _signalOutput = value; } }

        /// <summary>
        /// The presentation level in dB of the Test.
        /// </summary>
        public Int16 PresentationLevel { get { return _presentationLevel; } set { _presentationLevel = value; } }

        /// <summary>
        /// Friendly Name of this test. 
        /// In WinForms it will be shown in the TreeView as name for this test node.
        /// </summary>
        public String FriendlyName { get { return _friendlyName; } set { _friendlyName = value; } }

        /// <summary>
        /// Any notes to this test.
        /// </summary>
        public String Note { get { return _note; } set { _note = value; } }

        public QuickSINTest(string friendlyName)
        {
            _friendlyName = friendlyName;
        }

        /// <summary>
        /// SNR loss is calculated by subtracting the SNR value required to score a perfect 6 points 
        /// from the actual SNR value required to score this 5 or less points. For example, suppose 5.5 points
        /// were required to score six points in a given list. If 1 point were to be scored at the 5 dB SNR,
        /// 2 points were scored at the 10 dB SNR, 3 points at 15 dB SNR, 4 points at 20 dB SNR, 5.5 points at
        /// 25 dB SNR, and 0 points at 0 dB SNR, the total score would be 15.5. The amount subtracted from 25.5
        /// in this example is 25.5-15.5=10, which corresponds to an estimated SNR loss of 10 dB.
        /// If the total score is less than 5, the estimated SNR loss is significant to the point that the
        /// examiner may want to rely primarily on the 0 dB HL results to predict the patient's performance.
        /// If the total score is more than 20, the estimated SNR loss is zero.
        /// </summary>
        /// <returns></returns>
        public float SNRLoss()
        {
            float totalPoints = 0;
            int originalLists = 0;
            // Averages SNR loss over the non-practice lists only; originalLists counts the
            // practice lists that are skipped.
            foreach (QuickSINList qsList in this._quickSINLists)
            {
                if (!qsList.Practice) totalPoints += qsList.SNRLoss; else originalLists++;
            }
            // Example: losses 10 and 7 from two scored lists give 8.5, rounded to one decimal.
            if (_quickSINLists.Count - originalLists > 0)
                return (float)Math.Round(totalPoints / (_quickSINLists.Count - originalLists), 1);
            // With no scored lists, the worst loss of 25.5 (a zero score) is returned.
            return 25.5f;
        }
        public override string ToString()
        {
            return FriendlyName;
        }


        private List<QuickSINList> _quickSINLists = new List<QuickSINList>();
        /// <summary>
        /// -32767 marks ear, output and level as not yet set.
        /// </summary>
        private Int16 _earIndex = -32767;
        private Int16 _signalOutput = -32767;
        private Int16 _presentationLevel = -32767;
        private String _friendlyName = "";
        private String _note = "";
    }
}
