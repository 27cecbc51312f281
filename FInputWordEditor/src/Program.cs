/*
 * Entry point that loads the system and user code tables into one shared Text, then picks a mode
 * from the command-line arguments joined together. With no arguments it runs the editor window,
 * and with "[F.Input.About]" it runs the about window. Each of these is guarded by a named mutex,
 * so a second copy started in the same mode exits at once. With "[F.Input.NewWord]" it takes the
 * clipboard text, converts it to simplified Chinese with spaces removed, and adds it as a word if
 * it has 1 to 10 characters. AddNewWord writes new code lines to the user file, sends them through
 * Messager, and adds them to the shared text.
 */
using System;
using System.Windows.Forms;
using F.Input.WordEditor.Library;
using System.Threading;
using System.IO;
using System.Text;
namespace F.Input.WordEditor
{
    static class Program
    {
        /// <summary>
        /// Read by IsExists, so Main must load it before AddNewWord runs.
        /// </summary>
        public static Text Words;
        [STAThread]
        static void Main(string[] args)
        {
            Words = new Text(Application.StartupPath +"\\mb\\Sys\\Sys.mb");
            Words.AppendFromFile(Application.StartupPath + "\\mb\\User\\User.mb");
            string text = "";
            foreach (string m in args)
            {
                // Arguments are joined with no separator, so "a b" and "ab" produce the same text.
                text = text + m;
            }
            if (text == "")
            {
                bool createdNew;
                Mutex mutex = new Mutex(true, "f.input.wordeditor", out createdNew);
                if (createdNew)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Main());
                    // Released only after the window closes, so the name stays taken for the whole
                    // session.
                    mutex.ReleaseMutex();
                }
            }
            else if (text == "[F.Input.About]") {
                bool createdNew;
                Mutex mutex = new Mutex(true, "f.input.about", out createdNew);
                if (createdNew) {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new About());
                    mutex.ReleaseMutex();
                }
            }
            else if (text == "[F.Input.NewWord]") {
                text = Microsoft.VisualBasic.Strings.StrConv(Clipboard.GetText(),Microsoft.VisualBasic.VbStrConv.SimplifiedChinese,0).Replace(" ","");
                if (text != "" && text.Length <= 10) {
                    AddNewWord(text);
                    Alert.GetAlert().ShowAlert = "[" + text + "] 造词成功";
                    Clipboard.Clear();
                    Application.Run(Alert.GetAlert ());
                }
            }
        }
        /// <summary>
        /// Each of the three codes is added only when its "code word" line is not already in the
        /// loaded text. No Wubi line is added when a character has no Wubi code.
        /// </summary>
        public static void AddNewWord(string word) {
            // The Wubi table is read from disk again on every call.
            Wubi wb = new Wubi(Application.StartupPath + "\\mb\\Sys\\WbBase.mb");
            string lines = "";
            string code = wb.GetWbCode(word);
            if (code != "" && ! IsExists (word,code)){
                lines = lines + code + " " + word + "\r\n";
            }
            code = PinyinHelper.GetPinyin(word);
            if (!IsExists(word,code)) {
                lines = lines + code + " " + word + "\r\n";
            }
            code = PinyinHelper.GetShortPinyin(word);
            if (!IsExists(word, code))
            {
                lines = lines + code + " " + word + "\r\n";
            }
            if (lines.Trim() != "") {
                File.AppendAllText(Application.StartupPath + "\\mb\\User\\User.mb",lines, Encoding.Default);
                Messager.Send(lines);
                // Adding the lines to the shared text lets a repeated call in the same process
                // find them and add nothing.
                Words.AppendFromString(lines);
            }
        }
        public static bool IsExists(string word, string code)
        {
            return Words.Contains(word, code);
        }
    }
}
