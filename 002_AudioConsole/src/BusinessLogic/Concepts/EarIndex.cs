namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// The ear a measurement is made on, as the speech, QuickSIN and ZENREFEN tests store it
    /// (0 left, 1 right, 2 both, the values MeasCond.EarIndex takes).
    /// </summary>
    public enum EarIndex { Left = 0, Right = 1, Both = 2 }
}
