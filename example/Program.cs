/*
 * Loads a check box and a combo box from the saved general settings by control name and prints
 * them. It then flips the check, moves to the next browser and saves both, so each run shows the
 * values the last run left.
 */
using System;
using System.Windows.Forms;
using AutoFarmXu.App.Config.Setting;

namespace AutoFarmXu.App.Example
{
    public static class Program
    {
        public static void Main()
        {
            SettingGeneral setting = SettingGeneral.Instance;
            CheckBox ckAutoStart = new CheckBox { Name = "ckAutoStart" };
            ComboBox cbBrowser = new ComboBox { Name = "cbBrowser" };
            cbBrowser.Items.AddRange(new object[] { "Chrome", "Firefox", "Edge" });
            ckAutoStart.Checked = setting.LoadSettingCk(ckAutoStart);
            cbBrowser.SelectedIndex = setting.LoadSettingCb(cbBrowser);
            Console.WriteLine("{0}: {1}, {2}: {3}", ckAutoStart.Name, ckAutoStart.Checked, cbBrowser.Name, cbBrowser.SelectedItem);
            ckAutoStart.Checked = !ckAutoStart.Checked;
            // Wraps around, so index 2 of 3 becomes 0, and an unset index of -1 also becomes 0.
            cbBrowser.SelectedIndex = (cbBrowser.SelectedIndex + 1) % cbBrowser.Items.Count;
            setting.SaveSetting(ckAutoStart.Name, ckAutoStart.Checked.ToString());
            setting.SaveSetting(cbBrowser.Name, cbBrowser.SelectedIndex.ToString());
        }
    }
}
