/*
 * Holds the display settings for the audiogram view as one mutable object: HTML-string colours,
 * integer transparency and size values, and on/off flags for data series, reference overlays, tabs
 * and buttons. Field initialisers set every default, so a freshly constructed instance already
 * carries a complete configuration and the empty constructor adds nothing. Each public property
 * reads or writes one backing field with no validation, conversion or change notification. Callers
 * may therefore set properties in any order, and any value, in or out of a sensible range, is kept
 * exactly as given. ToString builds a one-line summary of part of the settings.
 */
using System;
using System.Drawing;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class AudiogramLayout
    {
        /// <summary>
        /// ColorTranslator.FromHtml parses each hex string when the field initialisers run, before
        /// the constructor body. Every colour field below is fixed from that point until its setter
        /// replaces it.
        /// </summary>
        private Color _shadowAudiogramColor = System.Drawing.ColorTranslator.FromHtml("#CDCDCD");
        
        /// <summary>
        /// This single background colour is independent of the left/right pair that follows.
        /// Setting any one of the three leaves the other two unchanged.
        /// </summary>
        private Color _backgroundGradiantColor = System.Drawing.ColorTranslator.FromHtml("#E2E2E2");
        
        /// <summary>
        /// Exposed through BackgroundGradiantColor_Left and BackgroundGradiantColor_Right; ToString
        /// reports neither of them, only the single colour above.
        /// </summary>
        private Color _backgroundGradiantColor_Left = System.Drawing.ColorTranslator.FromHtml("#E1EFFF");
        private Color _backgroundGradiantColor_Right = System.Drawing.ColorTranslator.FromHtml("#FFE1E1");
        
        /// <summary>
        /// Speech-banana overlay colours. They work with _speechBananaBackgroundTransparent and
        /// _showSpeechBanana further down, and that flag starts false.
        /// </summary>
        private Color _speechBananaBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#FFFF00");
        private Color _speechBananaFontColor = System.Drawing.ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// Pairs with _showYearGraph. Unlike most overlay flags, that flag starts true.
        /// </summary>
        private Color _yearGraphColor = System.Drawing.ColorTranslator.FromHtml("#EEE8AA");

        /// <summary>
        /// The Merluzzi 1979, Klockhoff and Merluzzi 2002 overlays each follow the same four-field
        /// pattern: a show flag starting false, a background colour, an int transparency starting
        /// at 50 and a font colour. They share default strings but are separate fields, so
        /// recolouring one overlay leaves the others alone.
        /// </summary>
        private bool _showMerluzzi1979 = false;
        private Color _merluzzi1979BackgroundColor = System.Drawing.ColorTranslator.FromHtml("#7878FF");
        /// <summary>
        /// Transparency integers here and elsewhere in the class are stored as given; nothing in
        /// this class clamps them to a range.
        /// </summary>
        private int _merluzzi1979BackgroundTransparent = 50;
        private Color _merluzzi1979FontColor = System.Drawing.ColorTranslator.FromHtml("#000000");

        private bool _showKlockhoff = false;
        private Color _klockhoffBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#7878FF");
        private int _klockhoffBackgroundTransparent = 50;
        private Color _klockhoffFontColor = System.Drawing.ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// Starts at 80, above the 50 used by the overlay transparencies. Like them, it is an
        /// unchecked int.
        /// </summary>
        private int _LineBetweenSymbolsTransparency = 80;

        /// <summary>
        /// Starts at 10. Exposed as MaximumDBLineColorOffset and paired with _showMaximumDBLine,
        /// which starts true.
        /// </summary>
        private int _maximumDBLineColorOffset = 10;

        private bool _showMerluzzi2002 = false;
        private Color _merluzzi2002BackgroundColor = System.Drawing.ColorTranslator.FromHtml("#7878FF");
        private int _merluzzi2002BackgroundTransparent = 50;
        private Color _merluzzi2002FontColor = System.Drawing.ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// The ANSI colour-band group starts switched off. C1 to C5 are five separate fields with
        /// no ordering enforced between them, so swapping two colours takes two setter calls.
        /// </summary>
        private bool _ColorGraphAnsi69_Show = false;
        private Color _ColorGraphAnsi69_C1 = System.Drawing.ColorTranslator.FromHtml("#FFFF40"); // Yellow
        private Color _ColorGraphAnsi69_C2 = System.Drawing.ColorTranslator.FromHtml("#00EC32"); // Green
        private Color _ColorGraphAnsi69_C3 = System.Drawing.ColorTranslator.FromHtml("#7878FF"); // Blue
        private Color _ColorGraphAnsi69_C4 = System.Drawing.ColorTranslator.FromHtml("#FFaaFF"); // Pink
        private Color _ColorGraphAnsi69_C5 = System.Drawing.ColorTranslator.FromHtml("#FF00FF"); // Violet/Purple

        /// <summary>
        /// Starts at 10 and is one of the few integer settings that ToString reports.
        /// </summary>
        private int _cursorWidth = 10;
        /// <summary>
        /// Belongs with the speech-banana colours above, although it is declared apart from them.
        /// It is read and written through SpeechBananaBackgroundTransparent.
        /// </summary>
        private int _speechBananaBackgroundTransparent = 50;

        /// <summary>
        /// Among the data-series flags, only _showAirData starts true. Bone, insert phone, free
        /// field, air and bone masking, SISI, Weber and all four ear-protection data flags start
        /// false.
        /// </summary>
        private bool _showSpeechBanana = false;
        private bool _showAirData = true;
        private bool _showBoneData = false;
        private bool _showInsertPhoneData = false;
        private bool _showFreeFieldData = false;
        private bool _showAirMaskData = false;
        private bool _showBoneMaskData = false;
        private bool _showSisiData = false;
        private bool _showWeberData = false;
        private bool _showEarProtection1AirData = false;
        private bool _showEarProtection2AirData = false;
        private bool _showEarProtection1FFData = false;
        private bool _showEarProtection2FFData = false;
        /// <summary>
        /// The year graph and the maximum dB line start on. Tomatis, G20, the Sundhedstyrelsen
        /// graph and the children's layer start off.
        /// </summary>
        private bool _showYearGraph = true;
        private bool _showTomatisCurve = false;
        private bool _showMaximumDBLine = true;
        private bool _showG20 = false;
        /// <summary>
        /// The curve and insulation-value flags for both protectors, air and FF, all start true,
        /// while the matching ...Data flags above start false. They are independent fields, and
        /// nothing in this class ties one set to the other.
        /// </summary>
        private bool _showEarProtection1AirCurve = true;
        private bool _showEarProtection2AirCurve = true;
        private bool _showEarProtection1FFCurve = true;
        private bool _showEarProtection2FFCurve = true;
        private bool _showEarProtection1AirInsulationValue = true;
        private bool _showEarProtection2AirInsulationValue = true;
        private bool _showEarProtection1FFInsulationValue = true;
        private bool _showEarProtection2FFInsulationValue = true;
        private bool _showSundhedstyrelsenGraph = false;
        private bool _showChildrensLayer = false;
        

        /// <summary>
        /// The G20 colour and the binaural symbol colour start from the same string but are
        /// separate fields.
        /// </summary>
        private Color _colorG20 = System.Drawing.ColorTranslator.FromHtml("#000000");
        private Color _BinauralSymbolColor = System.Drawing.ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// Ear-protection colours come as a curve colour and an insulation-value colour for
        /// protectors 1 and 2, each for air and FF. The insulation colours are exposed as
        /// InsulationValue1AirColor, InsulationValue2FFColor and so on.
        /// </summary>
        private Color _earProtection1AirColor = System.Drawing.ColorTranslator.FromHtml("#8ED9E7");
        private Color _earProtection2AirColor = System.Drawing.ColorTranslator.FromHtml("#E68EE7");
        private Color _earProtection1FFColor = System.Drawing.ColorTranslator.FromHtml("#712618");
        private Color _earProtection2FFColor = System.Drawing.ColorTranslator.FromHtml("#197118");
        private Color _insulationValue1AirColor = System.Drawing.ColorTranslator.FromHtml("#800080");
        private Color _insulationValue2AirColor = System.Drawing.ColorTranslator.FromHtml("#B22222");
        private Color _insulationValue1FFColor = System.Drawing.ColorTranslator.FromHtml("#7FFF7F");
        private Color _insulationValue2FFColor = System.Drawing.ColorTranslator.FromHtml("#4DDDDD");

        /// <summary>
        /// The property Dual_Audiogram reads this field, which is spelt _Dual_Auddiogram. The
        /// colour variant keeps the double d in both field and property name, so a search needs
        /// both spellings.
        /// </summary>
        private bool _Dual_Auddiogram = true;
        private bool _dualTable = false;
        private bool _Show_ISO_HTLAN = false;
        private bool _Single_Audiogram_Square_Size = true;
        private bool _Dual_COLOR_Auddiogram = true;
        private bool _Show_German_2KHz_Line = false;
        /// <summary>
        /// Starts at 0 and is stored as a plain int; no check against a set of allowed values is
        /// made here.
        /// </summary>
        private int _YearGrabType = 0;
        /// <summary>
        /// The masking-level symbol flag and the swap flag below both start true and are set
        /// independently.
        /// </summary>
        private bool _ShowMaskingLevelSymbol = true;

        private bool _swapMaskingLevelSymbols = true;

        /// <summary>
        /// Among the tab and button flags, the extended tables, categories and Weber tabs start
        /// visible. The Larm tab and the Larm and screening buttons start hidden.
        /// </summary>
        private bool _increasedTableSize = false;
        private bool _showExtendedTablesTab = true;
        private bool _showCategoriesTab = true;
        private bool _showLarmTab = false;
        private bool _showWeberTab = true;
        /// <summary>
        /// Starts at 0 and, like the transparency values, is an unchecked int.
        /// </summary>
        private int _ShadowAudiogramBoldFactor = 0;
        /// <summary>
        /// _sdh and _showSDH are two separate flags behind the SDH and ShowSDH properties. Both
        /// start false, setting one leaves the other unchanged, and ToString reports only ShowSDH.
        /// </summary>
        private bool _sdh = false;
        private bool _showSDH = false;
        private bool _showLarmButtons = false;
        private bool _showScreeningButton = false;
        private bool _showUnevenFrequencies = false;

        /// <summary>
        /// The body is empty because the field initialisers, which run before it, already set every
        /// default. A new instance needs no further calls before use.
        /// </summary>
        public AudiogramLayout()
        {

        }

        /// <summary>
        /// Composite formatting fills placeholders {0} to {23} from the argument list in order, so
        /// the two must stay in step; a placeholder index past the last argument throws
        /// FormatException at run time. The left/right backgrounds, the Klockhoff, ANSI,
        /// ear-protection, dual-layout, tab and button settings and SDH are among the values left
        /// out, so two layouts that print the same can still differ.
        /// </summary>
        public override string ToString()
        {
            // Argument 11 reads the SpeechBananaBackgroundColor property while the others read
            // fields. The property returns the same field, so the output is unaffected. Colours
            // print through Color.ToString.
            return String.Format("AudiogramLayout: " +
                "ShadowAudiogramColor: {0}, " +
                "BackgroundGradiantColor: {1}, " +
                "YearGraphColor: {2}, " +
                "CursorWidth: {3}, " +
                "ShowAirData: {4}, " +
                "ShowAirMaskData: {5} , " +
                "ShowBoneMaskData: {6}, " +
                "ShowSisiData: {7}, " +
                "ShowYearGraph: {8}, " +
                "ShowMaximumDBLine: {9}, " +
                "ShowSpeechBanana: {10}, " +
                "SpeechBananaBackgroundColor: {11}, " +
                "SpeechBananaBackgroundTransparent: {12}, " +
                "SpeechBananaFontColor: {13}, " +
                "ShowBoneData: {14}, " +
                "ShowMerluzzi1979: {15}, " +
                "Merluzzi1979BackgroundColor: {16}, " +
                "Merluzzi1979BackgroundTransparent: {17}, " +
                "Merluzzi1979FontColor: {18}, " +
                "ShowMerluzzi2002: {19}, " +
                "Merluzzi2002BackgroundColor: {20}, " +
                "Merluzzi2002BackgroundTransparent: {21}, " +
                "Merluzzi2002FontColor: {22}, " +
                "ShowSDH: {23}",
                _shadowAudiogramColor,
                _backgroundGradiantColor,
                _yearGraphColor,
                _cursorWidth,
                _showAirData,
                _showAirMaskData,
                _showBoneMaskData, 
                _showSisiData,
                _showYearGraph,
                _showMaximumDBLine,
                _showSpeechBanana,
                SpeechBananaBackgroundColor,
                _speechBananaBackgroundTransparent,
                _speechBananaFontColor,
                _showBoneData,
                _showMerluzzi1979,
                _merluzzi1979BackgroundColor,
                _merluzzi1979BackgroundTransparent,
                _merluzzi1979FontColor,
                _showMerluzzi2002,
                _merluzzi2002BackgroundColor,
                _merluzzi2002BackgroundTransparent,
                _merluzzi2002FontColor,
                _showSDH);
        }

        /// <summary>
        /// From here on, every property is a pass-through: the getter returns its backing field and
        /// the setter stores the value unchanged, with no event raised. A value that is set is
        /// exactly the value read back.
        /// </summary>
        public int MaximumDBLineColorOffset
        {
            get { return _maximumDBLineColorOffset; }
            set { _maximumDBLineColorOffset = value; }
        }

        public Color ShadowAudiogramColor
        {
            get { return _shadowAudiogramColor; }
            set { _shadowAudiogramColor = value; }
        }

        public Color BackgroundGradiantColor
        {
            get { return _backgroundGradiantColor; }
            set { _backgroundGradiantColor = value; }
        }

        /// <summary>
        /// The right and left colours are kept apart from BackgroundGradiantColor, and writing one
        /// never adjusts the others.
        /// </summary>
        public Color BackgroundGradiantColor_Right
        {
            get { return _backgroundGradiantColor_Right; }
            set { _backgroundGradiantColor_Right = value; }
        }

        public Color BackgroundGradiantColor_Left
        {
            get { return _backgroundGradiantColor_Left; }
            set { _backgroundGradiantColor_Left = value; }
        }

        /// <summary>
        /// Backed by _LineBetweenSymbolsTransparency with a default of 80; any int is accepted.
        /// </summary>
        public int LineBetweenSymbolsTransparency
        {
            get { return _LineBetweenSymbolsTransparency; }
            set { _LineBetweenSymbolsTransparency = value; }
        }

        public bool Show_German_2KHz_Line
        {
            get { return _Show_German_2KHz_Line; }
            set { _Show_German_2KHz_Line = value; }
        }

        public int YearGrabType
        {
            get { return _YearGrabType; }
            set { _YearGrabType = value; }
        }

        /// <summary>
        /// Reads and writes _Dual_Auddiogram, which starts true.
        /// </summary>
        public bool Dual_Audiogram
        {
            get { return _Dual_Auddiogram; }
            set { _Dual_Auddiogram = value; }
        }

        public bool Dual_COLOR_Auddiogram
        {
            get { return _Dual_COLOR_Auddiogram; }
            set { _Dual_COLOR_Auddiogram = value; }
        }

        public bool DualTable
        {
            get { return _dualTable; }
            set { _dualTable = value; }
        }

        public bool Show_ISO_HTLAN
        {
            get { return _Show_ISO_HTLAN; }
            set { _Show_ISO_HTLAN = value; }
        }

        public bool Single_Audiogram_Square_Size
        {
            get { return _Single_Audiogram_Square_Size; }
            set { _Single_Audiogram_Square_Size = value; }
        }

        /// <summary>
        /// Only the colour is held here; whether the year graph appears is the separate
        /// ShowYearGraph flag.
        /// </summary>
        public Color YearGraphColor
        {
            get { return _yearGraphColor; }
            set { _yearGraphColor = value; }
        }

        public int CursorWidth
        {
            get { return _cursorWidth; }
            set { _cursorWidth = value; }
        }

        public bool ShowAirData
        {
            get { return _showAirData; }
            set { _showAirData = value; }
        }

        public bool ShowBoneData
        {
            get { return _showBoneData; }
            set { _showBoneData = value; }
        }

        public bool ShowInsertPhoneData
        {
            get { return _showInsertPhoneData; }
            set { _showInsertPhoneData = value; }
        }

        public bool ShowFreeFieldData
        {
            get { return _showFreeFieldData; }
            set { _showFreeFieldData = value; }
        }

        public bool ShowAirMaskData
        {
            get { return _showAirMaskData; }
            set { _showAirMaskData = value; }
        }

        public bool ShowBoneMaskData
        {
            get { return _showBoneMaskData; }
            set { _showBoneMaskData = value; }
        }

        public bool ShowSisiData
        {
            get { return _showSisiData; }
            set { _showSisiData = value; }
        }

        public bool ShowWeberData
        {
            get { return _showWeberData; }
            set { _showWeberData = value; }
        }

        /// <summary>
        /// The four ear-protection data flags start false, while the Curve and InsulationValue
        /// flags that follow start true.
        /// </summary>
        public bool ShowEarProtection1AirData
        {
            get { return _showEarProtection1AirData; }
            set { _showEarProtection1AirData = value; }
        }

        public bool ShowEarProtection2AirData
        {
            get { return _showEarProtection2AirData; }
            set { _showEarProtection2AirData = value; }
        }

        public bool ShowEarProtection1FFData
        {
            get { return _showEarProtection1FFData; }
            set { _showEarProtection1FFData = value; }
        }

        public bool ShowEarProtection2FFData
        {
            get { return _showEarProtection2FFData; }
            set { _showEarProtection2FFData = value; }
        }
        
        public bool ShowEarProtection1AirCurve
        {
            get { return _showEarProtection1AirCurve; }
            set { _showEarProtection1AirCurve = value; }
        }

        public bool ShowEarProtection2AirCurve
        {
            get { return _showEarProtection2AirCurve; }
            set { _showEarProtection2AirCurve = value; }
        }

        public bool ShowEarProtection1FFCurve
        {
            get { return _showEarProtection1FFCurve; }
            set { _showEarProtection1FFCurve = value; }
        }

        public bool ShowEarProtection2FFCurve
        {
            get { return _showEarProtection2FFCurve; }
            set { _showEarProtection2FFCurve = value; }
        }


        public bool ShowEarProtection1AirInsulationValue
        {
            get { return _showEarProtection1AirInsulationValue; }
            set { _showEarProtection1AirInsulationValue = value; }
        }

        public bool ShowEarProtection2AirInsulationValue
        {
            get { return _showEarProtection2AirInsulationValue; }
            set { _showEarProtection2AirInsulationValue = value; }
        }

        public bool ShowEarProtection1FFInsulationValue
        {
            get { return _showEarProtection1FFInsulationValue; }
            set { _showEarProtection1FFInsulationValue = value; }
        }

        public bool ShowEarProtection2FFInsulationValue
        {
            get { return _showEarProtection2FFInsulationValue; }
            set { _showEarProtection2FFInsulationValue = value; }
        }

        public bool ShowYearGraph
        {
            get { return _showYearGraph; }
            set { _showYearGraph = value; }
        }

        public bool ShowMaximumDBLine
        {
            get { return _showMaximumDBLine; }
            set { _showMaximumDBLine = value; }
        }

        public bool ShowG20
        {
            get { return _showG20; }
            set { _showG20 = value; }
        }

        public bool ShowSundhedstyrelsenGraph
        {
            get { return _showSundhedstyrelsenGraph; }
            set { _showSundhedstyrelsenGraph = value; }
        }

        public bool ShowChildrensLayer
        {
            get { return _showChildrensLayer; }
            set { _showChildrensLayer = value; }
        }

        /// <summary>
        /// Color is a value type, so the getter hands back a copy; the only way to change the
        /// stored colour is through this setter. The same holds for every Color property here.
        /// </summary>
        public Color ColorG20
        {
            get { return _colorG20; }
            set { _colorG20 = value; }
        }

        public Color BinauralSymbolColor
        {
            get { return _BinauralSymbolColor; }
            set { _BinauralSymbolColor = value; }
        }

        public Color EarProtection1AirColor
        {
            get { return _earProtection1AirColor; }
            set { _earProtection1AirColor = value; }
        }

        public Color EarProtection2AirColor
        {
            get { return _earProtection2AirColor; }
            set { _earProtection2AirColor = value; }
        }

        /// <summary>
        /// The insulation-value colours are distinct from the EarProtection curve colours, so one
        /// protector uses two colours per measurement type.
        /// </summary>
        public Color InsulationValue1AirColor
        {
            get { return _insulationValue1AirColor; }
            set { _insulationValue1AirColor = value; }
        }

        public Color InsulationValue2AirColor
        {
            get { return _insulationValue2AirColor; }
            set { _insulationValue2AirColor = value; }
        }

        public Color EarProtection1FFColor
        {
            get { return _earProtection1FFColor; }
            set { _earProtection1FFColor = value; }
        }

        public Color EarProtection2FFColor
        {
            get { return _earProtection2FFColor; }
            set { _earProtection2FFColor = value; }
        }

        public Color InsulationValue1FFColor
        {
            get { return _insulationValue1FFColor; }
            set { _insulationValue1FFColor = value; }
        }

        public Color InsulationValue2FFColor
        {
            get { return _insulationValue2FFColor; }
            set { _insulationValue2FFColor = value; }
        }
        

        public bool ShowLarmButtons
        {
            get { return _showLarmButtons; }
            set { _showLarmButtons = value; }
        }


        public bool ShowScreeningButton
        {
            get { return _showScreeningButton; }
            set { _showScreeningButton = value; }
        }

       

        /// <summary>
        /// The Klockhoff properties sit away from the Merluzzi groups but follow the same show,
        /// background, transparency and font pattern, with the same defaults.
        /// </summary>
        public bool ShowKlockhoff
        {
            get { return _showKlockhoff; }
            set { _showKlockhoff = value; }
        }
        public Color KlockhoffBackgroundColor
        {
            get { return _klockhoffBackgroundColor; }
            set { _klockhoffBackgroundColor = value; }
        }

        public int KlockhoffBackgroundTransparent
        {
            get { return _klockhoffBackgroundTransparent; }
            set { _klockhoffBackgroundTransparent = value; }
        }

        public Color KlockhoffFontColor
        {
            get { return _klockhoffFontColor; }
            set { _klockhoffFontColor = value; }
        }

        /// <summary>
        /// C1 to C5 are independent, and nothing checks that they differ from one another.
        /// </summary>
        public Color ColorGraphAnsi69_C1
        {
            get { return _ColorGraphAnsi69_C1; }
            set { _ColorGraphAnsi69_C1 = value; }
        }
        public Color ColorGraphAnsi69_C2
        {
            get { return _ColorGraphAnsi69_C2; }
            set { _ColorGraphAnsi69_C2 = value; }
        }
        public Color ColorGraphAnsi69_C3
        {
            get { return _ColorGraphAnsi69_C3; }
            set { _ColorGraphAnsi69_C3 = value; }
        }
        public Color ColorGraphAnsi69_C4
        {
            get { return _ColorGraphAnsi69_C4; }
            set { _ColorGraphAnsi69_C4 = value; }
        }
        public Color ColorGraphAnsi69_C5
        {
            get { return _ColorGraphAnsi69_C5; }
            set { _ColorGraphAnsi69_C5 = value; }
        }

        /// <summary>
        /// Starts false. The five colours above keep their values whether or not this flag is set.
        /// </summary>
        public bool ColorGraphAnsi69_Show
        {
            get { return _ColorGraphAnsi69_Show; }
            set { _ColorGraphAnsi69_Show = value; }
        }

        public bool ShowMaskingLevelSymbol
        {
            get { return _ShowMaskingLevelSymbol; }
            set { _ShowMaskingLevelSymbol = value; }
        }

        public bool SwapMaskingLevelSymbols
        {
            get { return _swapMaskingLevelSymbols; }
            set { _swapMaskingLevelSymbols = value; }
        }

        public bool ShowTomatisCurve
        {
            get { return _showTomatisCurve; }
            set { _showTomatisCurve = value; }
        }
        

        public bool IncreasedTableSize
        {
            get { return _increasedTableSize; }
            set { _increasedTableSize = value; }
        }

        public bool ShowExtendedTablesTab
        {
            get { return _showExtendedTablesTab; }
            set { _showExtendedTablesTab = value; }
        }


        public bool ShowCategoriesTab
        {
            get { return _showCategoriesTab; }
            set { _showCategoriesTab = value; }
        }

        public bool ShowLarmTab
        {
            get { return _showLarmTab; }
            set { _showLarmTab = value; }
        }

        public bool ShowWeberTab
        {
            get { return _showWeberTab; }
            set { _showWeberTab = value; }
        }

        /// <summary>
        /// Backed by _ShadowAudiogramBoldFactor, which starts at 0.
        /// </summary>
        public int ShadowAudiogramBoldFactor
        {
            get { return _ShadowAudiogramBoldFactor; }
            set { _ShadowAudiogramBoldFactor = value; }
        }

        /// <summary>
        /// SDH and ShowSDH are distinct settings, and only ShowSDH appears in ToString.
        /// </summary>
        public bool SDH
        {
            get { return _sdh; }
            set { _sdh = value; }
        }

        public bool ShowSDH
        {
            get { return _showSDH; }
            set { _showSDH = value; }
        }

        /// <summary>
        /// The speech-banana flag starts false, so the colour and transparency settings below can
        /// be changed ahead of switching it on.
        /// </summary>
        public bool ShowSpeechBanana
        {
            get { return _showSpeechBanana; }
            set { _showSpeechBanana = value; }
        }

        public Color SpeechBananaBackgroundColor
        {
            get { return _speechBananaBackgroundColor; }
            set { _speechBananaBackgroundColor = value; }
        }

        public int SpeechBananaBackgroundTransparent
        {
            get { return _speechBananaBackgroundTransparent; }
            set { _speechBananaBackgroundTransparent = value; }
        }

        public Color SpeechBananaFontColor
        {
            get { return _speechBananaFontColor; }
            set { _speechBananaFontColor = value; }
        }

        /// <summary>
        /// The Merluzzi 1979 group; its colour and transparency defaults match the Merluzzi 2002
        /// and Klockhoff groups.
        /// </summary>
        public bool ShowMerluzzi1979
        {
            get { return _showMerluzzi1979; }
            set { _showMerluzzi1979 = value; }
        }

        public Color Merluzzi1979BackgroundColor
        {
            get { return _merluzzi1979BackgroundColor; }
            set { _merluzzi1979BackgroundColor = value; }
        }

        public int Merluzzi1979BackgroundTransparent
        {
            get { return _merluzzi1979BackgroundTransparent; }
            set { _merluzzi1979BackgroundTransparent = value; }
        }

        public Color Merluzzi1979FontColor
        {
            get { return _merluzzi1979FontColor; }
            set { _merluzzi1979FontColor = value; }
        }

        
        public bool ShowMerluzzi2002
        {
            get { return _showMerluzzi2002; }
            set { _showMerluzzi2002 = value; }
        }

        public Color Merluzzi2002BackgroundColor
        {
            get { return _merluzzi2002BackgroundColor; }
            set { _merluzzi2002BackgroundColor = value; }
        }

        public int Merluzzi2002BackgroundTransparent
        {
            get { return _merluzzi2002BackgroundTransparent; }
            set { _merluzzi2002BackgroundTransparent = value; }
        }

        public Color Merluzzi2002FontColor
        {
            get { return _merluzzi2002FontColor; }
            set { _merluzzi2002FontColor = value; }
        }

        /// <summary>
        /// Starts false and is not part of ToString.
        /// </summary>
        public bool ShowUnevenFrequencies
        {
            get { return _showUnevenFrequencies; }
            set { _showUnevenFrequencies = value; }
        }
    }
}
