namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Steps of QuickSINControlPanel's sentence state machine: begin, play a sentence, wait for
    /// the scoring, pause, step on automatically, stop.
    /// </summary>
    public enum TEST_STATE
    {
        QS_BEGIN,
        QS_PLAY,
        QS_TEST,
        QS_PAUSE,
        QS_AUTOSTEP,
        QS_STOP
    }

    /// <summary>
    /// Speech material IDs the QuickSIN panel loads; 17 is the QuickSIN material, as the QuickSIN
    /// setup and the device arrival code read it.
    /// </summary>
    public enum MatType
    {
        quickSIN = 17
    }
}
