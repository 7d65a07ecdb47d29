/*
 * Two units of measure, numbered from zero in declared order.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum ACUnit
    {
        MilliLiter,
        DekaPascal
    }
}
