/*
 * Keeps the text of one or more code tables as a single string and answers whether a given code
 * and word appear together as one line. The constructor reads a file, AppendFromFile and
 * AppendFromString grow the text, and Contains searches everything gathered so far with a regex.
 * Static helpers convert text to full-width or traditional Chinese through Visual Basic StrConv
 * and map single ASCII characters to codes and back.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;

namespace F.Input.WordEditor.Library
{
    public class Text
    {
        private string TempAllWord;
        public Text(string mbpath)
        {
            TempAllWord = File.ReadAllText(mbpath,Encoding.Default);
        }
        public void AppendFromFile(string mbpath)
        {
            // The inserted CRLF makes the first line of the appended file start a line of its own,
            // so ^ in Contains can match it.
            TempAllWord = TempAllWord + "\r\n" + File.ReadAllText(mbpath, Encoding.Default);
        }
        public void AppendFromString(string text)
        {
            TempAllWord = TempAllWord + text;
        }

        public bool Contains(string word, string code)
        {
            // Multiline lets ^ match after any newline, so a line must be exactly code, one space,
            // word, CRLF; code "abc" and word "x" need the line "abc x\r\n". A final line without
            // a trailing CRLF never matches.
            string pattern = "^"+Regex.Escape(code)+" "+Regex.Escape(word)+"\r\n";
            MatchCollection ms = Regex.Matches(TempAllWord, pattern, RegexOptions.Multiline);
            if (ms.Count > 0){
                return true;
            }
            return false;
        }
        public static string BToQ(string ptext)
        {
            return Microsoft.VisualBasic.Strings.StrConv(ptext, Microsoft.VisualBasic.VbStrConv.Wide, 0);
        }
        public static string SToT(string ptext)
        {
            return Microsoft.VisualBasic.Strings.StrConv(ptext, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
        }
        public static int  Asc(string character) {
            if (character.Length == 1){
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                 // A non-ASCII character encodes as '?', so it returns 63 instead of throwing.
                 return asciiEncoding.GetBytes(character)[0];
             }
             else{
                 throw new Exception("Character is not valid.");
             }
        }
        public static string  Chr(int asciiCode){
             if (asciiCode >= 0 && asciiCode <= 255) {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                // Codes 128 to 255 are outside ASCII, so they decode to "?" rather than to a
                // matching character.
                char[] charArray = asciiEncoding.GetChars(byteArray);
                 return new string(charArray);
            }
            else {
                throw new Exception("ASCII Code is not valid.");
             }
        }
    }
}
