/*
 * Derives a Wubi code for a word from a table file whose lines hold a code, a space and then
 * characters. GetOneWordWbCode looks up each character's code. GetWbCode joins prefixes of those
 * codes according to the word's length. If any character used has no code, the whole result is
 * empty.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace F.Input.WordEditor
{
    class Wubi
    {
        private string TempAllWord;
        public Wubi(string path) {
            TempAllWord = File.ReadAllText(path,Encoding.Default);
        }
        public string GetWbCode(string text) {
            int len = text.Length;
            if (len < 1) {
                return "";
            }
            if (len == 1) {
                    return GetOneWordWbCode(text);
            }
            string code1, code2;
            if (len == 2)
            {
                    code1 = GetOneWordWbCode(text.Substring(0, 1));
                    code2 = GetOneWordWbCode(text.Substring(1, 1));
                    if (code1 !="" && code2 !="") {
                        // For two characters it takes the first two letters of each code, so codes
                        // "abcd" and "efgh" give "abef".
                        return code1.Substring(0, 2) + code2.Substring(0, 2);
                    }
                    return "";
               
            }
            string code3;
            if (len == 3)
            {
                    code1 = GetOneWordWbCode(text.Substring(0, 1));
                    code2 = GetOneWordWbCode(text.Substring(1, 1));
                    code3 = GetOneWordWbCode(text.Substring(2, 1));
                    if (code1 != "" && code2 != "" && code3 !="") {
                        // For three characters it takes the first letter of each of the first two
                        // codes and the first two letters of the third, so "abcd", "efgh" and
                        // "ijkl" give "aeij".
                        return code1.Substring(0, 1) + code2.Substring(0, 1) + code3.Substring(0, 2);
                    }
                    return "";
               
            }
            string code4;
            // For four or more characters it uses the first three characters and the last one, so
            // any characters in between are ignored; "abcd", "efgh", "ijkl" and "mnop" give
            // "aeim".
            code1 = GetOneWordWbCode(text.Substring(0, 1));
            code2 = GetOneWordWbCode(text.Substring(1, 1));
            code3 = GetOneWordWbCode(text.Substring(2, 1));
            code4 = GetOneWordWbCode(text.Substring(text.Length - 1, 1));
            if (code1 != "" && code2 != "" && code3 != "" && code4 != "") {
                return code1.Substring(0, 1) + code2.Substring(0, 1) + code3.Substring(0, 1) + code4.Substring(0, 1);
            }
            return "";
        }
        /// <summary>
        /// Tries three searches in turn: an exact match on the character part, then a part that
        /// starts with the character, then one that ends with it. Each needs a preceding "\r\n", so
        /// the first line of the file never matches. The greedy code takes everything before the
        /// last space on the line.
        /// </summary>
        private string GetOneWordWbCode(string text) {
            string pattern = "\\r\\n(?<code>.*) " + Regex.Escape(text) + "\\r\\n";
            MatchCollection ms = Regex.Matches(TempAllWord, pattern, RegexOptions.Multiline);
            if (ms.Count < 1) {
                pattern = "\\r\\n(?<code>.*) " + Regex.Escape(text) + ".+\\r\\n";
                ms = Regex.Matches(TempAllWord, pattern, RegexOptions.Multiline);
            }
            if (ms.Count < 1) {
                pattern = "\\r\\n(?<code>.*) .+" + Regex.Escape(text) + "\\r\\n";
                ms = Regex.Matches(TempAllWord, pattern, RegexOptions.Multiline);
            }
            // Matches come in file order, and the first one whose code is not blank wins.
            foreach (Match m in ms)
            {
                GroupCollection gc = m.Groups;
                if (gc["code"].ToString().Trim() != "")
                {
                    // The group is returned untrimmed; Trim only serves to skip blank codes.
                    return gc["code"].ToString();
                }
            }
            return "";
        }

    }
}
