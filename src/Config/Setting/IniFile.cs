/*
 * Reads and writes key=value lines within named sections of a text file, rereading the whole file
 * on each call and rewriting it on each write. Both public methods locate the key through Find,
 * which also reports where a missing key should be inserted.
 */
using System.Collections.Generic;
using System.IO;

namespace AutoFarmXu.App.Config.Setting
{
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public void Write(string key, string value, string section)
        {
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int end;
            int index = Find(lines, key, section, out end);
            if (index >= 0)
                lines[index] = key + "=" + value;
            else if (end >= 0)
                lines.Insert(end, key + "=" + value);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }

        public string Read(string key, string section)
        {
            string[] lines = File.ReadAllLines(path);
            int end;
            int index = Find(lines, key, section, out end);
            // The value is everything after the first '=', trimmed; a missing key or section gives
            // an empty string.
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        // end: where a new key of section goes, -1 without the section.
        private int Find(IList<string> lines, string key, string section, out int end)
        {
            end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    // A second header after the wanted section ends the search, so only the first
                    // matching section counts.
                    if (end >= 0)
                        break;
                    if (line == "[" + section + "]")
                        end = i + 1;
                }
                else if (end >= 0 && line.Length > 0)
                {
                    if (line.Split('=')[0].Trim() == key)
                        return i;
                    // end follows the last non-empty entry, so for "[General]", "a=1", "",
                    // "[Other]" a new key goes in at index 2, before the blank line.
                    end = i + 1;
                }
            }
            return -1;
        }
    }
}
