namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The operator panel shown below the result tabs. Each value equals the panel's index in
    /// OperationControlContainer.ControlPanels, so (int)value can be passed to ChangeControlPanel.
    /// </summary>
    public enum ConnectedControlPanelState
    {
        AudioControlPanel = OperationControlContainer.PTA_CONTROLPANEL_INDEX,
        SpeechControlPanel = OperationControlContainer.SPEECH_CONTROLPANEL_INDEX,
        AudioControlPanel200 = OperationControlContainer.PTA_200_CONTROLPANEL_INDEX,
        TympControlPanel = OperationControlContainer.TSM_200_CONTROLPANEL_INDEX,
        QuickSINControlPanel = OperationControlContainer.QUICKSIN_CONTROLPANEL_INDEX,
        WeberControlPanel = OperationControlContainer.WEBER_CONTROLPANEL_INDEX,
        ZenrefenControlPanel = OperationControlContainer.ZENREFEN_CONTROL_PANEL_INDEX,
        DualSpeechControlPanel = OperationControlContainer.DUAL_CHANNEL_SPEECH_CONTROL_PANEL_INDEX
    }
}
