/*
 * Keeps one shared instance that turns the identity, firmware and calibration data of connected
 * instruments into feature flags, dB limit tables and status labels, and decodes the byte stream
 * that a serially attached SM or TSM instrument sends. SetupInstrumentFeatures first refreshes the
 * status display through UpdateInstrumentDisplayInformation, then resets the limit tables and
 * rewrites the passed feature object from the device type string. ParseCOMData takes one byte per
 * call and advances a state machine held in Header. It collects tympanogram blocks through
 * SaveTymData, audiogram frames through GetValueFromString and GetMaskingFlagFromString, and
 * identity frames that select SM limits and check license keys. Cross-thread display updates are
 * marshalled through ImcGUI.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AudioConsole.Presentation.UserControls;
using AudioConsole.Properties;
using Quadetor.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Singleton: the private constructor and the static _instance field mean every caller goes
    /// through GetInstance. All callers share the decoding state in Header, the label and picture
    /// box references, the limit tables and the license flags. The label and picture box properties
    /// must therefore be assigned before any display method runs.
    /// </summary>
    internal class InstrumentManager
    {
        #region Enums and Delegates

        /// <summary>
        /// Matches SetImage, so GrayPic can hand a finished bitmap to the UI thread through
        /// ImcGUI.Invoke when the picture box was created on another thread.
        /// </summary>
        private delegate void SetImageCallback(PictureBox _Picturebox, Bitmap TempCanvas);
        #endregion


        #region Constructors
        /// <summary>
        /// Instance field initializers, including the empty _autoTests list and the DPI-corrected
        /// panel sizes, run before this body. That is why SetupAutomaticTests can fill the list
        /// here.
        /// </summary>
        private InstrumentManager()
        {
            SetupAutomaticTests();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the automatic test list with ids 0 to 7 in a fixed order. The last constructor
        /// argument is true for ids 1, 4, 5, 6 and 7 and false for ids 0, 2 and 3. Clearing first
        /// means a repeated call replaces the eight entries instead of appending a second set.
        /// </summary>
        public void SetupAutomaticTests()
        {
            _autoTests.Clear();
            //Setup all known autotests
            _autoTests.Add(new AutoTestHelperObject(0, "20dB Test", true, false));
            _autoTests.Add(new AutoTestHelperObject(1, "20dB Random Test", true, true));
            _autoTests.Add(new AutoTestHelperObject(2, "Hughson Westlake", true, false));
            _autoTests.Add(new AutoTestHelperObject(3, "xxdB Test", true, false));
            _autoTests.Add(new AutoTestHelperObject(4, "xxdB Random Test", true, true));
            _autoTests.Add(new AutoTestHelperObject(5, "Decrease10 Random Test", true, true));
            _autoTests.Add(new AutoTestHelperObject(6, "Decrease5 Random Test", true, true));
            _autoTests.Add(new AutoTestHelperObject(7, "Trio Test", true, true));
        }

        /// <summary>
        /// Refreshes the status display, restores the default limit tables, applies speaker and
        /// headphone overrides, then rewrites MyFeature from the device type reported by the
        /// channel named in currentdevice, D1 or D2. A flag that a case does not assign keeps the
        /// value MyFeature already held; for example, USB-300B never touches
        /// AutTest_decrease_10_Random. So after a device change, such flags still reflect the
        /// earlier call. An exception, such as a non-numeric firmware string reaching
        /// Convert.ToInt32, is shown in a message box and stops the remaining assignments.
        /// </summary>
        public void SetupInstrumentFeatures(string currentdevice, Instrumentfeature MyFeature)
        {
            try
            {
                // Runs first so the labels, icons and calibration warning flags describe the
                // current USB state before any feature is derived.
                UpdateInstrumentDisplayInformation();
                //Set the Default Set
                _MaxdBLevelAir = new[] { 70, 90, 110, 110, 110, 110, 110, 110, 110, 100, 90 };
                _MaxdBLevelFF = new[] { 60, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90 };
                _MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
                _MaxdBLevelBone = new[] { 5, 35, 60, 60, 60, 60, 60, 60, 60, 35, 35 };
                // The speech air limit is 110 when the SPL speech audiogram setting is on and 90
                // otherwise. The free-field speech limit starts at 80, and the speaker checks
                // below may change it.
                if (SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                    _MaxdBLevelSpeechAir = 110;
                else
                    _MaxdBLevelSpeechAir = 90;
                _MaxdBLevelSpeechFF = 80;
                // These are fallback values for five flags. Every known device case below
                // reassigns Masking_NB, Aided, MCLUCL and Bone. Some cases raise Binaural only
                // under a firmware condition, so this false is what remains when that condition
                // fails; an unknown type keeps all five.
                MyFeature.MCLUCL = true;
                MyFeature.Masking_NB = true;
                MyFeature.Aided = true;
                MyFeature.Bone = false;
                MyFeature.Binaural = false;
                // The first speaker type keeps the 90 dB free-field plateau. It lets the speech
                // free-field limit reach 100 with the SPL setting on, instead of 80.
                if (TransducerMM.FF_speaker1 == TransducerMM.Type_Berringer_MS16)
                {
                    _MaxdBLevelFF = new[] { 60, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90 };
                    if (SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        _MaxdBLevelSpeechFF = 100;
                    else
                        _MaxdBLevelSpeechFF = 80;
                }
                // The second speaker type lowers the whole free-field table, for example index 4
                // (1000 Hz) from 90 to 80. It also sets the speech free-field limit to 90 with the
                // SPL setting on, or 70 without it.
                if (TransducerMM.FF_speaker1 == TransducerMM.Type_Edifier_MP210)
                {
                    _MaxdBLevelFF = new[] { 50, 70, 80, 80, 80, 80, 80, 80, 80, 80, 80 };
                    if (SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        _MaxdBLevelSpeechFF = 90;
                    else
                        _MaxdBLevelSpeechFF = 70;
                }
                // Either of these two headphone types lowers the air limits at index 1 and index 2
                // (250 and 500 Hz) by 5 dB, from 90 to 85 and from 110 to 105. All other
                // frequencies keep the default air values.
                if ((TransducerMM.Headphone1 == TransducerMM.Type_DD45_Peltor) ||
                    (TransducerMM.Headphone1 == TransducerMM.Type_TDH_39_Peltor))
                    _MaxdBLevelAir = new[] { 70, 85, 105, 110, 110, 110, 110, 110, 110, 100, 90 };

                // The D2 channel is reached through this same connected-device object, so both
                // branches of the next switch read from one reference.
                var tempINST_MGR = USBManager.GetInstance.ConnectedDevice;
                var tempDev = "";
                // Any value other than D1 or D2 leaves tempDev empty. The device switch then takes
                // its default branch and shows the unknown-instrument message.
                switch (currentdevice)
                {
                    case "D1":
                        tempDev = tempINST_MGR.UsbDeviceType;
                        break;
                    case "D2":
                        tempDev = tempINST_MGR.D2.UsbDeviceType;
                        break;
                }
                // These four flags are cleared before the switch because only the SM- and
                // T-prefixed cases assign them. Without this reset, a control panel or license
                // requirement from a previously handled device would carry over to a USB or
                // A-series device.
                MyFeature.USB200Controlpanel = false;
                MyFeature.LicensekeyNeeded = false;
                MyFeature.TympControlpanel = false;
                MyFeature.USB200_TransmitOnly = false;
                switch (tempDev)
                {
                    // Entry-level group: pure tone with frequency selection, the 20 dB and Trio
                    // automatic tests, and no bone, masking, speech or free field.
                    case "USB-100":
                    case "USB-100I":
                    case "USB-310":
                        MyFeature.PureToneAudiometri = true;
                        MyFeature.FrequencySelection = true;
                        MyFeature.AutTestSetup = true;
                        MyFeature.Bone = false;
                        MyFeature.Masking_NB = false;
                        MyFeature.SISITest = false;
                        MyFeature.AutTest_20dB = true;
                        MyFeature.AutTest_20dB_Random = false;
                        // Hughson Westlake is enabled only when the customer code matches one
                        // fixed value and D1's type is USB-310. Both checks read D1's fields even
                        // when currentdevice named D2.
                        MyFeature.AutTest_HughsonWestlake = tempINST_MGR.Serielnumber_Customer == "GNUS" && tempINST_MGR.UsbDeviceType == "USB-310";
                        MyFeature.AutTest_XXdB = false;
                        MyFeature.AutTest_XXdB_Random = false;
                        MyFeature.AutTest_decrease_10_Random = false;
                        MyFeature.AutTest_decrease_5_Random = false;
                        MyFeature.AutTest_Trio = true;
                        MyFeature.Warble = false;
                        MyFeature.SpeechAudiometri = false;
                        // The firmware string is parsed as an integer. A USB-310 with firmware 103
                        // gets Binaural, while 102 leaves the false set before the switch. A
                        // non-numeric firmware string throws here and ends in the catch below.
                        if (Convert.ToInt32(tempINST_MGR.FirmwareVersion) > 102 && tempINST_MGR.UsbDeviceType == "USB-310")
                            MyFeature.Binaural = true;
                        MyFeature.Aided = false;
                        MyFeature.MCLUCL = false;
                        MyFeature.FreeField = false;
                        MyFeature.CommunicationModul = false;
                        MyFeature.ShowCurveTypeSelector = false;
                        MyFeature.ExternalTalkBackMicrophone = false;
                        MyFeature.TransferSymbolsByUSB = false;
                        MyFeature.ImportStandaloneMeasurements = false;
                        MyFeature.TransmitSingleStandaloneMeasurement = false;
                        MyFeature.WeberTest = false;
                        MyFeature.MultiStepAttenuator = false;
                        MyFeature.EarProtectionTest = false;
                        MyFeature.DualChannelSpeech = false;
                        break;
                    // Adds the random, Hughson Westlake and xx dB automatic tests to the
                    // entry-level set, still without bone, masking, warble or binaural.
                    case "USB-300":
                    case "USB-300I":
                        MyFeature.PureToneAudiometri = true;
                        MyFeature.FrequencySelection = true;
                        MyFeature.AutTestSetup = true;
                        MyFeature.Bone = false;
                        MyFeature.Masking_NB = false;
                        MyFeature.SISITest = false;
                        MyFeature.AutTest_20dB = true;
                        MyFeature.AutTest_20dB_Random = true;
                        MyFeature.AutTest_HughsonWestlake = true;
                        MyFeature.AutTest_XXdB = true;
                        MyFeature.AutTest_XXdB_Random = true;
                        MyFeature.AutTest_decrease_10_Random = false;
                        MyFeature.AutTest_decrease_5_Random = false;
                        MyFeature.AutTest_Trio = true;
                        MyFeature.Warble = false;
                        MyFeature.SpeechAudiometri = false;
                        MyFeature.Binaural = false;
                        MyFeature.Aided = false;
                        MyFeature.MCLUCL = false;
                        MyFeature.FreeField = false;
                        MyFeature.CommunicationModul = false;
                        MyFeature.ShowCurveTypeSelector = false;
                        MyFeature.ExternalTalkBackMicrophone = false;
                        MyFeature.TransferSymbolsByUSB = false;
                        MyFeature.ImportStandaloneMeasurements = false;
                        MyFeature.TransmitSingleStandaloneMeasurement = false;
                        MyFeature.WeberTest = false;
                        MyFeature.MultiStepAttenuator = false;
                        MyFeature.EarProtectionTest = false;
                        MyFeature.DualChannelSpeech = false;
                        break;
                    // Adds the decrease-10 and decrease-5 random tests, the curve type selector,
                    // the multi-step attenuator and the ear protection test. Warble and Binaural
                    // depend on the firmware checks below.
                    case "USB-300I_DA7":
                    case "USB-330":
                        MyFeature.PureToneAudiometri = true;
                        MyFeature.FrequencySelection = true;
                        MyFeature.AutTestSetup = true;
                        MyFeature.FrequencySelection = true;
                        MyFeature.AutTestSetup = true;
                        MyFeature.Bone = false;
                        MyFeature.Masking_NB = false;
                        MyFeature.SISITest = false;
                        MyFeature.AutTest_20dB = true;
                        MyFeature.AutTest_20dB_Random = true;
                        MyFeature.AutTest_HughsonWestlake = true;
                        MyFeature.AutTest_XXdB = true;
                        MyFeature.AutTest_XXdB_Random = true;
                        MyFeature.AutTest_decrease_10_Random = true;
                        MyFeature.AutTest_decrease_5_Random = true;
                        MyFeature.AutTest_Trio = true;
                        // Both firmware gates use the same threshold: a parsed value of 103 or
                        // more enables Warble and Binaural. At 102 or below, Binaural stays false
                        // from the defaults, and Warble keeps whatever value MyFeature held
                        // before.
                        if (Convert.ToInt32(tempINST_MGR.FirmwareVersion) > 102)
                            MyFeature.Warble = true;
                        MyFeature.SpeechAudiometri = false;
                        if (Convert.ToInt32(tempINST_MGR.FirmwareVersion) > 102)
                            MyFeature.Binaural = true;
                        MyFeature.Aided = false;
                        MyFeature.MCLUCL = false;
                        MyFeature.FreeField = false;
                        MyFeature.CommunicationModul = false;
                        MyFeature.ShowCurveTypeSelector = true;
                        MyFeature.ExternalTalkBackMicrophone = false;
                        MyFeature.TransferSymbolsByUSB = false;
                        MyFeature.ImportStandaloneMeasurements = false;
                        MyFeature.TransmitSingleStandaloneMeasurement = false;
                        MyFeature.WeberTest = false;
                        MyFeature.MultiStepAttenuator = true;
                        MyFeature.EarProtectionTest = true;
                        MyFeature.DualChannelSpeech = false;
                        break;
                    // Same assignments as the USB-330 group, except that Warble and Binaural are
                    // enabled without any firmware check.
                    case "A30":
                        MyFeature.PureToneAudiometri = true;
                        MyFeature.FrequencySelection = true;
                        MyFeature.AutTestSetup = true;
                        MyFeature.FrequencySelection = true;
                        MyFeature.AutTestSetup = true;
                        MyFeature.Bone = false;
                        MyFeature.Masking_NB = false;
                        MyFeature.SISITest = false;
                        MyFeature.AutTest_20dB = true;
                        MyFeature.AutTest_20dB_Random = true;
                        MyFeature.AutTest_HughsonWestlake = true;
                        MyFeature.AutTest_XXdB = true;
                        MyFeature.AutTest_XXdB_Random = true;
                        MyFeature.AutTest_decrease_10_Random = true;
                        MyFeature.AutTest_decrease_5_Random = true;
                        MyFeature.AutTest_Trio = true;
                        MyFeature.Warble = true;
                        MyFeature.SpeechAudiometri = false;
                        MyFeature.Binaural = true;
                        MyFeature.Aided = false;
                        MyFeature.MCLUCL = false;
                        MyFeature.FreeField = false;
                        MyFeature.CommunicationModul = false;
                        MyFeature.ShowCurveTypeSelector = true;
                        MyFeature.ExternalTalkBackMicrophone = false;
                        MyFeature.TransferSymbolsByUSB = false;
                        MyFeature.ImportStandaloneMeasurements = false;
                        MyFeature.TransmitSingleStandaloneMeasurement = false;
                        MyFeature.WeberTest = false;
                        MyFeature.MultiStepAttenuator = true;
                        MyFeature.EarProtectionTest = true;
                        MyFeature.DualChannelSpeech = false;
                        break;
                    // Bone-conduction variant: adds bone, narrow-band masking, SISI and the Weber
                    // test. The decrease-10 and decrease-5 random tests are not assigned in this
                    // case and keep their previous values.
                    case "USB-300B":
                    case "USB-300IB":
                        MyFeature.PureToneAudiometri = true;
                        MyFeature.FrequencySelection = true;
                        MyFeature.AutTestSetup = true;
                        MyFeature.Bone = true;
                        MyFeature.Masking_NB = true;
                        MyFeature.SISITest = true;
                        MyFeature.AutTest_20dB = true;
                        MyFeature.AutTest_20dB_Random = true;
                        MyFeature.AutTest_HughsonWestlake = true;
                        MyFeature.AutTest_XXdB = true;
                        MyFeature.AutTest_XXdB_Random = true;
                        MyFeature.AutTest_Trio = true;
                        MyFeature.Warble = false;
                        MyFeature.SpeechAudiometri = false;
                        MyFeature.Binaural = false;
                        MyFeature.Aided = false;
                        MyFeature.MCLUCL = false;
                        MyFeature.FreeField = false;
                        MyFeature.CommunicationModul = false;
                        MyFeature.ShowCurveTypeSelector = false;
                        MyFeature.ExternalTalkBackMicrophone = false;
                        MyFeature.TransferSymbolsByUSB = false;
                        MyFeature.WeberTest = true;
                        MyFeature.ImportStandaloneMeasurements = false;
                        MyFeature.TransmitSingleStandaloneMeasurement = false;
                        MyFeature.MultiStepAttenuator = false;
                        MyFeature.EarProtectionTest = false;
                        MyFeature.DualChannelSpeech = false;
                        break;
                    // Assigns the same values as the USB-300B group, including leaving the two
                    // decrease random tests untouched.
                    case "USB-300BS":
                    case "USB-300IBS":
                        {
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = true;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = false;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = false;
                            MyFeature.Aided = false;
                            MyFeature.MCLUCL = false;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = false;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.WeberTest = true;
                            MyFeature.ImportStandaloneMeasurements = false;
                            MyFeature.TransmitSingleStandaloneMeasurement = false;
                            MyFeature.MultiStepAttenuator = false;
                            MyFeature.EarProtectionTest = false;
                            MyFeature.DualChannelSpeech = false;
                        }
                        break;
                    // Full bone-conduction group: adds aided, MCL/UCL, masking assistant, curve
                    // type selector and the decrease tests. As in the USB-330 group, Warble and
                    // Binaural need a parsed firmware value above 102.
                    case "USB-300IB_DA7":
                    case "USB-350B":
                        {
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = true;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_decrease_10_Random = true;
                            MyFeature.AutTest_decrease_5_Random = true;
                            MyFeature.AutTest_Trio = true;
                            // Same threshold as the USB-330 group: 103 or more enables Warble here
                            // and Binaural two lines below.
                            if (Convert.ToInt32(tempINST_MGR.FirmwareVersion) > 102)
                                MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = false;
                            if (Convert.ToInt32(tempINST_MGR.FirmwareVersion) > 102)
                                MyFeature.Binaural = true;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.MaskingAssistant = true;
                            MyFeature.WeberTest = true;
                            MyFeature.ImportStandaloneMeasurements = false;
                            MyFeature.TransmitSingleStandaloneMeasurement = false;
                            MyFeature.MultiStepAttenuator = true;
                            MyFeature.EarProtectionTest = true;
                            MyFeature.DualChannelSpeech = false;
                        }
                        break;
                    // Replaces the bone limit table before setting the flags. Mid frequencies
                    // (indexes 4 to 7) rise to 70 dB and the edges change; for example, 125 Hz
                    // goes from the default 5 to 10 and 8000 Hz from 35 to 30.
                    case "A50":
                        {
                            _MaxdBLevelBone = new[] { 10, 40, 60, 60, 70, 70, 70, 70, 60, 40, 30 };
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = true;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_decrease_10_Random = true;
                            MyFeature.AutTest_decrease_5_Random = true;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = true;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.MaskingAssistant = true;
                            MyFeature.WeberTest = true;
                            MyFeature.ImportStandaloneMeasurements = false;
                            MyFeature.TransmitSingleStandaloneMeasurement = false;
                            MyFeature.MultiStepAttenuator = true;
                            MyFeature.EarProtectionTest = true;
                            MyFeature.DualChannelSpeech = false;
                        }
                        break;
                    // Uses the same bone table as A50 and additionally enables speech audiometry,
                    // the communication module, the external talk-back microphone and dual-channel
                    // speech.
                    case "A60":
                        {
                            _MaxdBLevelBone = new[] { 10, 40, 60, 60, 70, 70, 70, 70, 60, 40, 30 };
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = true;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_decrease_10_Random = true;
                            MyFeature.AutTest_decrease_5_Random = true;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = true;
                            MyFeature.Binaural = true;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = true;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = true;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.MaskingAssistant = true;
                            MyFeature.WeberTest = true;
                            MyFeature.ImportStandaloneMeasurements = false;
                            MyFeature.TransmitSingleStandaloneMeasurement = false;
                            MyFeature.MultiStepAttenuator = true;
                            MyFeature.EarProtectionTest = true;
                            MyFeature.DualChannelSpeech = true;
                        }
                        break;
                    // Binaural is enabled unconditionally here, unlike the USB-350B group. Only
                    // Warble depends on a parsed firmware value above 102.
                    case "USB-350BS":
                        {
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = true;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_decrease_10_Random = true;
                            MyFeature.AutTest_decrease_5_Random = true;
                            MyFeature.AutTest_Trio = true;
                            if (Convert.ToInt32(tempINST_MGR.FirmwareVersion) > 102)
                                MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = true;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.MaskingAssistant = true;
                            MyFeature.WeberTest = true;
                            MyFeature.ImportStandaloneMeasurements = false;
                            MyFeature.TransmitSingleStandaloneMeasurement = false;
                            MyFeature.MultiStepAttenuator = true;
                            MyFeature.EarProtectionTest = true;
                            MyFeature.DualChannelSpeech = false;
                        }
                        break;
                    // Speech-capable variant. DualChannelSpeech reads the numeric
                    // FirmwareVersionValue instead of parsing FirmwareVersion. It needs a value
                    // above 148; otherwise the flag keeps its previous value.
                    case "USB-350SP":
                        {
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = true;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_decrease_10_Random = true;
                            MyFeature.AutTest_decrease_5_Random = true;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = true;
                            MyFeature.Binaural = true;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = true;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.MaskingAssistant = true;
                            MyFeature.WeberTest = true;
                            MyFeature.ImportStandaloneMeasurements = false;
                            MyFeature.TransmitSingleStandaloneMeasurement = false;
                            MyFeature.MultiStepAttenuator = true;
                            MyFeature.EarProtectionTest = true;
                            if (tempINST_MGR.FirmwareVersionValue > 148)
                                MyFeature.DualChannelSpeech = true;
                        }
                        break;
                    // The only device type that sets FreeField true. Phone2 is enabled only when
                    // the hardware print type equals 11, and dual-channel speech only above
                    // firmware value 106. Both flags otherwise keep earlier values.
                    case "SM450FF":
                        {
                            //Version2
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = true;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_decrease_10_Random = true;
                            MyFeature.AutTest_decrease_5_Random = true;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = true;
                            MyFeature.Binaural = true;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = true;
                            MyFeature.CommunicationModul = true;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = true;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.USB200_TransmitOnly = false;
                            //End of version2
                            MyFeature.MaskingAssistant = true;
                            MyFeature.WeberTest = true;
                            MyFeature.ImportStandaloneMeasurements = false;
                            MyFeature.TransmitSingleStandaloneMeasurement = false;
                            MyFeature.MultiStepAttenuator = true;
                            if (tempINST_MGR.HWPrinttype == 11)
                                MyFeature.Phone2 = true;
                            MyFeature.EarProtectionTest = true;
                            if (tempINST_MGR.FirmwareVersionValue > 106)
                                MyFeature.DualChannelSpeech = true;
                        }
                        break;
                    // Combined audiometer and tympanometer. Enables the control panel, symbol
                    // transfer over USB, the two-channel attenuator, second-channel masking,
                    // contra reflex, the tympanometry panel, and standalone import and transmit.
                    // SISI, Weber, binaural and aided are off.
                    case "TSM500":
                        {
                            //Version3
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = false;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = false;
                            MyFeature.Aided = false;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.USB200Controlpanel = true;
                            MyFeature.USB200_TransmitOnly = false;
                            MyFeature.Phone2 = false;
                            MyFeature.TransferSymbolsByUSB = true;
                            MyFeature.ToChannelAttenuator = true;
                            // True unless SetupManager's OverrideLicenseSystem is set. Every case
                            // that assigns LicensekeyNeeded uses this same expression.
                            MyFeature.LicensekeyNeeded = !SetupManager.GetInstance.OverrideLicenseSystem;
                            MyFeature.ImportStandaloneMeasurements = true;
                            MyFeature.MaskingAssistant = true;
                            MyFeature.Masking_NB_CH2 = true;
                            MyFeature.TympControlpanel = true;
                            //End of Version3
                            MyFeature.TransmitSingleStandaloneMeasurement = true;
                            MyFeature.WeberTest = false;
                            MyFeature.MultiStepAttenuator = true;
                            MyFeature.EarProtectionTest = false;
                            MyFeature.Interrupter_Reverse_CH1 = true;
                            MyFeature.DualChannelSpeech = false;
                            MyFeature.ContraReflex = true;
                        }
                        break;

                    // SM930 has no bone or masking and no xx dB random test. Standalone import and
                    // transmit are enabled only when the firmware value is above 102; otherwise
                    // they keep earlier values.
                    case "SM930":
                        {
                            //Version2
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = false;
                            MyFeature.Masking_NB = false;
                            MyFeature.SISITest = false;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = false;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = false;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.USB200Controlpanel = true;
                            MyFeature.USB200_TransmitOnly = false;
                            MyFeature.Phone2 = false;
                            MyFeature.TransferSymbolsByUSB = true;
                            MyFeature.ToChannelAttenuator = false;
                            MyFeature.LicensekeyNeeded = !SetupManager.GetInstance.OverrideLicenseSystem;
                            MyFeature.Masking_NB_CH2 = false;
                            MyFeature.MultiStepAttenuator = true;
                            if (tempINST_MGR.FirmwareVersionValue > 102)
                            {
                                MyFeature.ImportStandaloneMeasurements = true;
                                MyFeature.TransmitSingleStandaloneMeasurement = true;
                            }
                            MyFeature.WeberTest = false;
                            MyFeature.EarProtectionTest = true;
                            MyFeature.Interrupter_Reverse_CH1 = true;
                            MyFeature.DualChannelSpeech = false;
                        }
                        break;
                    // SM950 adds bone, masking on both channels, the two-channel attenuator, the
                    // masking assistant and the Weber test to the SM930 set. It also enables the
                    // xx dB random test.
                    case "SM950":
                        {
                            //Version2
                            MyFeature.PureToneAudiometri = true;
                            MyFeature.FrequencySelection = true;
                            MyFeature.AutTestSetup = true;
                            MyFeature.Bone = true;
                            MyFeature.Masking_NB = true;
                            MyFeature.SISITest = false;
                            MyFeature.AutTest_20dB = true;
                            MyFeature.AutTest_20dB_Random = true;
                            MyFeature.AutTest_HughsonWestlake = true;
                            MyFeature.AutTest_XXdB = true;
                            MyFeature.AutTest_XXdB_Random = true;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = true;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = false;
                            MyFeature.Aided = true;
                            MyFeature.MCLUCL = true;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = true;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.USB200Controlpanel = true;
                            MyFeature.USB200_TransmitOnly = false;
                            MyFeature.Phone2 = false;
                            MyFeature.TransferSymbolsByUSB = true;
                            MyFeature.ToChannelAttenuator = true;
                            MyFeature.LicensekeyNeeded = !SetupManager.GetInstance.OverrideLicenseSystem;
                            MyFeature.Masking_NB_CH2 = true;
                            MyFeature.TympControlpanel = false;
                            MyFeature.MaskingAssistant = true;
                            MyFeature.Interrupter_Reverse_CH1 = true;
                            MyFeature.MultiStepAttenuator = true;
                            if (tempINST_MGR.FirmwareVersionValue > 102)
                            {
                                MyFeature.ImportStandaloneMeasurements = true;
                                MyFeature.TransmitSingleStandaloneMeasurement = true;
                            }
                            MyFeature.WeberTest = true;
                            MyFeature.EarProtectionTest = true;
                            MyFeature.DualChannelSpeech = false;
                        }
                        break;
                    // Tympanometer-only types: every pure-tone feature is off except AutTest_Trio.
                    // The standalone import and transmit gates read D2's firmware value (above 100
                    // and above 101), whichever channel currentdevice named.
                    case "TSM400":
                    case "T840":
                        {
                            MyFeature.PureToneAudiometri = false;
                            MyFeature.FrequencySelection = false;
                            MyFeature.AutTestSetup = false;
                            MyFeature.Bone = false;
                            MyFeature.Masking_NB = false;
                            MyFeature.SISITest = false;
                            MyFeature.AutTest_20dB = false;
                            MyFeature.AutTest_20dB_Random = false;
                            MyFeature.AutTest_HughsonWestlake = false;
                            MyFeature.AutTest_XXdB_Random = false;
                            MyFeature.AutTest_XXdB = false;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = false;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = false;
                            MyFeature.Aided = false;
                            MyFeature.MCLUCL = false;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = false;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.USB200Controlpanel = false;
                            MyFeature.USB200_TransmitOnly = false;
                            MyFeature.Phone2 = false;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.ToChannelAttenuator = false;
                            MyFeature.LicensekeyNeeded = !SetupManager.GetInstance.OverrideLicenseSystem;
                            MyFeature.MultiStepAttenuator = false;
                            if (tempINST_MGR.D2.FirmwareVersionValue > 100)
                                MyFeature.ImportStandaloneMeasurements = true;
                            if (tempINST_MGR.D2.FirmwareVersionValue > 101)
                                MyFeature.TransmitSingleStandaloneMeasurement = true;
                            MyFeature.Masking_NB_CH2 = false;
                            MyFeature.TympControlpanel = true;
                            MyFeature.WeberTest = false;
                            MyFeature.EarProtectionTest = false;
                            MyFeature.DualChannelSpeech = false;
                            MyFeature.ContraReflex = true;
                        }
                        break;
                    // Same as the TSM400 group, except that standalone import and transmit are
                    // enabled without a firmware check and ContraReflex is false.
                    case "T830":
                        {
                            MyFeature.PureToneAudiometri = false;
                            MyFeature.FrequencySelection = false;
                            MyFeature.AutTestSetup = false;
                            MyFeature.Bone = false;
                            MyFeature.Masking_NB = false;
                            MyFeature.SISITest = false;
                            MyFeature.AutTest_20dB = false;
                            MyFeature.AutTest_20dB_Random = false;
                            MyFeature.AutTest_HughsonWestlake = false;
                            MyFeature.AutTest_XXdB_Random = false;
                            MyFeature.AutTest_XXdB = false;
                            MyFeature.AutTest_Trio = true;
                            MyFeature.Warble = false;
                            MyFeature.SpeechAudiometri = false;
                            MyFeature.Binaural = false;
                            MyFeature.Aided = false;
                            MyFeature.MCLUCL = false;
                            MyFeature.FreeField = false;
                            MyFeature.CommunicationModul = false;
                            MyFeature.ShowCurveTypeSelector = false;
                            MyFeature.ExternalTalkBackMicrophone = false;
                            MyFeature.USB200Controlpanel = false;
                            MyFeature.USB200_TransmitOnly = false;
                            MyFeature.Phone2 = false;
                            MyFeature.TransferSymbolsByUSB = false;
                            MyFeature.ToChannelAttenuator = false;
                            MyFeature.LicensekeyNeeded = !SetupManager.GetInstance.OverrideLicenseSystem;
                            MyFeature.MultiStepAttenuator = false;
                            MyFeature.ImportStandaloneMeasurements = true;
                            MyFeature.TransmitSingleStandaloneMeasurement = true;
                            MyFeature.Masking_NB_CH2 = false;
                            MyFeature.TympControlpanel = true;
                            MyFeature.WeberTest = false;
                            MyFeature.EarProtectionTest = false;
                            MyFeature.DualChannelSpeech = false;
                            MyFeature.ContraReflex = false;
                        }
                        break;
                    // An unrecognised or empty type only shows a message. MyFeature then holds the
                    // defaults set before the switch plus everything else it already had.
                    default:
                        MessageBox.Show("Unknown Instrument, Contact Norvale Audio for a new version of AudioConsole");
                        break;
                }
            }
            catch (Exception Ex)
            {
                // Any exception in the lookup ends the method here with its message shown.
                // Assignments made before the failure remain in MyFeature.
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Stretches the image to exactly the requested size with bicubic filtering, high-quality
        /// smoothing and pixel offset. The aspect ratio is not preserved, so callers must pass the
        /// final size they want, such as a square. The returned bitmap is a new object that the
        /// caller owns.
        /// </summary>
        private Image ResizeImage(Image image, Size size)
        {
            var map = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(map))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, new Rectangle(Point.Empty, size));
            }
            return map;
        }

        /// <summary>
        /// Refreshes the three status areas (USB audiometer, SM and TSM) from the connected device
        /// and its D2 sub-device, and recomputes the calibration warning flags. A ready D1 updates
        /// exactly one area, chosen by its type prefix. D2 updates only the TSM area, and only when
        /// its type starts with T. A warning message box appears when a device is overdue for
        /// calibration and its customer code matches one fixed value.
        /// </summary>
        public void UpdateInstrumentDisplayInformation()
        {
            //The devices arrives in random sequences, so rewinding the flags is a must
            _usbCalibWarning = false;
            // The three flags are set again below only for the area the current device maps to. A
            // device that is no longer reported therefore stops showing a warning.
            _smCalibWarning = false;
            _tsmCalibWarning = false;

            // Set when D1 itself is a T-type device, so that a missing D2 does not replace the TSM
            // labels that D1 has just filled.
            bool TSMHasBeenChecked = false;

            bool warning = false;
            bool isNOAH = false;
            int warningLimit = SetupManager.GetInstance.AdvancedSettings.CalibrationWarningYears;
            // Stays -1 unless a ready device supplies a calibration date. It feeds only the
            // overdue message, which needs a computed age.
            decimal age = -1;


            // With no connected-device object, nothing in this method runs, including the D2
            // branch, and all labels keep their previous text.
            if (USBManager.GetInstance.ConnectedDevice != null)
            {
                if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady)
                {
                    // CalibrationDate is read as an eight-digit year-month-day string: characters
                    // 0 to 3 are the year, 4 and 5 the month, 6 and 7 the day. A shorter or
                    // non-numeric value makes Substring or int.Parse throw.
                    int myYear = int.Parse(USBManager.GetInstance.ConnectedDevice.CalibrationDate.Substring(0, 4));
                    int myMonth = int.Parse(USBManager.GetInstance.ConnectedDevice.CalibrationDate.Substring(4, 2));
                    int myDay = int.Parse(USBManager.GetInstance.ConnectedDevice.CalibrationDate.Substring(6, 2));
                    DateTime then = new DateTime(myYear, myMonth, myDay);
                    // Age in years is whole days divided by 365.25. For example, 1096 days gives
                    // about 3.0007, which sets the warning when CalibrationWarningYears is 3,
                    // while 1095 days gives about 2.998 and does not.
                    int totalDiff = (DateTime.Now - then).Days;
                    age = (decimal) totalDiff/(decimal) 365.25;
                    warning = age >= SetupManager.GetInstance.AdvancedSettings.CalibrationWarningYears;
                    // Upper-casing with the invariant culture makes the customer-code comparison
                    // case-insensitive and independent of the user's locale.
                    isNOAH = USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer.ToUpperInvariant() == "VOSS";
                    //Non Timpanometer SM90x
                    if (USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM") && 
                        !USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("SM450FF"))
                    {
                        // SM-prefixed types other than SM450FF land here. SM450FF does not start
                        // with T, so it falls to the USB area below. The first label shows the
                        // brand plus the device type; the second shows the serial number.
                        SMxxxLabel1.Text = SetupManager.GetInstance.BrandString + " " +
                                           USBManager.GetInstance.ConnectedDevice.UsbDeviceType;
                        SMxxxLabel2.Text = USBManager.GetInstance.ConnectedDevice.Serielnumber;
                        _smCalibWarning = warning;
                        // The new GUI look swaps prebuilt icons on the InstrumentManagerControl.
                        // The classic look redraws through GrayPic, always in the enabled style,
                        // choosing the warning bitmap when the device is overdue.
                        if (MainForm.GetInstance.NewGuiLook)
                        {
                            if (warning)
                            {
                                ImcGUI.Picturebox2_SM.Image = Resources.Icon_SM9xxCalibration;
                            }
                            else
                            {
                                ImcGUI.Picturebox2_SM.Image = Resources.Icon_SM9xxDiablet;
                            }
                        }
                        else
                        {
                            var temp1 = warning ? Resources.SMxxx_warning : Resources.SMxxx;
                            // GetInstance returns this same singleton, so this is the same call as
                            // GrayPic directly.
                            GetInstance.GrayPic(ref _pictureBox2, temp1, true);
                        }
                    }
                    else
                    {
                        //Non Timpanometer USBxxx
                        if (!USBManager.GetInstance.ConnectedDevice.UsbDeviceType.StartsWith("T"))
                        {
                            // Every ready D1 type that is neither SM-prefixed nor T-prefixed is
                            // shown here, including SM450FF and the USB and A-series types.
                            USBxxxLabel1.Text = SetupManager.GetInstance.BrandString + " " +
                                                USBManager.GetInstance.ConnectedDevice.UsbDeviceType;
                            USBxxxLabel2.Text = USBManager.GetInstance.ConnectedDevice.Serielnumber;
                            _usbCalibWarning = warning;
                            if (MainForm.GetInstance.NewGuiLook)
                            {
                                if (warning)
                                {
                                    _imcGUI.Picturebox1_USB.Image = Resources.Icon_Axx_calibration;
                                }
                                else
                                {
                                    _imcGUI.Picturebox1_USB.Image = Resources.Icon_Axx;
                                }
                            }
                            else
                            {
                                var temp1 = warning ? Resources.USBxxx_warning : Resources.USBxxx;
                                GrayPic(ref _pictureBox1, temp1, true);
                            }
                        }
                        else
                        {
                            // T-prefixed D1 types fill the TSM area. TSMHasBeenChecked is set
                            // below so that the D2 branch leaves these labels alone when D2 is
                            // absent.
                            TSMxxxLabel1.Text = SetupManager.GetInstance.BrandString + " " + USBManager.GetInstance.ConnectedDevice.UsbDeviceType;
                            TSMxxxLabel2.Text = USBManager.GetInstance.ConnectedDevice.Serielnumber;
                            _tsmCalibWarning = warning;
                            if (MainForm.GetInstance.NewGuiLook)
                            {
                                if (warning)
                                {
                                    _imcGUI.Picturebox3_Txxx.Image = Resources.Icon_TSMxxx_Calibration;
                                }
                                else
                                {
                                    _imcGUI.Picturebox3_Txxx.Image = Resources.Icon_TSMxxx;
                                }
                            }
                            else
                            {
                                var temp1 = warning ? Resources.TSMxxx_warning : Resources.TSMxxx;
                                GrayPic(ref _pictureBox3, temp1, true);
                            }
                            TSMHasBeenChecked = true;
                        }
                    }
                    // The reminder appears only when the device is overdue and its customer code
                    // matches. Math.Round turns the age into whole years, for example 3.0007 into
                    // 3, before it is formatted into text item 1015.
                    if (warning && isNOAH)
                    {
                        var message =string.Format(LanguageManager.GetInstance.GetItem(1015), Math.Round(age).ToString());
                        MessageBox.Show(MainForm.GetInstance, message, USBManager.GetInstance.ConnectedDevice.Serielnumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // D1 exists but is not ready. The USB area is reset to the not-found texts and
                    // to the disabled icon or the crossed-out classic image.
                    USBxxxLabel1.Text = TextUSBxxxNotFound;
                    USBxxxLabel2.Text = TextConnectDevice;
                    if (MainForm.GetInstance.NewGuiLook)
                    {
                        _imcGUI.Picturebox1_USB.Image = Resources.Icon_Axx__disablet;
                    }
                    else
                    {
                        GrayPic(ref _pictureBox1, Resources.USBxxx, false);
                    }
                    // The SM area is reset only when no SM has identified itself through
                    // ParseCOMData. An SM found over the serial link therefore keeps its labels
                    // and picture.
                    if (!GetInstance.SMxxxDeviceFound)
                    {
                        SMxxxLabel1.Text = GetInstance.TextSMxxxNotFound;
                        SMxxxLabel2.Text = GetInstance.TextConnectAndPowerOn;
                        if (MainForm.GetInstance.NewGuiLook)
                        {
                            _imcGUI.Picturebox2_SM.Image = Resources.Icon_SM9xxDiablet;
                        }
                        else
                        {
                            GetInstance.GrayPic(ref _pictureBox2, Resources.SMxxx, false);
                        }
                    }
                }

                //The Second sator, TimpanometerOnly  
                if (USBManager.GetInstance.ConnectedDevice.D2.QuadetorDeviceArrivedAndReady)
                {
                    // D2 is checked independently of D1's result. Its calibration date uses the
                    // same eight-digit layout.
                    int myYear = int.Parse(USBManager.GetInstance.ConnectedDevice.D2.CalibrationDate.Substring(0, 4));
                    int myMonth = int.Parse(USBManager.GetInstance.ConnectedDevice.D2.CalibrationDate.Substring(4, 2));
                    int myDay = int.Parse(USBManager.GetInstance.ConnectedDevice.D2.CalibrationDate.Substring(6, 2));

                    // A zero year, month or day cannot build a DateTime. A message is shown and a
                    // fixed early fallback date is used instead, which makes the computed age
                    // large and sets the warning for any ordinary warning limit.
                    if (myYear == 0 || myMonth == 0 || myDay == 0)
                    {
                        MessageBox.Show("Error, the device is out of calibration");
                        myYear = 1970;
                        myMonth = 1;
                        myDay = 1;
                    }
                    DateTime then = new DateTime(myYear, myMonth, myDay);
                    int totalDiff = (DateTime.Now - then).Days;
                    age = (decimal) totalDiff/(decimal) 365.25;
                    // warning, age and the customer check are recomputed from D2, replacing the D1
                    // values for the message below.
                    warning = age >= SetupManager.GetInstance.AdvancedSettings.CalibrationWarningYears;
                    isNOAH = USBManager.GetInstance.ConnectedDevice.D2.Serielnumber_Customer.ToUpperInvariant() ==
                             "VOSS";

                    // Timpanometer TSMxxx .  This can be ran twice - once with D1 and once with D2 as D1 may be a TSM in some cases and so that label will need to be updated with D2 info as well            
                    if (USBManager.GetInstance.ConnectedDevice.D2.UsbDeviceType.StartsWith("T"))
                    {
                        // The labels go through SetInvokeControl so that they are set on the UI
                        // thread when this runs elsewhere. If D1 was also a T-type device, this
                        // overwrites D1's TSM text with D2's. The picture always uses the classic
                        // GrayPic drawing here, whatever the GUI look.
                        SetInvokeControl(TSMxxxLabel1, SetupManager.GetInstance.BrandString + " " + USBManager.GetInstance.ConnectedDevice.D2.UsbDeviceType);
                        SetInvokeControl(TSMxxxLabel2, USBManager.GetInstance.ConnectedDevice.D2.Serielnumber);
                        _tsmCalibWarning = warning;

                        var temp1 = warning ? Resources.TSMxxx_warning : Resources.TSMxxx;
                        GetInstance.GrayPic(ref _pictureBox3, temp1, true);
                    }
                    if (warning && isNOAH)
                    {
                        var message = string.Format(LanguageManager.GetInstance.GetItem(1015), Math.Round(age).ToString());
                        MessageBox.Show(MainForm.GetInstance, message, USBManager.GetInstance.ConnectedDevice.D2.Serielnumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // The TSM labels are reset to not-found only when neither D1 nor D2 supplied
                    // TSM information in this pass.
                    if (!TSMHasBeenChecked)
                    {
                        SetInvokeControl(TSMxxxLabel1, TextTSMxxxNotFound);
                        SetInvokeControl(TSMxxxLabel2, TextConnectAndPowerOn);
                        // In the new look, the disabled icon is resized to a square whose side is
                        // the current image height, for example 33 by 33 when the box shows a 50
                        // by 33 image, so the box must already hold an image. The classic look
                        // draws the cross unless a TSM was found over the serial link.
                        if (MainForm.GetInstance.NewGuiLook)
                        {
                            //Make sure the image is square and not 16:9 by using new line
                            _pictureBox3.Image = ResizeImage(Resources.Icon_TSMxxx_disablet,new Size(_pictureBox3.Image.Height,_pictureBox3.Image.Height));
                        }
                        else
                        {
                            GrayPic(ref _pictureBox3, Resources.TSMxxx, _TSMxxxDeviceFound);
                        }
                        
                    }
                }
            }
        }
        /// <summary>
        /// Lets ParseCOMData call ImcGUI.RefreshAudiogram on the UI thread with the decoded
        /// session.
        /// </summary>
        private delegate void RefreshAudioSessionCallBack(AudioSession a);

        /// <summary>
        /// Replaces the session that audiogram frames are decoded into. The next ParseCOMData call
        /// looks up or creates its four curves in the new session.
        /// </summary>
        public void SetAudiogram0(AudioSession obj)
        {
            Audiogram0 = obj;
        }

        /// <summary>
        /// Replaces the tympanogram that a STOP frame fills and then hands to SessionManager.
        /// </summary>
        public void SetTymapnogram0(Tympanogram obj)
        {
            Tymapnogram0 = obj;
        }

        #region Instrument03 specific
        /// <summary>
        /// Stores one completed tympanogram block under its four-character header. Curve blocks
        /// (LT02, RT02, LR05 to RR40) and CODE keep the raw hex text. Scalar blocks read their
        /// first two bytes as a little-endian number: pressure and width as integers, volume and
        /// compliance divided by 1000 and rounded to two places. Unknown headers are ignored, and
        /// nothing is stored for them.
        /// </summary>
        public void SaveTymData(string _header/*FourChar array*/,
            string data/*TympHexString array*/)
        { //here the data is read from a temp Tymphexstring array which is later become data.

            int intData;
            // Scale for volume and compliance; for example, a raw 300 becomes 0.3.
            const float ConvertFactor = 1000.0f;
            switch (_header)
            {
                //Compliance
                case "LT02":
                    // Curve blocks are stored unchanged as hex text. The tympanogram curves
                    // receive them only when a STOP header arrives.
                    Header.LT02 = data;
                    break;
                case "LR05":
                    Header.LR05 = data;
                    break;
                case "LR10":
                    Header.LR10 = data;
                    break;
                case "LR20":
                    Header.LR20 = data;
                    break;
                case "LR30":
                    Header.LR30 = data;
                    break;
                case "LR40":
                    Header.LR40 = data;
                    break;

                // Right-ear curve blocks are stored in the same way as the left-ear ones.
                case "RT02":
                    Header.RT02 = data;
                    break;
                case "RR05":
                    Header.RR05 = data;
                    break;
                case "RR10":
                    Header.RR10 = data;
                    break;
                case "RR20":
                    Header.RR20 = data;
                    break;
                case "RR30":
                    Header.RR30 = data;
                    break;
                case "RR40":
                    Header.RR40 = data;
                    break;

                case "LMEP":
                    // The two bytes are swapped into high-first order before parsing. Int16
                    // parsing of four hex digits yields a signed value, so the block text 9CFF
                    // becomes FF9C, which is -100. Fewer than four characters make Substring
                    // throw.
                    intData = Int16.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    Header.LMEP = intData.ToString();
                    break;
                case "RMEP":
                    intData = Int16.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    Header.RMEP = intData.ToString();
                    break;
                case "LPVO":
                    // Int32 parsing of the same four digits is never negative. For example, 2C01
                    // becomes 012C, which is 300, and is stored as 0.3 after scaling.
                    intData = Int32.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    double tmpLPVO = intData / ConvertFactor;
                    tmpLPVO = Math.Round(tmpLPVO, 2);
                    Header.LPVO = tmpLPVO.ToString();
                    break;
                case "RPVO":
                    intData = Int32.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    double tmpRPVO = intData / ConvertFactor;
                    tmpRPVO = Math.Round(tmpRPVO, 2);
                    Header.RPVO = tmpRPVO.ToString();
                    break;
                // Width uses the same byte swap without scaling, so 2C01 is stored as the text
                // 300.
                case "LTWI":
                    intData = Int32.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    Header.LTWI = intData.ToString();
                    break;
                case "RTWI":
                    intData = Int32.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    Header.RTWI = intData.ToString();
                    break;
                // Compliance is parsed as Int16 like pressure. A raw value above 7FFF becomes
                // negative before the division by 1000; for example, FF9C gives -0.1.
                case "LCOM":
                    intData = Int16.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    double tmpLCOM = intData / ConvertFactor;
                    tmpLCOM = Math.Round(tmpLCOM, 2);
                    Header.LCOM = tmpLCOM.ToString();
                    break;
                case "RCOM":
                    intData = Int16.Parse(data.Substring(2, 2) + data.Substring(0, 2), NumberStyles.HexNumber);
                    double tmpRCOM = intData / ConvertFactor;
                    tmpRCOM = Math.Round(tmpRCOM, 2);
                    Header.RCOM = tmpRCOM.ToString();
                    break;
                case "CODE":
                    Header.CODE = data;
                    break;
            }
        }

       /// <summary>
       /// Consumes the single byte held in comport.DataByte and advances the decoding state kept in
       /// Header. State 1 matches four-character headers. States 2 and 3 read a length-prefixed
       /// tympanogram block. State 5 collects a 146-character audiogram frame, and state 6 a
       /// 90-character identity frame. Each call handles exactly one byte, and the byte is marked
       /// consumed at the end.
       /// </summary>
       public void ParseCOMData(ComPortControl comport)
        {
            //here the hexstring is read.

            ACLeft = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            // The four unaided curves are looked up on every byte and created in Audiogram0 when
            // missing. The audiogram decoder therefore always has targets, even right after
            // SetAudiogram0 swaps in a new session.
            ACRight = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            BCLeft = Audiogram0.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
            BCRight = Audiogram0.GetPureToneAudiogram(SignalOutput.BoneConductorRight, CurveType.HL_UnAided);
            //Used in dekoding
            if (ACLeft == null)
                ACLeft = Audiogram0.CreatePureToneAudiogram(SignalOutput.AirConductorLeft,
                    CurveType.HL_UnAided);
            if (ACRight == null)
            {
                ACRight = Audiogram0.CreatePureToneAudiogram(SignalOutput.AirConductorRight,
                    CurveType.HL_UnAided);
            }
            if (BCLeft == null)
                BCLeft = Audiogram0.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft,
                    CurveType.HL_UnAided);
            if (BCRight == null)
                BCRight = Audiogram0.CreatePureToneAudiogram(SignalOutput.BoneConductorRight,
                    CurveType.HL_UnAided);
            // Counts bytes across all calls. It is separate from Header.Tal, which counts bytes
            // within the current block and is reset at every header.
            tal++;

            // The same byte is used as a character for header and frame text, and as a number in
            // the length and hex states.
            char a = (char)comport.DataByte;

            switch (Header.State)
            {
                //The first bytes recieved from the device contain the type of device. read and decides what to do with the rest
                //of the data.
                case 1:
                    
                    // FourChar is a sliding window over the last four characters: after receiving
                    // xLT02 it holds LT02. Every header test below compares against this window,
                    // so a header is recognised even after stray bytes. It changes only in state
                    // 1, so during a block it still names that block.
                    Header.FourChar += a;
                    if (Header.FourChar.Length > 4)
                        Header.FourChar = Header.FourChar.Substring(Header.FourChar.Length - 4, 4);


                    //PTA AUDIOGRAM
                    
                    if (Header.FourChar == "2---")
                    {
                        // The audiogram header switches to state 5 with an empty frame buffer and
                        // counter.
                        Header.AudiogramString = "";
                        Header.Tal = 0;
                        Header.State = 5;
                    }

                    //TRANSDUCER
                    
                    if (Header.FourChar == "TRANS")
                    {
                        Header.Trasducer = "";
                        Header.Tal = 0;
                        Header.State = 7;
                    }

                    //ID --- STRING
                    
                    if (Header.FourChar == "ID T" | Header.FourChar == "ID S")
                    {
                        // Either identity prefix switches to state 6, which collects the rest of
                        // the ID frame into the same buffer the audiogram uses.
                        Header.AudiogramString = "";
                        Header.Tal = 0;
                        Header.State = 6;
                    }
                    
                    //Timpanogram complete test OK

                    #region Timpanogram complete test OK

                    if (Header.FourChar == "LT02")
                    {
                        // Each tympanogram header clears its stored value and the hex accumulator,
                        // then enters state 2 to read a two-byte length. The header stays in
                        // FourChar and later names the block for SaveTymData.
                        Header.LT02 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "RT02")
                    {
                        Header.RT02 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "LR05")
                    {
                        Header.LR05 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "LR10")
                    {
                        Header.LR10 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "LR20")
                    {
                        Header.LR20 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "LR30")
                    {
                        Header.LR30 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "LR40")
                    {
                        Header.LR40 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "RR05")
                    {
                        Header.RR05 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "RR10")
                    {
                        Header.RR10 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "RR20")
                    {
                        Header.RR20 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "RR30")
                    {
                        Header.RR30 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "RR40")
                    {
                        Header.RR40 = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    // Scalar headers follow the same path as curve headers. Only SaveTymData
                    // treats their content differently.
                    if (Header.FourChar == "LMEP")
                    {
                        Header.LMEP = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }
                    if (Header.FourChar == "RMEP")
                    {
                        Header.RMEP = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }
                    if (Header.FourChar == "LPVO")
                    {
                        Header.LPVO = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }
                    if (Header.FourChar == "RPVO")
                    {
                        Header.RPVO = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }
                    
                    // Compliance headers also open state 2. Their content is later read as a
                    // signed 16-bit value and scaled.
                    if (Header.FourChar == "LCOM")
                    {
                        Header.LCOM = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }
                    if (Header.FourChar == "RCOM")
                    {
                        Header.RCOM = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }

                    if (Header.FourChar == "LTWI")
                    {
                        Header.LTWI = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }
                    if (Header.FourChar == "RTWI")
                    {
                        Header.RTWI = "";
                        Header.TympHexString = "";
                        Header.Tal = 0;
                        Header.State = 2;
                    }
                    
                    // STOP ends a tympanogram transfer. With a valid TSM license, the collected
                    // blocks are copied into Tymapnogram0, empty scalars default to 0, the stored
                    // values are cleared and the result is published. Without a license, only a
                    // message appears and the collected values stay in Header until their headers
                    // arrive again.
                    if (Header.FourChar == "STOP")
                    {
                        if (TSMxxxLicenseOk)
                        {
                            // Curves receive the raw hex strings. LR05 to LR40 and RR05 to RR40
                            // map in order to the 500, 1000, 2000, 3000 and 4000 Hz ipsilateral
                            // reflex curves of each ear.
                            Tymapnogram0.LeftCompl.ComplCurve.HexString = Header.LT02;
                            Tymapnogram0.RightCompl.ComplCurve.HexString = Header.RT02;

                            Tymapnogram0.LeftIpsi500Hz.ReflexCurve.HexString = Header.LR05;
                            Tymapnogram0.LeftIpsi1000Hz.ReflexCurve.HexString = Header.LR10;
                            Tymapnogram0.LeftIpsi2000Hz.ReflexCurve.HexString = Header.LR20;
                            Tymapnogram0.LeftIpsi3000Hz.ReflexCurve.HexString = Header.LR30;
                            Tymapnogram0.LeftIpsi4000Hz.ReflexCurve.HexString = Header.LR40;
                            Tymapnogram0.RightIpsi500Hz.ReflexCurve.HexString = Header.RR05;
                            Tymapnogram0.RightIpsi1000Hz.ReflexCurve.HexString = Header.RR10;
                            Tymapnogram0.RightIpsi2000Hz.ReflexCurve.HexString = Header.RR20;
                            Tymapnogram0.RightIpsi3000Hz.ReflexCurve.HexString = Header.RR30;
                            Tymapnogram0.RightIpsi4000Hz.ReflexCurve.HexString = Header.RR40;

                            //left and right ear...
                            Tymapnogram0.LeftCompl.Pressure = string.IsNullOrEmpty(Header.LMEP) ? (short)0 : Convert.ToInt16(Header.LMEP);
                            // SaveTymData formatted the scalars with the current culture and
                            // Convert reads them back with the same culture, so decimal separators
                            // round-trip. An empty value becomes 0 instead of throwing.
                            Tymapnogram0.RightCompl.Pressure = string.IsNullOrEmpty(Header.RMEP) ? (short)0 : Convert.ToInt16(Header.RMEP);
                            Tymapnogram0.LeftCompl.EarVolume = string.IsNullOrEmpty(Header.LPVO) ? 0.0 : Convert.ToDouble(Header.LPVO);
                            Tymapnogram0.RightCompl.EarVolume = string.IsNullOrEmpty(Header.RPVO) ? 0.0 : Convert.ToDouble(Header.RPVO);
                            Tymapnogram0.LeftCompl.TympWidth = string.IsNullOrEmpty(Header.LTWI) ? (short)0 : Convert.ToInt16(Header.LTWI);
                            Tymapnogram0.RightCompl.TympWidth = string.IsNullOrEmpty(Header.RTWI) ? (short)0 : Convert.ToInt16(Header.RTWI);
                            Tymapnogram0.LeftCompl.Compliance = string.IsNullOrEmpty(Header.LCOM) ? 0.0 : Convert.ToDouble(Header.LCOM);
                            Tymapnogram0.RightCompl.Compliance = string.IsNullOrEmpty(Header.RCOM) ? 0.0 : Convert.ToDouble(Header.RCOM);

                            //Clear all data
                            Header.LT02 = "";
                            // Clearing matters: without it, a later transfer that omits a block
                            // would reuse this transfer's value at its STOP.
                            Header.RT02 = "";
                            Header.LR05 = "";
                            Header.LR10 = "";
                            Header.LR20 = "";
                            Header.LR30 = "";
                            Header.LR40 = "";
                            Header.RR05 = "";
                            Header.RR10 = "";
                            Header.RR20 = "";
                            Header.RR30 = "";
                            Header.RR40 = "";
                            Header.LMEP = "";
                            Header.RMEP = "";
                            Header.LPVO = "";
                            Header.RPVO = "";
                            Header.LTWI = "";
                            Header.RTWI = "";
                            Header.LCOM = "";
                            Header.RCOM = "";
                            // Assigned before RefreshTympanogram runs, so the session already
                            // holds the tympanogram when the change and transmit events fire.
                            SessionManager.GetInstance.T1 = Tymapnogram0;
                            // The port control's thread decides whether to marshal. When it needs
                            // invoking, RefreshTympanogram runs on the ImcGUI thread with this
                            // instance as sender.
                            if (comport.InvokeRequired)
                            {
                                EventHandler handler = RefreshTympanogram;
                                ImcGUI.Invoke(handler, this, EventArgs.Empty);
                            }
                            else
                            {
                                RefreshTympanogram(this, EventArgs.Empty);
                            }
                        }
                        else
                        {
                            // Separates a TSM that identified itself but failed the key check from
                            // a case where no TSM has identified itself.
                            if (TSMxxxDeviceFound)
                            {
                                MessageBox.Show(TextNovalidLicenceKeyTymp);
                            }
                            else
                            {
                                MessageBox.Show(TextTheDeviceNotFound);
                            }
                        }
                    }
                    break;
                #endregion

                //Tymp decoding processing
                case 2:
                    // State 2 reads the block length as two bytes, low byte first. For example,
                    // bytes 0x2C then 0x01 give 44 + 1 × 256 = 300 data bytes to follow in state
                    // 3.
                    Header.Tal++;
                    if (Header.Tal == 1)
                    {
                        Header.DataLenght = comport.DataByte;
                    }
                    if (Header.Tal == 2)
                    {
                        Header.DataLenght = comport.DataByte * 256 + Header.DataLenght;
                        Header.State = 3;
                        Header.Tal = 0;
                    }
                    break;


                //Tymp decoding processing
                case 3:
                    // Each data byte becomes two uppercase hex digits, with a leading zero added
                    // so that 10 becomes 0A. The block string therefore grows by exactly two
                    // characters per byte.
                    Header.Tal++;
                    var i = comport.DataByte;
                    var hex1 = i.ToString("X");

                    if (hex1.Length == 1)
                        hex1 = "0" + hex1;
                    Header.TympHexString += hex1;
                    // When the count reaches the declared length, decoding returns to header
                    // matching. The block is passed to SaveTymData under the header still held in
                    // FourChar.
                    if (Header.Tal == Header.DataLenght) Header.State = 1;

                    if (Header.Tal == Header.DataLenght)
                    {
                        Header.State = 1;
                        GetInstance.SaveTymData(Header.FourChar, Header.TympHexString);
                    }
                    break;

                    
                //Pta audiogram ok
                case 5:
                    // State 5 appends one character per byte until 146 have arrived after the
                    // header.
                    Header.Tal++;
                    Header.AudiogramString += a;
                    if (Header.Tal == 146)
                    {
                        // Two spaces and the header are prefixed so that positions in the frame
                        // match the fixed offsets used below. For example, the first character
                        // after 2--- lands at index 6.
                        Header.AudiogramString = "  " + Header.FourChar + Header.AudiogramString;
                        // HexString1 is the first 75 characters. HexString2 starts at a marker
                        // searched for only within the 75 characters beginning at index 70. If no
                        // marker is found, HexString2 keeps its value from an earlier frame.
                        HexString1 = Header.AudiogramString.Substring(0, 75); //three first
                        int secIndex = -1;
                        secIndex = Header.AudiogramString.IndexOf("  3--", 70, 75,StringComparison.CurrentCulture);
                        if (secIndex >= 0)
                        {
                            HexString2 = Header.AudiogramString.Substring(secIndex, 75);
                        }
                        // Values are decoded only with a valid SM license. Otherwise a message
                        // distinguishes an unlicensed SM from a case where no SM has identified
                        // itself.
                        if (SMxxxLicenseOk)
                        {

                            // Each threshold is two hex characters. Left air conduction sits in
                            // HexString1 at offsets 53, 55 and so on up to 73, for frequency
                            // indexes 0 to 10. The air limit at the same index is the level stored
                            // for a no-response point.
                            GetValueFromString(HexString1, 53, ACLeft[0], _MaxdBLevelAir[0]);
                            GetValueFromString(HexString1, 55, ACLeft[1], _MaxdBLevelAir[1]);
                            GetValueFromString(HexString1, 57, ACLeft[2], _MaxdBLevelAir[2]);
                            GetValueFromString(HexString1, 59, ACLeft[3], _MaxdBLevelAir[3]);
                            GetValueFromString(HexString1, 61, ACLeft[4], _MaxdBLevelAir[4]);
                            GetValueFromString(HexString1, 63, ACLeft[5], _MaxdBLevelAir[5]);
                            GetValueFromString(HexString1, 65, ACLeft[6], _MaxdBLevelAir[6]);
                            GetValueFromString(HexString1, 67, ACLeft[7], _MaxdBLevelAir[7]);
                            GetValueFromString(HexString1, 69, ACLeft[8], _MaxdBLevelAir[8]);
                            GetValueFromString(HexString1, 71, ACLeft[9], _MaxdBLevelAir[9]);
                            GetValueFromString(HexString1, 73, ACLeft[10], _MaxdBLevelAir[10]);
                            
                            // Right air conduction is read from HexString2 at offsets 9 to 29,
                            // with the same air limits.
                            GetValueFromString(HexString2, 9, ACRight[0], _MaxdBLevelAir[0]);
                            GetValueFromString(HexString2, 11, ACRight[1], _MaxdBLevelAir[1]);
                            GetValueFromString(HexString2, 13, ACRight[2], _MaxdBLevelAir[2]);
                            GetValueFromString(HexString2, 15, ACRight[3], _MaxdBLevelAir[3]);
                            GetValueFromString(HexString2, 17, ACRight[4], _MaxdBLevelAir[4]);
                            GetValueFromString(HexString2, 19, ACRight[5], _MaxdBLevelAir[5]);
                            GetValueFromString(HexString2, 21, ACRight[6], _MaxdBLevelAir[6]);
                            GetValueFromString(HexString2, 23, ACRight[7], _MaxdBLevelAir[7]);
                            GetValueFromString(HexString2, 25, ACRight[8], _MaxdBLevelAir[8]);
                            GetValueFromString(HexString2, 27, ACRight[9], _MaxdBLevelAir[9]);
                            GetValueFromString(HexString2, 29, ACRight[10], _MaxdBLevelAir[10]);

                            //Masking flags left
                            GetMaskingFlagFromString(HexString1, 9, ACLeft[0]);
                            // Masking flags are single characters in HexString1: offsets 9 to 19
                            // for left air, 20 to 30 for right air, 31 to 41 for left bone and 42
                            // to 52 for right bone, one per frequency index.
                            GetMaskingFlagFromString(HexString1, 10, ACLeft[1]);
                            GetMaskingFlagFromString(HexString1, 11, ACLeft[2]);
                            GetMaskingFlagFromString(HexString1, 12, ACLeft[3]);
                            GetMaskingFlagFromString(HexString1, 13, ACLeft[4]);
                            GetMaskingFlagFromString(HexString1, 14, ACLeft[5]);
                            GetMaskingFlagFromString(HexString1, 15, ACLeft[6]);
                            GetMaskingFlagFromString(HexString1, 16, ACLeft[7]);
                            GetMaskingFlagFromString(HexString1, 17, ACLeft[8]);
                            GetMaskingFlagFromString(HexString1, 18, ACLeft[9]);
                            GetMaskingFlagFromString(HexString1, 19, ACLeft[10]);

                            //Masking flags right
                            GetMaskingFlagFromString(HexString1, 20, ACRight[0]);
                            GetMaskingFlagFromString(HexString1, 21, ACRight[1]);
                            GetMaskingFlagFromString(HexString1, 22, ACRight[2]);
                            GetMaskingFlagFromString(HexString1, 23, ACRight[3]);
                            GetMaskingFlagFromString(HexString1, 24, ACRight[4]);
                            GetMaskingFlagFromString(HexString1, 25, ACRight[5]);
                            GetMaskingFlagFromString(HexString1, 26, ACRight[6]);
                            GetMaskingFlagFromString(HexString1, 27, ACRight[7]);
                            GetMaskingFlagFromString(HexString1, 28, ACRight[8]);
                            GetMaskingFlagFromString(HexString1, 29, ACRight[9]);
                            GetMaskingFlagFromString(HexString1, 30, ACRight[10]);
                            //HEXSTRING 2
                            GetValueFromString(HexString2, 31, BCLeft[0], _MaxdBLevelBone[0]);
                            // Bone conduction follows in HexString2, left at offsets 31 to 51 and
                            // right at 53 to 73, using the bone limits. Those limits depend on
                            // which SM identity frame was last received.
                            GetValueFromString(HexString2, 33, BCLeft[1], _MaxdBLevelBone[1]);
                            GetValueFromString(HexString2, 35, BCLeft[2], _MaxdBLevelBone[2]);
                            GetValueFromString(HexString2, 37, BCLeft[3], _MaxdBLevelBone[3]);
                            GetValueFromString(HexString2, 39, BCLeft[4], _MaxdBLevelBone[4]);
                            GetValueFromString(HexString2, 41, BCLeft[5], _MaxdBLevelBone[5]);
                            GetValueFromString(HexString2, 43, BCLeft[6], _MaxdBLevelBone[6]);
                            GetValueFromString(HexString2, 45, BCLeft[7], _MaxdBLevelBone[7]);
                            GetValueFromString(HexString2, 47, BCLeft[8], _MaxdBLevelBone[8]);
                            GetValueFromString(HexString2, 49, BCLeft[9], _MaxdBLevelBone[9]);
                            GetValueFromString(HexString2, 51, BCLeft[10], _MaxdBLevelBone[10]);

                            GetValueFromString(HexString2, 53, BCRight[0], _MaxdBLevelBone[0]);
                            GetValueFromString(HexString2, 55, BCRight[1], _MaxdBLevelBone[1]);
                            GetValueFromString(HexString2, 57, BCRight[2], _MaxdBLevelBone[2]);
                            GetValueFromString(HexString2, 59, BCRight[3], _MaxdBLevelBone[3]);
                            GetValueFromString(HexString2, 61, BCRight[4], _MaxdBLevelBone[4]);
                            GetValueFromString(HexString2, 63, BCRight[5], _MaxdBLevelBone[5]);
                            GetValueFromString(HexString2, 65, BCRight[6], _MaxdBLevelBone[6]);
                            GetValueFromString(HexString2, 67, BCRight[7], _MaxdBLevelBone[7]);
                            GetValueFromString(HexString2, 69, BCRight[8], _MaxdBLevelBone[8]);
                            GetValueFromString(HexString2, 71, BCRight[9], _MaxdBLevelBone[9]);
                            GetValueFromString(HexString2, 73, BCRight[10], _MaxdBLevelBone[10]);

                            //Masking flags left
                            GetMaskingFlagFromString(HexString1, 31, BCLeft[0]);
                            GetMaskingFlagFromString(HexString1, 32, BCLeft[1]);
                            GetMaskingFlagFromString(HexString1, 33, BCLeft[2]);
                            GetMaskingFlagFromString(HexString1, 34, BCLeft[3]);
                            GetMaskingFlagFromString(HexString1, 35, BCLeft[4]);
                            GetMaskingFlagFromString(HexString1, 36, BCLeft[5]);
                            GetMaskingFlagFromString(HexString1, 37, BCLeft[6]);
                            GetMaskingFlagFromString(HexString1, 38, BCLeft[7]);
                            GetMaskingFlagFromString(HexString1, 39, BCLeft[8]);
                            GetMaskingFlagFromString(HexString1, 40, BCLeft[9]);
                            GetMaskingFlagFromString(HexString1, 41, BCLeft[10]);

                            //Masking flags right
                            GetMaskingFlagFromString(HexString1, 42, BCRight[0]);
                            GetMaskingFlagFromString(HexString1, 43, BCRight[1]);
                            GetMaskingFlagFromString(HexString1, 44, BCRight[2]);
                            GetMaskingFlagFromString(HexString1, 45, BCRight[3]);
                            GetMaskingFlagFromString(HexString1, 46, BCRight[4]);
                            GetMaskingFlagFromString(HexString1, 47, BCRight[5]);
                            GetMaskingFlagFromString(HexString1, 48, BCRight[6]);
                            GetMaskingFlagFromString(HexString1, 49, BCRight[7]);
                            GetMaskingFlagFromString(HexString1, 50, BCRight[8]);
                            GetMaskingFlagFromString(HexString1, 51, BCRight[9]);
                            GetMaskingFlagFromString(HexString1, 52, BCRight[10]);
                            // The refresh runs on the ImcGUI thread: it is called directly when
                            // already there, and through Invoke with the
                            // RefreshAudioSessionCallBack delegate otherwise.
                            if (!ImcGUI.InvokeRequired)
                                ImcGUI.RefreshAudiogram(Audiogram0);
                            else
                            {
                                var d = new RefreshAudioSessionCallBack(ImcGUI.RefreshAudiogram);
                                ImcGUI.Invoke(d, Audiogram0);

                            }

                        }
                        else
                        {
                            if (_SMxxxDeviceFound)
                            {
                                MessageBox.Show(TextNovalidLicenceKeyAudio);
                            }
                            else
                            {
                                MessageBox.Show(TextTheDeviceNotFound);
                            }
                        }
                        // Decoding returns to header matching whether or not the frame was
                        // decoded.
                        Header.State = 1;
                    }
                    break;

                //License key check for TSM-500
                case 6:
                    // State 6 collects 90 characters and then prefixes the four-character header,
                    // so the device names can be searched from the start of the frame.
                    Header.Tal++;
                    Header.AudiogramString += a;

                    if (Header.Tal == 90)
                    {
                        Header.AudiogramString = Header.FourChar + Header.AudiogramString;
                        int secIndex = -1;
                        // Each device name is searched for only in the first 25 characters. A
                        // match runs the matching handler, which applies that model's limit tables
                        // and checks the license key carried in the same frame.
                        if (Header.AudiogramString.IndexOf("SM910-S", 0, 25, StringComparison.CurrentCulture) != -1)
                        {
                            SetSMxxxToSM910SCREENING(Header.AudiogramString);
                            // After an SM identity, the start/stop test button on the left control
                            // is enabled. The TSM-300 identity below does not do this.
                            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
                        }
                        if (Header.AudiogramString.IndexOf("SM920-P", 0, 25, StringComparison.CurrentCulture) != -1)
                        {
                            SetSMxxxToSM920PSCREENING(Header.AudiogramString);
                            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
                        }
                        if (Header.AudiogramString.IndexOf("SM930-SCREENING", 0, 25, StringComparison.CurrentCulture) != -1)
                        {
                            SetSMxxxToSM930SCREENING(Header.AudiogramString);
                            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
                        }
                        if (Header.AudiogramString.IndexOf("ID SM950-DIAGNOSTIC", 0, 25,StringComparison.CurrentCulture) != -1)
                        {
                            SetSMxxxToSM950DIAGNOSTIC(Header.AudiogramString);
                            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
                        }
                        if (Header.AudiogramString.IndexOf("ID SM950-SPEECH", 0, 25, StringComparison.CurrentCulture) != -1)
                        {
                            SetSMxxxToSM950SPEECH(Header.AudiogramString);
                            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
                        }
                        if (Header.AudiogramString.IndexOf("ID SM960-DIAGNOSTIC", 0, 25, StringComparison.CurrentCulture) != -1)
                        {
                            SetSMxxxToSM960DIAGNOSTIC(Header.AudiogramString);
                            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
                        }
                        if (Header.AudiogramString.IndexOf("ID SM960-CLINICAL", 0, 25, StringComparison.CurrentCulture) != -1)
                        {
                            SetSMxxxToSM960CLINICAL(Header.AudiogramString);
                            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
                        }
                        // The TSM-300 identity only marks the tympanometer as found and checks its
                        // key; it changes no limit tables.
                        if (Header.AudiogramString.IndexOf("ID TSM-300 SCREENING", 0, 25, StringComparison.CurrentCulture) != -1)
                        {
                            SetTSMxxxToTSM300(Header.AudiogramString);
                        }

                        Header.State = 1;
                    }
                    break;
            }
            // Runs after every state, including states the switch does not list, so DataByte no
            // longer holds this byte when the call returns.
            comport.DataByte = -1;
        }

        //Invokes a control for settings its text to something passed as a string parameter
        private void SetInvokeControl(Control control, string text)
        {
            // When the control belongs to another thread and the GUI control exists, the text is
            // set through ImcGUI.Invoke with SetText. Otherwise, including while ImcGUI is null,
            // the text is assigned on the calling thread.
            if (control.InvokeRequired && ImcGUI != null)
            {
                var d = new SetTextCallback(SetText);
                ImcGUI.Invoke(d, new object[] { control, text });
            }
            else
            {
                control.Text = text;
            }
        }

        //Not invoked, but used for setting the text in a control
        private void SetText(Control ctrl, string text)
        {
            // Target of SetTextCallback; when reached through Invoke it runs on the UI thread.
            ctrl.Text = text;
        }

        //Called when decoding the data from the SM to setup the limits fir the audio session
        private void GetValueFromString(string _string, int pos, AudioPoint ap, int maxDBLevel)
        {
            // Reads two characters at pos. FF marks no response and stores the passed limit. --
            // marks not tested and leaves the level unchanged. Any other pair is hex for 120 minus
            // the level: 5A is 90, giving 30 dB heard, and 00 gives 120. Non-hex text throws.
            string PointString = _string.Substring(pos, 2);
            if (PointString == "FF")
            {
                ap.Status = AudioPointStatus.NoResponse;
                ap.SetdBLevel = maxDBLevel;
            }
            else if (PointString == "--")
            {
                ap.Status = AudioPointStatus.DidNotTest;
            }
            else
            {
                ap.SetdBLevel = 120 - Int32.Parse(PointString, System.Globalization.NumberStyles.HexNumber);
                ap.Status = AudioPointStatus.Heard;
            }
        }

        //Checks for masking both on the SM and the TSM
        private void GetMaskingFlagFromString(string _string, int pos, AudioPoint ap)
        {
            // Only the character 1 enables masking and sets the masking level to -10. Any other
            // character disables masking and leaves the masking level as it was.
            string PointString = _string.Substring(pos, 1);
            if (PointString == "1")
            {
                ap.SetMaskingDBLevel = -10;
                ap.MaskingEnabled = true;
            }
            else
                ap.MaskingEnabled = false;
        }
        /// <summary>
        /// Searches for KEY within the 20 characters starting at index 70 of the identity frame and
        /// takes the four characters after it as the device key. Each stored license key is
        /// decrypted and compared, and the first match sets SMxxxLicenseOk true. Without a KEY
        /// marker, or with an empty key list, the flag is left as it was. Any exception, for
        /// example from a frame too short for the search range, is swallowed.
        /// </summary>
        private void CheckSMxxxKey(string _string)
        {
            try
            {
                var secIndex = _string.IndexOf("KEY", 70, 20, StringComparison.CurrentCulture);
                if (secIndex >= 0)
                {
                    var licenskeyFromSM = _string.Substring(secIndex + 3, 4);
                    // Public and kept even when the key does not match, so the last key the SM
                    // reported stays readable.
                    ReceivedKey = licenskeyFromSM;

                    foreach(string s in SetupManager.GetInstance.LicenseKeys)
                    {
                        // Because the flag is reset on each pass, a non-empty list with no match
                        // leaves it false. Each assignment also rewrites SMxxxLabel2 through the
                        // property setter.
                        SMxxxLicenseOk = false;
                        if (licenskeyFromSM == EncryptionManager.GetInstance.DekrypterLicenseKey(s))
                        {
                            SMxxxLicenseOk = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same key search as CheckSMxxxKey, applied to TSMxxxLicenseOk. The received key is not
        /// stored, and one program-interface setting forces the license to OK afterwards.
        /// </summary>
        private void CheckTSMxxxKey(string _string)
        {
            try
            {
                var secIndex = _string.IndexOf("KEY", 70, 20, StringComparison.CurrentCulture);
                if (secIndex >= 0)
                {
                    var licenskeyFromTSM = _string.Substring(secIndex + 3, 4);
                    foreach (string s in SetupManager.GetInstance.LicenseKeys)
                    {
                        TSMxxxLicenseOk = false;
                        if(licenskeyFromTSM == EncryptionManager.GetInstance.DekrypterLicenseKey(s))
                        {
                            TSMxxxLicenseOk = true;
                            break;
                        }    
                    }
                }
                // This override runs after the search, so with that interface the flag ends true
                // even when no key matched. It is skipped only when an exception was thrown
                // earlier in the try block.
                if (SetupManager.GetInstance.ProgramInterface==ProgramInterfaces.NOAH ) TSMxxxLicenseOk = true;
            }
            catch
            {
            }
        }
        //this set the data for pictures for return
        private void SetImage(PictureBox _Picturebox, Bitmap TempCanvas)
        {
            // Target of SetImageCallback. It assigns on whatever thread runs it, which GrayPic
            // arranges to be the UI thread.
            _Picturebox.Image = TempCanvas;
        }

        //Fade the images into gray
        public void GrayPic(ref PictureBox _Picturebox, Bitmap _picture, bool Enabled)
        {
            // Resizes the picture box to a DPI-corrected 50 by 33 and scales the bitmap to that
            // size. For a disabled state it draws a cross with round caps in black at alpha 95 of
            // 255, about 37 percent opaque. The result is assigned directly, or through
            // ImcGUI.Invoke when the box belongs to another thread.
            _Picturebox.Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(50), GeneralHelper.GetInstance.GetDPICorrectedVal(33));
            Bitmap TempCanvas = new Bitmap(_Picturebox.Width, _Picturebox.Height);
            // The resized copy replaces the blank canvas from the line above. Drawing happens on
            // this new bitmap, so the resource bitmap passed in is not drawn on.
            TempCanvas = new Bitmap(GeneralHelper.GetInstance.ResizeImage(_picture, _Picturebox.Size, true, InterpolationMode.HighQualityBicubic));
            Graphics g = Graphics.FromImage(TempCanvas);
            if (!Enabled)
            {
                // The pen is 4 DPI-corrected pixels wide. Each diagonal is inset by 3 at one end
                // and 6 at the other; if the DPI correction returns its input unchanged, the first
                // line runs from (3,3) to (44,27).
                var graypen = new Pen(Color.FromArgb(95, 0, 0, 0), GeneralHelper.GetInstance.GetDPICorrectedVal(4));
                g.SmoothingMode = SmoothingMode.AntiAlias;
                graypen.StartCap = LineCap.Round;
                graypen.EndCap = LineCap.Round;
                g.DrawLine(graypen, GeneralHelper.GetInstance.GetDPICorrectedVal(3), GeneralHelper.GetInstance.GetDPICorrectedVal(3), _Picturebox.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(6), _Picturebox.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(6));
                g.DrawLine(graypen, GeneralHelper.GetInstance.GetDPICorrectedVal(3), _Picturebox.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(6), _Picturebox.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(6), GeneralHelper.GetInstance.GetDPICorrectedVal(3));
            }
            // The bitmap is built on the calling thread; only the final assignment is marshalled.
            if (_Picturebox.InvokeRequired)
            {
                SetImageCallback d = SetImage;
                ImcGUI.Invoke(d, _Picturebox, TempCanvas);
            }
            else
            {
                _Picturebox.Image = TempCanvas;
            }
        }

        //Sets new DB levels and most importandly ResetFlag when a new device of calibration is found
        private void SetSMxxxToSM910SCREENING(string _key)
        {
            // Each SM identity handler sets the label and the device type, then SMxxxDeviceFound,
            // whose setter reads SMxxxDeviceType and shows the not-valid text. CheckSMxxxKey must
            // come after that so a matching key can replace the text with the OK text. Finally the
            // handler replaces the air, masking and bone limit tables with values for that model.
            SetInvokeControl(SMxxxLabel1, "SM910-SCREENING");
            _SMxxxDeviceType = "SM910-SCREENING";
            SMxxxDeviceFound = true;
            GrayPic(ref _pictureBox2, Resources.SMxxx, true);
            CheckSMxxxKey(_key);
            // SM910 has the lowest air limits, for example 90 instead of 110 at indexes 2 to 8.
            // Its masking and bone tables match those of the other SM models.
            _MaxdBLevelAir = new[] { 50, 70, 90, 90, 90, 90, 90, 90, 90, 80, 70 };
            _MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
            _MaxdBLevelBone = new[] { 30, 40, 60, 60, 60, 60, 60, 60, 60, 50, 50 };
        }

        private void SetSMxxxToSM920PSCREENING(string _key)
        {
            SetInvokeControl(SMxxxLabel1, "SM920P-SCREENING");
            _SMxxxDeviceType = "SM920P-SCREENING";
            SMxxxDeviceFound = true;
            GrayPic(ref _pictureBox2, Resources.SMxxx, true);
            CheckSMxxxKey(_key);
            // Writes through the public properties instead of the fields. The effect is the same,
            // because those setters only assign the fields.
            MaxdBLevelAir = new[] { 70, 90, 110, 110, 110, 110, 110, 110, 110, 100, 90 };
            MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
            MaxdBLevelBone = new[] { 30, 40, 60, 60, 60, 60, 60, 60, 60, 50, 50 };
        }

        private void SetSMxxxToSM930SCREENING(string _key)
        {
            SetInvokeControl(SMxxxLabel1, "SM930-SCREENING");
            _SMxxxDeviceType = "SM930-SCREENING";
            SMxxxDeviceFound = true;
            GrayPic(ref _pictureBox2, Resources.SMxxx, true);
            CheckSMxxxKey(_key);
            _MaxdBLevelAir = new[] { 70, 90, 110, 110, 110, 110, 110, 110, 110, 100, 90 };
            _MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
            _MaxdBLevelBone = new[] { 30, 40, 60, 60, 60, 60, 60, 60, 60, 50, 50 };
        }

        private void SetSMxxxToSM950DIAGNOSTIC(string _key)
        {
            SetInvokeControl(SMxxxLabel1, "SM950-DIAGNOSTIC");
            _SMxxxDeviceType = "SM950-DIAGNOSTIC";
            SMxxxDeviceFound = true;
            GrayPic(ref _pictureBox2, Resources.SMxxx, true);
            CheckSMxxxKey(_key);
            _MaxdBLevelAir = new[] { 70, 90, 110, 110, 110, 110, 110, 110, 110, 100, 90 };
            _MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
            _MaxdBLevelBone = new[] { 30, 40, 60, 60, 60, 60, 60, 60, 60, 50, 50 };
        }

        private void SetSMxxxToSM950SPEECH(string _key)
        {
            SetInvokeControl(SMxxxLabel1, "SM950-SPEECH DIAGNOSTIC");
            _SMxxxDeviceType = "SM950-SPEECH DIAGNOSTIC";
            SMxxxDeviceFound = true;
            GrayPic(ref _pictureBox2, Resources.SMxxx, true);
            CheckSMxxxKey(_key);
            _MaxdBLevelAir = new[] { 70, 90, 110, 110, 110, 110, 110, 110, 110, 100, 90 };
            _MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
            _MaxdBLevelBone = new[] { 30, 40, 60, 60, 60, 60, 60, 60, 60, 50, 50 };
        }
        private void SetSMxxxToSM960DIAGNOSTIC(string _key)
        {
            SetInvokeControl(SMxxxLabel1, "SM960-DIAGNOSTIC");
            _SMxxxDeviceType = "SM960-DIAGNOSTIC";
            SMxxxDeviceFound = true;
            GrayPic(ref _pictureBox2, Resources.SMxxx, true);
            CheckSMxxxKey(_key);
            _MaxdBLevelAir = new[] { 70, 90, 110, 110, 110, 110, 110, 110, 110, 100, 90 };
            _MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
            _MaxdBLevelBone = new[] { 30, 40, 60, 60, 60, 60, 60, 60, 60, 50, 50 };
        }

        private void SetSMxxxToSM960CLINICAL(string _key)
        {
            SetInvokeControl(SMxxxLabel1, "SM960-CLINICAL");
            _SMxxxDeviceType = "SM960-CLINICAL";
            SMxxxDeviceFound = true;
            GrayPic(ref _pictureBox2, Resources.SMxxx, true);
            CheckSMxxxKey(_key);
            // SM960-CLINICAL raises the air limits to 120 at indexes 2 to 8, and to 80 and 100 at
            // the two lowest indexes.
            _MaxdBLevelAir = new[] { 80, 100, 120, 120, 120, 120, 120, 120, 120, 100, 90 };
            _MaxdBLevelMasking = new[] { 60, 80, 100, 100, 100, 100, 100, 100, 100, 90, 80 };
            _MaxdBLevelBone = new[] { 30, 40, 60, 60, 60, 60, 60, 60, 60, 50, 50 };
        }

        private void SetTSMxxxToTSM300(string _key)
        {
            // TSM-300 has no limit tables. The TSMxxxDeviceFound setter updates both labels,
            // notifies the left control and repaints. The key is checked last, so a match can
            // replace the not-valid text.
            SetInvokeControl(TSMxxxLabel1, SetupManager.GetInstance.BrandString +" TSM-300");
            TSMxxxDeviceFound = true;
            GrayPic(ref _pictureBox3, Resources.TSMxxx, true);
            CheckTSMxxxKey(_key);
        }


        /// <summary>
        /// Runs every SM identity handler in order, so the tables end up with the SM960-CLINICAL
        /// values applied last, and the device type reads SM960-CLINICAL. Both license flags are
        /// then forced true regardless of the key checks. The first labels end up showing the brand
        /// with a generic SM or TSM suffix.
        /// </summary>
        public void SetInstrumentNoLicenseKey()
        {
            SetSMxxxToSM910SCREENING("0000");
            SetSMxxxToSM920PSCREENING("0000");
            SetSMxxxToSM930SCREENING("0000");
            SetSMxxxToSM950DIAGNOSTIC("0000");
            SetSMxxxToSM950SPEECH("0000");
            SetSMxxxToSM960DIAGNOSTIC("0000");
            SetSMxxxToSM960CLINICAL("0000");
            SMxxxLicenseOk = true;
            SetTSMxxxToTSM300("0000");
            TSMxxxLicenseOk = true;
            SetInvokeControl(SMxxxLabel1, SetupManager.GetInstance.BrandString+" SM");
            SetInvokeControl(TSMxxxLabel1, SetupManager.GetInstance.BrandString+ " TSM");
        }
        /// <summary>
        /// A received tympanogram raises the tympanogram's changed event and
        /// TympanogramTransmitEvent only in test or resume-test mode. In any other program state
        /// the not-ready message box is shown instead.
        /// </summary>
        private void RefreshTympanogram(object sender, EventArgs e)
        {
            if ((SessionManager.GetInstance.ProgramState == ProgramState.TestMode) || (SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode))
            {
                Tymapnogram0.RaiseOnChangedEvent();
                // Checked for null because no subscriber may be attached; the event is raised with
                // this instance as sender and empty arguments.
                if (TympanogramTransmitEvent != null)
                    TympanogramTransmitEvent(this, EventArgs.Empty);
            }
            else
            {
                DisplayNotReadyMsgBox();
            }
        }

        /// <summary>
        /// Shows a modal warning with text item 444 and does not show it again until its second
        /// button is clicked. The box object is created on first use and reused after that, with
        /// header, text, icon, owner and position set again each time.
        /// </summary>
        public void DisplayNotReadyMsgBox()
        {
            if (!_errMsgDisplayed)
            {
                _errMsgDisplayed = true;
                if (mBox == null) mBox = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                mBox.HeaderText = "AudioConsole";
                mBox.MessageText = LanguageManager.GetInstance.GetItem(444); 
                mBox.BtnTwoClicked += ErrorMsgBoxOk_Click;
                mBox.Icon = FlexibleMessageBoxIcon.Warning;
                mBox.Owner = MainForm.GetInstance;
                mBox.StartPosition = FormStartPosition.CenterParent;
                mBox.ShowDialog();
            }
        }

        /// <summary>
        /// Clearing the flag lets the next not-ready condition show the box again.
        /// </summary>
        private void ErrorMsgBoxOk_Click(object sender, EventArgs e)
        {
            _errMsgDisplayed = false;
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Used by SetInvokeControl to run SetText on the UI thread.
        /// </summary>
        private delegate void SetTextCallback(Control _control, string text);

        /// <summary>
        /// Static backing field for Feature. It is declared before _instance, so static
        /// initialisation creates it first.
        /// </summary>
        private static Instrumentfeature _feature = new Instrumentfeature();

        /// <summary>
        /// Returns the single instance created by static initialisation.
        /// </summary>
        public static InstrumentManager GetInstance
        {
            get { return _instance; }
        }

        public Instrumentfeature Feature
        {
            get { return _feature; }
            set { _feature = value; }
        }

        /// <summary>
        /// Recomputed by SetupInstrumentFeatures from the SPL setting as 110 or 90. The setter lets
        /// other code override it until the next call.
        /// </summary>
        public int MaxdBLevelSpeechAir
        {
            get { return _MaxdBLevelSpeechAir; }
            set { _MaxdBLevelSpeechAir = value; }
        }

        /// <summary>
        /// Set by SetupInstrumentFeatures to 80 by default, or to 70, 90 or 100 depending on the
        /// speaker type and the SPL setting.
        /// </summary>
        public int MaxdBLevelSpeechFF
        {
            get { return _MaxdBLevelSpeechFF; }
        }

        /// <summary>
        /// The live-voice limits are not reassigned in this class. CurrentMaxSpeechLevel adds 20 to
        /// the air value when the SPL setting is on.
        /// </summary>
        public int MaxdBLevelSpeechAirLiveVoice
        {
            get { return _MaxdBLevelSpeechAirLiveVoice; }
        }

        public int MaxdBLevelSpeechFFLiveVoice
        {
            get { return _MaxdBLevelSpeechFFLiveVoice; }
        }
        /// <summary>
        /// Setting true shows the TSM-300 label with the not-valid text and asks the left control,
        /// through SafeInvoker, to run HandleValidInstruments. Setting false shows the not-found
        /// texts. Either way, the TSM picture is redrawn as enabled or crossed out.
        /// </summary>
        public bool TSMxxxDeviceFound
        {
            get { return _TSMxxxDeviceFound; }
            set
            {
                _TSMxxxDeviceFound = value;
                if (_TSMxxxDeviceFound)
                {
                    SetInvokeControl(TSMxxxLabel1, SetupManager.GetInstance.BrandString +" TSM-300");
                    SetInvokeControl(TSMxxxLabel2, TextNoValid);
                    LeftControl lc = MainForm.GetInstance.LeftControl;
                    SafeInvoker.SafeInvoke(lc, new MethodInvoker(new RunSafeMethodCallback(lc.HandleValidInstruments).Invoke));
                }
                else
                {
                    SetInvokeControl(TSMxxxLabel1, TextTSMxxxNotFound);
                    SetInvokeControl(TSMxxxLabel2, TextConnectAndPowerOn);
                }
                GrayPic(ref _pictureBox3, Resources.TSMxxx, _TSMxxxDeviceFound);
            }
        }

        /// <summary>
        /// A plain stored flag with no display side effects, unlike TSMxxxDeviceFound.
        /// </summary>
        public bool TSM400DeviceFound
        {
            get { return _TSM400DeviceFound; }
            set
            {
                _TSM400DeviceFound = value;
            }
        }

        /// <summary>
        /// Every assignment, true or false, rewrites TSMxxxLabel2 with the OK or the not-valid
        /// text, even when the value does not change.
        /// </summary>
        public bool TSMxxxLicenseOk
        {
            get { return _TSMxxxLicenseOk; }
            set
            {
                _TSMxxxLicenseOk = value;
                if (_TSMxxxLicenseOk)
                {
                    SetInvokeControl(TSMxxxLabel2, TextLicenseKeyOk);
                }
                else
                {
                    SetInvokeControl(TSMxxxLabel2, TextNoValid);
                }
            }
        }

        /// <summary>
        /// Same pattern for the second SM label. CheckSMxxxKey may assign it several times while it
        /// steps through the stored keys.
        /// </summary>
        public bool SMxxxLicenseOk
        {
            get { return _SMxxxLicenseOk; }
            set
            {
                _SMxxxLicenseOk = value;
                if (_SMxxxLicenseOk)
                {
                    SetInvokeControl(SMxxxLabel2, TextLicenseKeyOk);
                }
                else
                {
                    SetInvokeControl(SMxxxLabel2, TextNoValid);
                }

            }
        }

        /// <summary>
        /// The first label shows SMxxxDeviceType, so the type must be assigned before this setter
        /// runs, as each SM identity handler does.
        /// </summary>
        public bool SMxxxDeviceFound
        {
            get { return _SMxxxDeviceFound; }
            set
            {
                _SMxxxDeviceFound = value;
                // must add device name
                if (_SMxxxDeviceFound)
                {
                    SetInvokeControl(SMxxxLabel1, SMxxxDeviceType);
                    SetInvokeControl(SMxxxLabel2, TextNoValid);
                    LeftControl lc = MainForm.GetInstance.LeftControl;
                    SafeInvoker.SafeInvoke(lc, new MethodInvoker(new RunSafeMethodCallback(lc.HandleValidInstruments).Invoke));
                    
                }
                else
                {
                    SetInvokeControl(SMxxxLabel1, TextSMxxxNotFound);
                    SetInvokeControl(SMxxxLabel2, TextConnectAndPowerOn);
                }
                GrayPic(ref _pictureBox2, Resources.SMxxx, _SMxxxDeviceFound);
            }
        }

        /// <summary>
        /// The three warning flags are recomputed by UpdateInstrumentDisplayInformation and are
        /// read-only from outside.
        /// </summary>
        public bool USBCalibWarning
        {
            get { return _usbCalibWarning; }
        }

        public bool SMCalibWarning
        {
            get { return _smCalibWarning; }
        }
        public bool TSMCalibWarning
        {
            get { return _tsmCalibWarning; }
        }
        public string SMxxxDeviceType
        {
            get { return _SMxxxDeviceType; }
        }
        /// <summary>
        /// GrayPic and ParseCOMData marshal through this control when they run off the UI thread.
        /// SetInvokeControl falls back to a direct assignment while it is null.
        /// </summary>
        public InstrumentManagerControl ImcGUI
        {
            get { return _imcGUI; }
            set { _imcGUI = value; }
        }

        /// <summary>
        /// Label and picture box references are supplied from the GUI. The display methods write
        /// through them, so they must be assigned before those methods run.
        /// </summary>
        public Label USBxxxLabel2
        {
            get { return _USBxxxLabel2; }
            set { _USBxxxLabel2 = value; }
        }

        public Label USBxxxLabel1
        {
            get { return _USBxxxLabel1; }
            set { _USBxxxLabel1 = value; }
        }

        public Label TSMxxxLabel2
        {
            get { return _TSMxxxLabel2; }
            set { _TSMxxxLabel2 = value; }
        }

        public Label TSMxxxLabel1
        {
            get { return _TSMxxxLabel1; }
            set { _TSMxxxLabel1 = value; }
        }

        public Label SMxxxLabel2
        {
            get { return _SMxxxLabel2; }
            set { _SMxxxLabel2 = value; }
        }

        public Label SMxxxLabel1
        {
            get { return _SMxxxLabel1; }
            set { _SMxxxLabel1 = value; }
        }

        public PictureBox PictureBox2
        {
            get { return _pictureBox2; }
            set { _pictureBox2 = value; }
        }

        public PictureBox PictureBox1
        {
            get { return _pictureBox1; }
            set { _pictureBox1 = value; }
        }

        public PictureBox PictureBox3
        {
            get { return _pictureBox3; }
            set { _pictureBox3 = value; }
        }


        //Returns the correct level for the speech test based on the insert and sound fields... 
        //Confusing for the programmer, however necessary equipments so the software can load correct files etc.
        public int CurrentMaxSpeechLevel
        {
            // Chooses the speech ceiling from session A1's speech output and input. It returns 115
            // when A1 is null or the output is not air, insert or free field; air and insert
            // outputs follow the same rules. With a microphone and the SPL setting on, the default
            // live-voice limit gives 80 + 20 = 100. Any other input gives the speech air limit, 90
            // or 110.
            get
            {
                int curMaxLevel = 115;

                if (SessionManager.GetInstance.A1 != null)
                {
                    switch (SessionManager.GetInstance.A1.SignalOutputSpeech)
                    {
                        case SignalOutput.AirConductorLeft:
                        case SignalOutput.AirConductorRight:
                        case SignalOutput.AirConductorBinaural:

                            if (SessionManager.GetInstance.A1.SignalInputSpeech == SignalType.Microphone)
                            {
                                if (SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram) //flag for setting SPLLevels
                                {
                                    curMaxLevel = _MaxdBLevelSpeechAirLiveVoice + 20;
                                }
                                else
                                {
                                    curMaxLevel = _MaxdBLevelSpeechAirLiveVoice;
                                }
                            }
                            else
                            {
                                curMaxLevel = _MaxdBLevelSpeechAir;
                            }

                            break;
                        case SignalOutput.FreeFieldLeft:
                        case SignalOutput.FreeFieldRight:
                        case SignalOutput.FreeFieldBinaural:

                            // Free-field live voice uses its own limit, without the +20 SPL
                            // adjustment applied to air and insert outputs.
                            if ((SessionManager.GetInstance.A1.SignalInputSpeech == SignalType.Microphone))
                            {
                                curMaxLevel = _MaxdBLevelSpeechFFLiveVoice;
                            }
                            else
                            {
                                curMaxLevel = _MaxdBLevelSpeechFF;
                            }

                            break;

                        case SignalOutput.InsertPhoneLeft:
                        case SignalOutput.InsertPhoneRight:
                        case SignalOutput.InsertPhoneBinaural:

                            if (SessionManager.GetInstance.A1.SignalInputSpeech == SignalType.Microphone)
                            {
                                if (SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram) //flag for setting SPLLevels
                                {
                                    curMaxLevel = _MaxdBLevelSpeechAirLiveVoice + 20;

                                }
                                else
                                {
                                    curMaxLevel = _MaxdBLevelSpeechAirLiveVoice;
                                }
                            }
                            else
                            {
                                curMaxLevel = _MaxdBLevelSpeechAir;
                            }
                            break;
                    }
                }
                return curMaxLevel;
            }
        }

        /// <summary>
        /// Returns the limit table for the given output; insert phones and any other output,
        /// including BoneWeber, get the air table. The field array itself is returned, so a caller
        /// that writes into it changes the limits used everywhere. The empty array created at the
        /// start is never used.
        /// </summary>
        public int[] CurrentMaxdBLevelPuretone(SignalOutput output)
        {
            //check the parameters to the method

            //declare an empty array to the return parameter
            int[] myReturn = new int[11];

            //determine the correct max dB level by the selected output
            switch (output)
            {
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                case SignalOutput.AirConductorBinaural:
                    myReturn = _MaxdBLevelAir;
                    break;
                case SignalOutput.BoneConductorLeft:
                case SignalOutput.BoneConductorRight:
                case SignalOutput.BoneConductorBinaural:
                    myReturn = _MaxdBLevelBone;
                    break;
                case SignalOutput.FreeFieldLeft:
                case SignalOutput.FreeFieldRight:
                case SignalOutput.FreeFieldBinaural:
                    myReturn = _MaxdBLevelFF;
                    break;
                case SignalOutput.InsertPhoneLeft:
                case SignalOutput.InsertPhoneRight:
                case SignalOutput.InsertPhoneBinaural:
                    myReturn = _MaxdBLevelAir;
                    break;
                default:
                    myReturn = _MaxdBLevelAir;
                    break;
            }
            return myReturn;
        }

        /// <summary>
        /// Minimum level for one frequency index. Every output uses the -10 dB air minimum, raised
        /// by 10 to 0 dB when the input is one of the four noise types. Any byte is accepted by the
        /// enum casts, but an index outside 0 to 10 throws.
        /// </summary>
        public short GetCurrentMindBLevel(byte _output, byte _input, int freqIndex)
        {
            int[] myReturn = new int[11];
            switch ((SignalOutput)_output)
            {
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                case SignalOutput.AirConductorBinaural:
                case SignalOutput.BoneConductorLeft:
                case SignalOutput.BoneConductorRight:
                case SignalOutput.BoneConductorBinaural:
                case SignalOutput.FreeFieldLeft:
                case SignalOutput.FreeFieldRight:
                case SignalOutput.FreeFieldBinaural:
                case SignalOutput.InsertPhoneLeft:
                case SignalOutput.InsertPhoneRight:
                case SignalOutput.InsertPhoneBinaural:
                    myReturn = _MindBLevelAir;
                    break;
                default:
                    myReturn = _MindBLevelAir;
                    break;
            }
            // Indexes the chosen table directly, so freqIndex must lie between 0 and 10.
            int myPointReturn = myReturn[freqIndex];
            //set 10dB above min level if we use noise with puretone
            switch ((SignalType)_input)
            {
                case SignalType.NarrowBandNoise:
                case SignalType.SpeechNoise:
                case SignalType.WhiteNoise:
                case SignalType.PinkNoise:
                    myPointReturn = myPointReturn + 10;
                    break;
            }
            return (short)myPointReturn;
        }

        /// <summary>
        /// Maximum level for one frequency index. The table is chosen as in
        /// CurrentMaxdBLevelPuretone, then lowered by 10 for the four noise inputs. For example,
        /// air output at index 4 with the default table gives 110, or 100 with white noise.
        /// </summary>
        public short GetCurrentMaxdBLevel(byte _output, byte _input, int freqIndex)
        {
            //check the parameters to the method

            //declare an empty array to the return parameter
            int[] myReturn = new int[11];

            //determine the correct max dB level by the selected output
            switch ((SignalOutput)_output)
            {
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                case SignalOutput.AirConductorBinaural:
                    myReturn = _MaxdBLevelAir;
                    break;
                case SignalOutput.BoneConductorLeft:
                case SignalOutput.BoneConductorRight:
                case SignalOutput.BoneConductorBinaural:
                    myReturn = _MaxdBLevelBone;
                    break;
                case SignalOutput.FreeFieldLeft:
                case SignalOutput.FreeFieldRight:
                case SignalOutput.FreeFieldBinaural:
                    myReturn = _MaxdBLevelFF;
                    break;
                case SignalOutput.InsertPhoneLeft:
                case SignalOutput.InsertPhoneRight:
                case SignalOutput.InsertPhoneBinaural:
                    myReturn = _MaxdBLevelAir;
                    break;
                default:
                    myReturn = _MaxdBLevelAir;
                    break;
            }
            int myPointReturn = myReturn[freqIndex];

            //set 10dB below max level if we use noise with puretone

            switch ((SignalType)_input)
            {
                case SignalType.NarrowBandNoise:
                case SignalType.SpeechNoise:
                case SignalType.WhiteNoise:
                case SignalType.PinkNoise:
                    myPointReturn = myPointReturn - 10;
                    break;
            }
            return (short)myPointReturn;
        }

        /// <summary>
        /// Reads session A1's pure-tone output, so A1 must not be null. Unlike
        /// CurrentMaxdBLevelPuretone, BoneWeber maps to the bone table here. The setter always
        /// replaces the air table, whatever the current output.
        /// </summary>
        public int[] CurrentMaxdBLevel
        {
            get
            {
                //check the parameters to the method

                //declare an empty array to the return parameter
                int[] myReturn = new int[11];

                //determine the correct max dB level by the selected output
                switch (SessionManager.GetInstance.A1.SignalOutputPureTone)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.AirConductorBinaural:
                        myReturn = _MaxdBLevelAir;
                        break;
                    case SignalOutput.BoneConductorLeft:
                    case SignalOutput.BoneConductorRight:
                    case SignalOutput.BoneConductorBinaural:
                    case SignalOutput.BoneWeber:
                        myReturn = _MaxdBLevelBone;
                        break;
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.FreeFieldBinaural:
                        myReturn = _MaxdBLevelFF;
                        break;
                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                    case SignalOutput.InsertPhoneBinaural:
                        myReturn = _MaxdBLevelAir;
                        break;
                    default:
                        myReturn = _MaxdBLevelAir;
                        break;
                }
                return myReturn;
            }
            set { _MaxdBLevelAir = value; }
        }

        /// <summary>
        /// Direct access to the table fields. SetupInstrumentFeatures and the SM identity handlers
        /// replace these arrays with new ones, so a reference read earlier can point to a table no
        /// longer in use.
        /// </summary>
        public int[] MaxdBLevelAir
        {
            get { return _MaxdBLevelAir; }
            set { _MaxdBLevelAir = value; }
        }

        public int[] MaxdBLevelBone
        {
            get { return _MaxdBLevelBone; }
            set { _MaxdBLevelBone = value; }
        }

        public int[] MaxdBLevelMasking
        {
            get { return _MaxdBLevelMasking; }
            set { _MaxdBLevelMasking = value; }
        }

        /// <summary>
        /// Another accessor for the session set by SetAudiogram0 and filled by the audiogram
        /// decoder.
        /// </summary>
        public AudioSession Audiogram01
        {
            get { return Audiogram0; }
            set { Audiogram0 = value; }
        }

        public List<AutoTestHelperObject> AutoTests
        {
            get { return _autoTests; }
            set { _autoTests = value; }
        }

        /// <summary>
        /// Panel dimensions are plain stored values with no validation; until set, they return the
        /// sizes from the field initializers.
        /// </summary>
        public int OperationControlPanelHeight
        {
            get { return _operationControlPanelHeight; }
            set { _operationControlPanelHeight = value; }
        }

        public int OperationControlPanelWidth
        {
            get { return _operationControlPanelWidth; }
            set { _operationControlPanelWidth = value; }
        }

        public int OperationControlPanelWidthPTA
        {
            get { return _operationControlPanelWidthPTA; }
            set { _operationControlPanelWidthPTA = value; }
        }

        public int OperationControlPanelWidthSpeech
        {
            get { return _operationControlPanelWidthSpeech; }
            set { _operationControlPanelWidthSpeech = value; }
        }

        public int OperationControlPanelHeightUSB200
        {
            get { return _operationControlPanelHeightUSB200; }
            set { _operationControlPanelHeightUSB200 = value; }
        }

        public int OperationControlPanelWidthPTA200
        {
            get { return _operationControlPanelWidthPTA200; }
            set { _operationControlPanelWidthPTA200 = value; }
        }

        public int OperationControlPanelWidthTSM200
        {
            get { return _operationControlPanelWidthTSM200; }
            set { _operationControlPanelWidthTSM200 = value; }
        }

        public int OperationControlPanelHeightQuickSINStart
        {
            get { return _operationControlPanelHeightQuickSINStart; }
            set { _operationControlPanelHeightQuickSINStart = value; }
        }

        public int OperationControlPanelHeightQuickSINTest
        {
            get { return _operationControlPanelHeightQuickSINTest; }
            set { _operationControlPanelHeightQuickSINTest = value; }
        }

        public int OperationControlPanelWidthQuickSIN
        {
            get { return _operationControlPanelWidthQuickSIN; }
            set { _operationControlPanelWidthQuickSIN = value; }
        }

        public int OperationControlPanelHeightWeber
        {
            get { return _operationControlPanelHeightWeber; }
            set { _operationControlPanelHeightWeber = value; }
        }
        public int OperationControlPanelWidthWeber
        {
            get { return _operationControlPanelWidthWeber; }
            set { _operationControlPanelWidthWeber = value; }
        }
        public int OperationControlPanelHeightZenrefen
        {
            get { return _operationControlPanelHeightZenrefen; }
            set { _operationControlPanelHeightZenrefen = value; }
        }
        public int OperationControlPanelWidthZenrefen
        {
            get { return _operationControlPanelWidthZenrefen; }
            set { _operationControlPanelWidthZenrefen = value; }
        }
        public int OperationControlPanelWidthDualSpeech
        {
            get { return _operationControlPanelWidthDualSpeech; }
            set { _operationControlPanelWidthDualSpeech = value; }
        }
        public int OperationControlPanelHeightDualSpeech
        {
            get { return _operationControlPanelHeightDualSpeech; }
            set { _operationControlPanelHeightDualSpeech = value; }
        }



        #endregion

        #region Fields
        /// <summary>
        /// Wraps LeftControl.HandleValidInstruments for SafeInvoker in the two device-found
        /// setters.
        /// </summary>
        private delegate void RunSafeMethodCallback();

        /// <summary>
        /// Created during static initialisation; the private constructor then builds the automatic
        /// test list.
        /// </summary>
        private static InstrumentManager _instance = new InstrumentManager();
        /// <summary>
        /// Raised by RefreshTympanogram after a licensed STOP frame while in test or resume-test
        /// mode.
        /// </summary>
        public event EventHandler TympanogramTransmitEvent;
        public string HeaderString;


        public device2 D2 = new device2();


        /// <summary>
        /// Filled by SetupAutomaticTests. This initializer runs before the constructor body, so the
        /// list exists when the constructor calls that method.
        /// </summary>
        List<AutoTestHelperObject> _autoTests = new List<AutoTestHelperObject>();

        /// <summary>
        /// Curve references set at the start of every ParseCOMData call and written by the
        /// audiogram decoder in state 5.
        /// </summary>
        PureToneAudiogram ACLeft;
        PureToneAudiogram ACRight;
        PureToneAudiogram BCLeft;
        PureToneAudiogram BCRight;

        private bool _TSMxxxDeviceFound = false;
        private bool _TSM400DeviceFound = false;
        private string _TSMxxxDeviceType;
        private bool _TSMxxxLicenseOk = false;
        private bool _SMxxxDeviceFound = false;
        private string _SMxxxDeviceType;
        private bool _SMxxxLicenseOk = false;
        /// <summary>
        /// The two 75-character halves of the most recent audiogram frame. HexString2 keeps its old
        /// value when a frame lacks the expected marker.
        /// </summary>
        private string HexString1;
        private string HexString2;
        /// <summary>
        /// Captured once when the instance is created. SetupInstrumentFeatures reads the current
        /// speaker and headphone types through it on each call.
        /// </summary>
        private TransducerManager TransducerMM = TransducerManager.GetInstance;

        /// <summary>
        /// Keeps DisplayNotReadyMsgBox from showing the box again until its second button clears
        /// the flag.
        /// </summary>
        private bool _errMsgDisplayed = false;
        FlexibleMessageBox mBox = null;

        private Label _SMxxxLabel1;
        private Label _SMxxxLabel2;
        private Label _TSMxxxLabel1;
        private Label _TSMxxxLabel2;
        private Label _USBxxxLabel1;
        private Label _USBxxxLabel2;
        private PictureBox _pictureBox1;
        private PictureBox _pictureBox2;
        private PictureBox _pictureBox3;
        private InstrumentManagerControl _imcGUI = null;
        #endregion



        /// <summary>
        /// Running byte count for ParseCOMData. It starts at -1, so the first byte makes it 0.
        /// </summary>
        private int tal = -1;

        /// <summary>
        /// Decode targets for audiogram and tympanogram frames; SetAudiogram0 and SetTymapnogram0
        /// can replace them.
        /// </summary>
        private AudioSession Audiogram0 = new AudioSession();
        private Tympanogram Tymapnogram0 = new Tympanogram();


        /// <summary>
        /// Air limits in dB per frequency index, with each entry's frequency in its trailing
        /// comment. GetValueFromString stores the value at an index as the level of a no-response
        /// point. SetupInstrumentFeatures and the SM handlers replace the whole array.
        /// </summary>
        int[] _MaxdBLevelAir = new int[] 
                                   { 70, //125
                                     90, //250
                                     110, //500
                                     110, //750
                                     110, //1000
                                     110, //1500
                                     110, //2000
                                     110, //3000
                                     110, //4000
                                     100, //6000
                                     90 }; //8000

        /// <summary>
        /// Masking limits, read through MaxdBLevelMasking and replaced by SetupInstrumentFeatures
        /// and the SM identity handlers.
        /// </summary>
        int[] _MaxdBLevelMasking = new int[] 
                                   { 60, //125
                                     80, //250
                                     100, //500
                                     100, //750
                                     100, //1000
                                     100, //1500
                                     100, //2000
                                     100, //3000
                                     100, //4000
                                     90, //6000
                                     80 }; //8000

        /// <summary>
        /// Initial bone limits. SetupInstrumentFeatures replaces them with its default or A-series
        /// table, and the SM handlers with their own.
        /// </summary>
        int[] _MaxdBLevelBone = new int[] 
                                   { 30, //125
                                     40, //250
                                     60, //500
                                     60, //750
                                     70, //1000
                                     70, //1500
                                     70, //2000
                                     70, //3000
                                     60, //4000
                                     50, //6000
                                     50 }; //8000
        /// <summary>
        /// Free-field limits, used for the three free-field outputs. SetupInstrumentFeatures lowers
        /// index 0 from this initial 85 to 60 or 50.
        /// </summary>
        int[] _MaxdBLevelFF = new int[] 
                                   { 85, //125
                                     90, //250
                                     90, //500
                                     90, //750
                                     90, //1000
                                     90, //1500
                                     90, //2000
                                     90, //3000
                                     90, //4000
                                     90, //6000
                                     90 }; //8000
        /// <summary>
        /// Minimum levels, -10 at every frequency. GetCurrentMindBLevel raises them by 10 for noise
        /// inputs.
        /// </summary>
        int[] _MindBLevelAir = new int[] 
                                   { -10, //125
                                     -10, //250
                                     -10, //500
                                     -10, //750
                                     -10, //1000
                                     -10, //1500
                                     -10, //2000
                                     -10, //3000
                                     -10, //4000
                                     -10, //6000
                                     -10 }; //8000
        /// <summary>
        /// Initial speech limits that apply until SetupInstrumentFeatures runs. The two live-voice
        /// values are only read in this class.
        /// </summary>
        private int _MaxdBLevelSpeechAir = 100;
        private int _MaxdBLevelSpeechFF = 100;
        private int _MaxdBLevelSpeechAirLiveVoice = 80;
        private int _MaxdBLevelSpeechFFLiveVoice = 80;
        private bool _usbCalibWarning = false;
        private bool _smCalibWarning = false;
        private bool _tsmCalibWarning = false;

        /// <summary>
        /// These strings are public and not constant, so they can be replaced at run time; each
        /// label update reads their current value.
        /// </summary>
        public string TextNoComportFound = "No COM-port found";
        public string TextTSMxxxNotFound = "TSMxxx not found";
        public string TextConnectAndPowerOn = "Connect and power on";
        public string TextSMxxxNotFound = "SMxxx not found";
        public string TextConnectDevice = "Connect Device";
        public string TextUSBxxxNotFound = "USBxxx not found";
        public string TextNovalidLicenceKeyTymp = "No valid license key found! Type in the license key for the tympanometer, and power off/on the device";
        public string TextNovalidLicenceKeyAudio = "No valid license key found! Type in the license key for the audiometer, and power off/on the device";
        public string TextTheDeviceNotFound = "The device not found please power off/on the device";
        public string TextNoValid = "No valid license key found";
        public string TextLicenseKeyOk = "License key OK";
        /// <summary>
        /// Last key read from an SM identity frame by CheckSMxxxKey, whether or not it matched.
        /// </summary>
        public string ReceivedKey = "";

        /// <summary>
        /// Evaluated when the instance is created, so they use the DPI scale GeneralHelper reports
        /// at that moment. The two Zenrefen sizes are raw pixels with no correction.
        /// </summary>
        private int _operationControlPanelHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(149);
        private int _operationControlPanelWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(892);
        private int _operationControlPanelWidthPTA = GeneralHelper.GetInstance.GetDPICorrectedVal(915);
        private int _operationControlPanelWidthSpeech = GeneralHelper.GetInstance.GetDPICorrectedVal(826);
        private int _operationControlPanelHeightUSB200 = GeneralHelper.GetInstance.GetDPICorrectedVal(179);
        private int _operationControlPanelWidthPTA200 = GeneralHelper.GetInstance.GetDPICorrectedVal(951);
        private int _operationControlPanelWidthTSM200 = GeneralHelper.GetInstance.GetDPICorrectedVal(1042);
        private int _operationControlPanelHeightQuickSINStart = GeneralHelper.GetInstance.GetDPICorrectedVal(353);
        private int _operationControlPanelHeightQuickSINTest = GeneralHelper.GetInstance.GetDPICorrectedVal(261);
        private int _operationControlPanelWidthQuickSIN = GeneralHelper.GetInstance.GetDPICorrectedVal(1099);
        private int _operationControlPanelHeightWeber = GeneralHelper.GetInstance.GetDPICorrectedVal(179);
        private int _operationControlPanelWidthWeber = GeneralHelper.GetInstance.GetDPICorrectedVal(801);
        private int _operationControlPanelHeightZenrefen = 194;
        private int _operationControlPanelWidthZenrefen = 663;
        private int _operationControlPanelWidthDualSpeech = GeneralHelper.GetInstance.GetDPICorrectedVal(841);
        private int _operationControlPanelHeightDualSpeech = GeneralHelper.GetInstance.GetDPICorrectedVal(200);

    }

}
