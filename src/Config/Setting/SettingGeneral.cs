/*
 * Stores general application settings as name/value pairs in one INI section, in a file under a
 * relative Config folder, through one lazily created shared instance. The first access creates the
 * folder and an empty file if they are missing. Stored strings are parsed into checkbox states or
 * combo box indexes, keyed by each control's Name.
 */
using System.IO;
using System.Windows.Forms;

namespace AutoFarmXu.App.Config.Setting
{
    public class SettingGeneral
    {
        public static string FolderConfig = "Config";
        public static string FileSettingGeneral = "Config/Setting General.ini";
        private static object lockthread = new object();
        private IniFile inifile;
        private static SettingGeneral instance;

        public enum BtnClicked
        {
            HOME = 0,
            FARM_COIN_FB = 1,
            FARM_COIN_IG = 2,
            EXTENSION = 3,
            SETTING = 4
        }

        private SettingGeneral()
        {
            if (!Directory.Exists(FolderConfig))
                Directory.CreateDirectory(FolderConfig);
            if (!File.Exists(FileSettingGeneral))
                File.Create(FileSettingGeneral).Close();
            inifile = new IniFile(FileSettingGeneral);
        }

        public static SettingGeneral Instance
        {
            get
            {
                // The lock ensures only one instance is created when several threads read Instance
                // at once.
                lock (lockthread)
                {
                    if (instance == null)
                        instance = new SettingGeneral();
                    return instance;
                }
            }
        }

        public void SaveSetting(string name, string value)
        {
            inifile.Write(name, value, "Setting General");
        }

        public bool LoadSettingCk(CheckBox ck)
        {
            bool result = false;
            string value = LoadSetting(ck.Name);
            // A missing or unparsable value leaves result false, so an unsaved checkbox loads
            // unchecked.
            bool.TryParse(value, out result);
            return result;
        }

        public int LoadSettingCb(ComboBox cb)
        {
            int result = -1;
            string value = LoadSetting(cb.Name);
            // On a failed parse, TryParse overwrites the initial -1 with 0.
            int.TryParse(value, out result);
            // A stored index at or beyond the item count becomes -1; for example, "5" with three
            // items gives -1.
            result = cb.Items.Count <= result ? -1 : result;
            return result;
        }

        public string LoadSetting(string name)
        {
            return inifile.Read(name, "Setting General");
        }
    }
}
