// Stand-in for ChineseChar of Microsoft Visual Studio International Pack (ChnCharInfo.dll), which is not served.
// The readings come from Debian's unicode-data (Unihan_Readings: kMandarin first, then kHanyuPinyin and kXHC1983,
// which holds the readings of simplified characters), given as the pack gives them: upper case, ü as V, tone digit
// last (5 for the neutral tone), e.g. ZHONG1.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace Microsoft.International.Converters.PinYinConverter
{
    public class ChineseChar
    {
        const string Unihan = "/usr/share/unicode/Unihan_Readings.txt";
        static Dictionary<char, List<string>> readings;

        /// <summary>
        /// A character with no readings gives an empty Pinyins list here, while the pack's
        /// constructor throws for a character it does not know.
        /// </summary>
        public ChineseChar(char ch)
        {
            List<string> list;
            Readings.TryGetValue(ch, out list);
            Pinyins = new ReadOnlyCollection<string>(list ?? new List<string>());
        }

        public ReadOnlyCollection<string> Pinyins { get; private set; }

        public static bool IsValidChar(char ch)
        {
            return Readings.ContainsKey(ch);
        }

        static Dictionary<char, List<string>> Readings
        {
            get
            {
                if (readings != null) return readings;
                Dictionary<char, List<string>> d = new Dictionary<char, List<string>>();
                // The readings come from the system Unihan file, loaded once on first use, rather
                // than from data inside the pack; with neither file present this throws.
                Stream s = File.Exists(Unihan) ? (Stream)File.OpenRead(Unihan) : new BZip2InputStream(File.OpenRead(Unihan + ".bz2"));
                using (StreamReader r = new StreamReader(s, Encoding.UTF8))
                {
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        string[] f = line.Split('\t');
                        bool mandarin = f.Length == 3 && f[1] == "kMandarin";
                        if (!mandarin && (f.Length != 3 || (f[1] != "kHanyuPinyin" && f[1] != "kXHC1983"))) continue;
                        int code = System.Convert.ToInt32(f[0].Substring(2), 16);
                        if (code > 0xFFFF) continue;
                        List<string> list;
                        if (!d.TryGetValue((char)code, out list)) d[(char)code] = list = new List<string>();
                        int at = 0;
                        foreach (string item in f[2].Split(' '))
                        {
                            foreach (string py in item.Substring(item.IndexOf(':') + 1).Split(','))
                            {
                                string p = ToneDigit(py);
                                if (mandarin) { list.Remove(p); list.Insert(at++, p); }
                                else if (!list.Contains(p)) list.Add(p);
                            }
                        }
                    }
                }
                return readings = d;
            }
        }

        // zhōng -> ZHONG1, lǜ -> LV4, ma -> MA5
        static string ToneDigit(string py)
        {
            int tone = 5;
            StringBuilder sb = new StringBuilder();
            foreach (char c in py.Normalize(NormalizationForm.FormD))
            {
                int t = "\u0304\u0301\u030C\u0300".IndexOf(c);
                if (t >= 0) tone = t + 1;
                else if (c == '\u0308') sb[sb.Length - 1] = 'v';
                else if (c < '\u0300' || c > '\u036F') sb.Append(c);
            }
            return sb.ToString().ToUpperInvariant() + tone;
        }
    }
}
