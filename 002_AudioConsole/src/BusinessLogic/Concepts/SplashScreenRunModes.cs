/*
 * Splash screen display modes, numbered 0 to 2 from DisplayAbout onward.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public enum SplashScreenRunModes { DisplayAbout = 0, DisplayStartup, DisplayStartupAndUpdate }

}
