namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>Side of a Weber point: 0 = midline, 1 = left (AS), 2 = right (AD); None = not measured.</summary>
    public enum AudioPointSide : short { None = -32767, Midline = 0, Left = 1, Right = 2 }

    /// <summary>Noise test (QuickSIN) ear index; NA marks a placeholder test.</summary>
    public enum NoiseTestType : short { NA = -32767 }
}
