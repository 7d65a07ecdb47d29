/*
 * device2 creates one Instrumentfeature in its constructor and exposes it through Feature. Callers
 * turn capabilities on by setting the public bool fields of that shared object, or swap the whole
 * set through the setter.
 */
namespace AudioConsole.BusinessLogic
{
  #region the features:
  internal class device2
  {


    private Instrumentfeature _feature;
    /// <summary>
    /// Returns the same object each time, so a change made through one reference is seen by every
    /// holder of it.
    /// </summary>
    internal Instrumentfeature Feature
    {
      set
      {
        _feature = value;
      }
      get
      {
        return _feature;
      }
    }
 
    /// <summary>
    /// Creating the object here means Feature never returns null unless a caller assigns null to
    /// it.
    /// </summary>
    public device2() 
    {            
      _feature = new Instrumentfeature(); 
    }
  }

  /// <summary>
  /// These are features that are the same for all instruments/instrumenttype classes
  /// Do not include any features that depend on the selected instrumenttype..
  /// </summary>
  internal class Instrumentfeature
  {
    // all false by default within the sw
    public bool PureToneAudiometri = false;
    /// <summary>
    /// The flags are independent public fields with no checks between them, so for example Bone_CH2
    /// can be set while Bone stays false. Any code that needs the flags to agree must enforce that
    /// itself.
    /// </summary>
    public bool FrequencySelection = false;
    public bool AutTestSetup = false;
    public bool Warble = false;
    public bool MCLUCL = false;
    public bool Bone = false;
    public bool Phone2 = false;
    public bool FreeField = false;
    public bool Masking_NB = false;
    public bool Aided = false;
    public bool Binaural = false;
    public bool SISITest = false;
    public bool AutTest_20dB = false;
    public bool AutTest_20dB_Random = false;
    public bool AutTest_XXdB = false;
    public bool AutTest_XXdB_Random = false;
    public bool AutTest_HughsonWestlake = false;
    public bool AutTest_decrease_10_Random = false;
    public bool AutTest_decrease_5_Random = false;
    public bool AutTest_Trio = false;
    public bool SpeechAudiometri = false;
    public bool CommunicationModul = false;
    public bool ShowCurveTypeSelector = false;
    public bool ExternalTalkBackMicrophone = false;
    public bool USB200_DualControl = false;
    public bool USB200_TransmitOnly = false;
    public bool USB200Controlpanel = false;
    public bool TransferSymbolsByUSB = false;
    public bool ToChannelAttenuator = false;
    public bool LicensekeyNeeded = false;
    public bool Interrupter_Reverse_CH1 = false;
    public bool Interrupter_Toggle_CH1 = false;
    public bool Interrupter_1and2_CH2 = false;
    public bool Interrupter_Reverse_CH2 = false;
    public bool Interrupter_Toggle_CH2 = false;
    public bool Interrupter_Normal_CH2 = false;
    public bool Bone_CH2 = false;
    public bool Warble_CH2 = false;
    public bool Puretone_CH2 = false;
    public bool Masking_NB_CH2 = false;
    public bool TympControlpanel = false;
    public bool ImportStandaloneMeasurements = false;
    public bool MaskingAssistant = false;
    public bool TransmitSingleStandaloneMeasurement = false;    
    public bool WeberTest = false;    
    public bool EarProtectionTest = false;    
    public bool MultiStepAttenuator = false;
    public bool DualChannelSpeech = false;
    public bool ContraReflex = false;
  }
  #endregion
}
