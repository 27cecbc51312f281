using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace F.Input.WordEditor
{
    /// <summary>
    /// Looks up the code of each character in a table whose lines read "code characters".
    /// </summary>
    class Wubi
    {
        private string TempAllWord;
        public Wubi(string ppath) {
            TempAllWord = File.ReadAllText(ppath,Encoding.Default);
        }
        /// <summary>
        /// Builds a phrase code from the codes of its characters. For codes "abcd" and "efgh", two
        /// characters give "abef". Three characters give the first letters of the first and second
        /// codes plus the first two of the third. Four or more use the first letter of the first
        /// three codes and of the last. Returns "" when any character has no code.
        /// </summary>
        public string GetWbCode(string text) {
            int len = text.Length;
            if (len < 1) {
                return "";
            }
            if (len == 1) {
                    return GetOneWordWbCode(text);
            }
            string string1, string2;
            if (len == 2)
            {
                    string1 = GetOneWordWbCode(text.Substring(0, 1));
                    string2 = GetOneWordWbCode(text.Substring(1, 1));
                    if (string1 !="" && string2 !="") {
                        return string1.Substring(0, 2) + string2.Substring(0, 2);
                    }
                    return "";
               
            }
            string string3;
            if (len == 3)
            {
                    string1 = GetOneWordWbCode(text.Substring(0, 1));
                    string2 = GetOneWordWbCode(text.Substring(1, 1));
                    string3 = GetOneWordWbCode(text.Substring(2, 1));
                    if (string1 != "" && string2 != "" && string3 !="") {
                        return string1.Substring(0, 1) + string2.Substring(0, 1) + string3.Substring(0, 2);
                    }
                    return "";
               
            }
            string string4;
            string1 = GetOneWordWbCode(text.Substring(0, 1));
            string2 = GetOneWordWbCode(text.Substring(1, 1));
            string3 = GetOneWordWbCode(text.Substring(2, 1));
            string4 = GetOneWordWbCode(text.Substring(text.Length - 1, 1));
            if (string1 != "" && string2 != "" && string3 != "" && string4 != "") {
                return string1.Substring(0, 1) + string2.Substring(0, 1) + string3.Substring(0, 1) + string4.Substring(0, 1);
            }
            return "";
        }
        /// <summary>
        /// Tries three searches in turn: an exact match on the character part, then a part that
        /// starts with the character, then one that ends with it. Each needs a preceding "\r\n", so
        /// the first line of the file never matches. The greedy title takes everything before the
        /// last space on the line.
        /// </summary>
        private string GetOneWordWbCode(string text) {
            string ccode = "";
            string p1 = "\\r\\n(?<title>.*) " + Regex.Escape(text) + "\\r\\n";
            MatchCollection ms = Regex.Matches(TempAllWord, p1, RegexOptions.Multiline);
            if (ms.Count < 1) {
                p1 = "\\r\\n(?<title>.*) " + Regex.Escape(text) + ".+\\r\\n";
                ms = Regex.Matches(TempAllWord, p1, RegexOptions.Multiline);
            }
            if (ms.Count < 1) {
                p1 = "\\r\\n(?<title>.*) .+" + Regex.Escape(text) + "\\r\\n";
                ms = Regex.Matches(TempAllWord, p1, RegexOptions.Multiline);
            }
            foreach (Match M in ms)
            {
                GroupCollection gc = M.Groups;
                if (gc["title"].ToString().Trim() != "")
                {
                    ccode = ccode + gc["title"].ToString();
                    return ccode;
                }
            }
            return "";
        }

    }
}
