/*
 * Exercises the shared SettingGeneral instance against its settings file and the exception logger
 * against its log file, so each test works on whatever those files already hold.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AutoFarmXu.App.Config.Setting;
using AutoFarmXu.App.ExceptionHelper;
using Xunit;

namespace AutoFarmXu.App.Tests
{
    public class JobTests
    {
        private SettingGeneral setting = SettingGeneral.Instance;

        [Fact]
        public void SavedSettingReadsBackAndIsReplaced()
        {
            setting.SaveSetting("tbName", "first");
            setting.SaveSetting("tbName", "second");
            Assert.Equal("second", setting.LoadSetting("tbName"));
            // Saving the same key twice must leave one line for it, not two.
            Assert.Single(File.ReadAllLines(SettingGeneral.FileSettingGeneral), line => line.StartsWith("tbName="));
        }

        [Fact]
        public void CheckBoxReadsSavedOrUnchecked()
        {
            setting.SaveSetting("ckSaved", "True");
            Assert.True(setting.LoadSettingCk(new CheckBox { Name = "ckSaved" }));
            Assert.False(setting.LoadSettingCk(new CheckBox { Name = "ckNeverSaved" }));
        }

        [Fact]
        public void ComboBoxReadsSavedIndexOrNoneOrFirst()
        {
            ComboBox cb = new ComboBox { Name = "cbSaved" };
            cb.Items.AddRange(new object[] { "a", "b", "c" });
            setting.SaveSetting("cbSaved", "2");
            Assert.Equal(2, setting.LoadSettingCb(cb));
            setting.SaveSetting("cbSaved", "3");
            // An index of 3 lies outside the three items, so it loads as -1 (no selection); a name
            // never saved loads as 0, the first item.
            Assert.Equal(-1, setting.LoadSettingCb(cb));
            cb.Name = "cbNeverSaved";
            Assert.Equal(0, setting.LoadSettingCb(cb));
        }

        [Fact]
        public void LogAppendsTimestampedEntries()
        {
            Directory.CreateDirectory("Data");
            // An empty log lets the pattern anchor on the file's first character.
            File.Delete(LogExceptoin.filelog);
            LogExceptoin.Instance.Log("started");
            try
            {
                throw new InvalidOperationException("broken");
            }
            catch (Exception ex)
            {
                LogExceptoin.Instance.Log(ex);
            }
            // Matches any text holding a clock time such as 9:05 up to ": ", so the test does not
            // depend on one date format.
            string time = @"[^\r]*\d:\d\d[^\r]*: ";
            // Each entry must start with a line break, and the exception entry must hold its
            // message, " - ", then text naming this test class.
            Assert.Matches("^\r\n" + time + "started\r\n" + time + "broken - [^\r]*JobTests[^\r]*$", File.ReadAllText(LogExceptoin.filelog));
        }
    }
}
