/*
 * Picks the speech audiogram layout: Standart is 0, German is 1.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum SpeechAudiogramLayoutEnum
    {
        Standart, German
    }
}
