using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FENVITEC.IP.Utils
{
    /// <summary>Reads and writes settings files of [section] and key=value lines.</summary>
    public interface IIniFileHelper
    {
        /// <summary>The key's value in the section; defaultValue when the file, section or key is missing.</summary>
        string GetValue(string iniFile, string section, string key, string defaultValue);

        /// <summary>Sets the key in the section; a null value removes the key, a null key the whole section.</summary>
        void SetValue(string iniFile, string section, string key, string value);
    }

    /// <summary>The settings file as plain text; sections and keys are found whatever their case.</summary>
    public class IniFileHelper : IIniFileHelper
    {
        public string GetValue(string iniFile, string section, string key, string defaultValue)
        {
            if (!File.Exists(iniFile))
                return defaultValue;
            bool inSection = false;
            foreach (string rawLine in File.ReadAllLines(iniFile))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }

        public void SetValue(string iniFile, string section, string key, string value)
        {
            var lines = File.Exists(iniFile) ? File.ReadAllLines(iniFile).ToList() : new List<string>();
            int start = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
            int end = start < 0 ? -1 : lines.FindIndex(start + 1, l => l.Trim().StartsWith("[", StringComparison.Ordinal));
            if (end < 0)
                end = lines.Count;
            if (key == null)
            {
                if (start >= 0)
                    lines.RemoveRange(start, end - start);
            }
            else
            {
                int found = start < 0 ? -1 : lines.FindIndex(start + 1, end - start - 1,
                    l => l.IndexOf('=') > 0 && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase));
                if (found >= 0)
                    lines.RemoveAt(found);
                if (value != null)
                {
                    if (start < 0)
                    {
                        lines.Add("[" + section + "]");
                        found = lines.Count;
                    }
                    lines.Insert(found >= 0 ? found : end, key + "=" + value);
                }
            }
            File.WriteAllLines(iniFile, lines);
        }
    }
}
