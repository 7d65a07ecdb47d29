using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AudioConsole.Screens.Tests
{
    public class ControlKeyTests
    {
        /// <summary>
        /// The pure-tone panel's keys (masking on/off, tone, frequency, level...) come from the
        /// shipped UserSettings.xml; MainForm parses each name as a Keys member on every key press.
        /// </summary>
        [Fact]
        public void EveryPureToneControlKeyOfTheShippedSettingsNamesAKey()
        {
            UserSettingsManager settings = UserSettingsManager.GetInstance;
            string file = Path.Combine(Path.GetTempPath(), "UserSettings-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings.xml"), file);
            settings.SetupFile = file;
            Assert.Equal("", settings.LoadSetup());

            Hashtable keys = settings.ControlKeys;
            Assert.Equal(Keys.M, (Keys)Enum.Parse(typeof(Keys), keys["MaskingOnOff"].ToString()));
            foreach (DictionaryEntry entry in keys)
                Enum.Parse(typeof(Keys), entry.Value.ToString());
        }
    }
}
