/*
 * Kinds of audio point, with fixed, non-consecutive numeric values.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum AudioPointType
    {
        Init = 0,
        TonePoint = 2,
        SISIPoint = 8,
        WeberPoint = 42
    }
}
