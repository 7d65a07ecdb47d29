/*
 * Each ratio member's value equals the number in its name; Unknown is -1.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum SignalNoiseRatio { SN25 = 25, SN20 = 20, SN15 = 15, SN10 = 10, SN5 = 5, SN0 = 0, Unknown=-1 }
}
