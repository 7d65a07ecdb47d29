/*
 * Test outcome for an audiogram value, with or without masking, or a percent value.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum AudiogramValueStatus
    {
        NotTested = 0,
        TestedAndHeard = 1,
        TestedAndNotHeard = 2,
        TestedAndHeardWithMasking = 3,
        TestedAndNotHeardWithMasking = 4,
        ValuePercent = 5,
    }
}
