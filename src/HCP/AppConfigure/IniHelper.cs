/*
 * Reads and writes keys of an INI file ([section] lines, then key=value lines) at FilePath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AppConfigure
{
    public static class IniHelper
    {
        public static string FilePath { get; set; }

        public static string GetIniKeyValue(string section, string key)
        {
            return GetIniKeyValue(section, key, string.Empty);
        }

        /// <summary>
        /// Gives defaultValue when the file, the section or the key is missing.
        /// </summary>
        public static string GetIniKeyValue(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's value, or adds the key, and the section when it is missing.
        /// </summary>
        public static void WriteIniKey(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string entry = key + "=" + value;
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = entry;
            }
            else
            {
                int sectionIndex = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (sectionIndex < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(entry);
                }
                else
                {
                    lines.Insert(sectionIndex + 1, entry);
                }
            }
            File.WriteAllLines(FilePath, lines.ToArray(), Encoding.UTF8);
        }

        private static List<string> ReadLines()
        {
            return File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath, Encoding.UTF8)) : new List<string>();
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.Contains("=")
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
