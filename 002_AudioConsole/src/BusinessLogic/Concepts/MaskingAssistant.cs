/*
 * Holds two tables of integer settings, EarPhones and InsertPhones, across eleven slots named 125
 * to 8000, plus one Bone value and an enable switch. Each property reads and writes its backing
 * field directly with no range check. A new instance starts with the defaults written in the field
 * initializers, and ToString renders those values as one labelled line.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public class MaskingAssistant
    {
        /// <summary>
        /// The empty constructor leaves all starting values to the field initializers, which run
        /// before it.
        /// </summary>
        public MaskingAssistant()
        {
        }
        /// <summary>
        /// EnableMaskingAssistant reads true on a new instance until a caller sets it false.
        /// </summary>
        private bool _enableMaskingAssistant = true;
        private bool _autoMoveMaskingAtt = false;
        /// <summary>
        /// Defaults differ per slot and per table: slot 1000 is 45 for EarPhones1000 but 55 for
        /// InsertPhones1000, and Bone starts at 10. Changing a number here changes the start value
        /// of every instance that is not overwritten afterwards.
        /// </summary>
        private int _ear125 = 35, _ear250 = 45, _ear500 = 40, _ear750 = 40, _ear1000 = 45, _ear1500 = 40, _ear2000 = 40, _ear3000 = 55, _ear4000 = 50, _ear6000 = 40, _ear8000 = 40,
            _insert125 = 60, _insert250 = 70, _insert500 = 60, _insert750 = 60, _insert1000 = 55, _insert1500 = 60, _insert2000 = 55, _insert3000 = 55, _insert4000 = 70, _insert6000 = 50, _insert8000 = 60,
            _bone = 10;

        public bool EnableMaskingAssistant { get { return _enableMaskingAssistant; } set { _enableMaskingAssistant = value; } }

        /// <summary>
        /// No clamping: setting EarPhones4000 to -5 or 500 stores exactly that, so callers must
        /// keep values within whatever range their consumer expects.
        /// </summary>
        public int EarPhones125 { get { return _ear125; } set { _ear125 = value; } }
        public int EarPhones250 { get { return _ear250; } set { _ear250 = value; } }
        public int EarPhones500 { get { return _ear500; } set { _ear500 = value; } }
        public int EarPhones750 { get { return _ear750; } set { _ear750 = value; } }
        public int EarPhones1000 { get { return _ear1000; } set { _ear1000 = value; } }
        public int EarPhones1500 { get { return _ear1500; } set { _ear1500 = value; } }
        public int EarPhones2000 { get { return _ear2000; } set { _ear2000 = value; } }
        public int EarPhones3000 { get { return _ear3000; } set { _ear3000 = value; } }
        public int EarPhones4000 { get { return _ear4000; } set { _ear4000 = value; } }
        public int EarPhones6000 { get { return _ear6000; } set { _ear6000 = value; } }
        public int EarPhones8000 { get { return _ear8000; } set { _ear8000 = value; } }

        /// <summary>
        /// The InsertPhones properties mirror the EarPhones ones one for one but use their own
        /// backing fields, so changing one table never touches the other.
        /// </summary>
        public int InsertPhones125 { get { return _insert125; } set { _insert125 = value; } }
        public int InsertPhones250 { get { return _insert250; } set { _insert250 = value; } }
        public int InsertPhones500 { get { return _insert500; } set { _insert500 = value; } }
        public int InsertPhones750 { get { return _insert750; } set { _insert750 = value; } }
        public int InsertPhones1000 { get { return _insert1000; } set { _insert1000 = value; } }
        public int InsertPhones1500 { get { return _insert1500; } set { _insert1500 = value; } }
        public int InsertPhones2000 { get { return _insert2000; } set { _insert2000 = value; } }
        public int InsertPhones3000 { get { return _insert3000; } set { _insert3000 = value; } }
        public int InsertPhones4000 { get { return _insert4000; } set { _insert4000 = value; } }
        public int InsertPhones6000 { get { return _insert6000; } set { _insert6000 = value; } }
        public int InsertPhones8000 { get { return _insert8000; } set { _insert8000 = value; } }

        /// <summary>
        /// A single value, not one per slot.
        /// </summary>
        public int Bone { get { return _bone; } set { _bone = value; } }


        /// <summary>
        /// Builds the text from string.Format placeholders {0} (the enable flag) to {21} (_bone);
        /// labels and arguments must stay in the same order, since adding an entry in only one
        /// place shifts every later value under the wrong label.
        /// </summary>
        public override string ToString()
        {
            return string.Format("EnableMaskingAssistant: {0}, EarPhones125: {1}, EarPhones250: {2}, EarPhones500: {3}, EarPhones750: {4}, EarPhones1000: {5}, EarPhones2000: {6}, EarPhones3000: {7}, EarPhones4000: {8}, EarPhones6000: {9}, EarPhones8000: {10}, InsertPhones125: {11}, InsertPhones250: {12}, InsertPhones500: {13}, InsertPhones750: {14}, InsertPhones1000: {15}, InsertPhones2000: {16}, InsertPhones3000: {17}, InsertPhones4000: {18}, InsertPhones6000: {19}, InsertPhones8000: {20}, Bone: {21}", _enableMaskingAssistant, _ear125, _ear250, _ear500, _ear750, _ear1000, _ear2000, _ear3000, _ear4000, _ear6000, _ear8000, _insert125, _insert250, _insert500, _insert750, _insert1000, _insert2000, _insert3000, _insert4000, _insert6000, _insert8000, _bone);
        }
    }
}
