using System;
using System.Collections.Generic;
using System.IO;

namespace INI
{
    /// <summary>
    /// Reads and writes "[section]" / "key=value" files such as FisNo.INI and VARDIYA.INI. A missing
    /// file, section or key reads as "".
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = Path.DirectorySeparatorChar == '\\' ? INIPath : INIPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        List<string> Satirlar()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        public string IniReadValue(string Section, string Key)
        {
            string bolum = "";
            foreach (string satir in Satirlar())
            {
                string s = satir.Trim();
                if (s.StartsWith("[") && s.EndsWith("]")) bolum = s.Substring(1, s.Length - 2);
                else if (string.Equals(bolum, Section, StringComparison.OrdinalIgnoreCase) && s.IndexOf('=') > 0
                    && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return s.Substring(s.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> satirlar = Satirlar();
            string bolum = "";
            int bolumSonu = -1;
            for (int i = 0; i < satirlar.Count; i++)
            {
                string s = satirlar[i].Trim();
                if (s.StartsWith("[") && s.EndsWith("]")) bolum = s.Substring(1, s.Length - 2);
                else if (string.Equals(bolum, Section, StringComparison.OrdinalIgnoreCase) && s.IndexOf('=') > 0
                    && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    satirlar[i] = Key + "=" + Value;
                    File.WriteAllLines(path, satirlar);
                    return;
                }
                if (string.Equals(bolum, Section, StringComparison.OrdinalIgnoreCase)) bolumSonu = i + 1;
            }
            if (bolumSonu < 0)
            {
                satirlar.Add("[" + Section + "]");
                bolumSonu = satirlar.Count;
            }
            satirlar.Insert(bolumSonu, Key + "=" + Value);
            File.WriteAllLines(path, satirlar);
        }
    }
}
