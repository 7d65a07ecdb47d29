/*
 * Numbers layout options 0 to 9 explicitly, so moving a member in the list never changes its
 * value.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum LayoutButtons
    {
        MaximumDBLineButton = 0,
        YearGraphButton = 1,
        SpeechBananaButton = 2,
        SymbolsButton = 3,
        Merluzzi1979 = 4,
        ColorGraphANSI69 = 5,
        G20Button = 6,
        KlockhoffButton = 7,
        SundhedDKButton = 8,
        Childrenslayer = 9,

    };
}
