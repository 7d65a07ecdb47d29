/*
 * Test continuation modes, implicitly numbered: Disabled 0, Day 1, Unlimited 2.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum TestContinuationModes { Disabled, Day, Unlimited }

}
