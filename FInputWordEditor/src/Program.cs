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
        public static F.Input.WordEditor.Library.Text ttt;
        [STAThread]
        static void Main(string[] args)
        {
            ttt = new F.Input.WordEditor.Library.Text(Application.StartupPath +"\\mb\\Sys\\Sys.mb");
            ttt.AppendFromFile(Application.StartupPath + "\\mb\\User\\User.mb");
            string PP = "";
            // The arguments are joined with no separator before the mode is matched.
            foreach (string m in args)
            {
                PP = PP + m;
            }
            if (PP == "")
            {
                bool flag;
                // Named mutex allows one editor at a time. A second launch exits without showing
                // anything.
                Mutex mutex = new Mutex(true, "f.input.wordeditor", out flag);
                if (flag)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Main());
                    mutex.ReleaseMutex();
                }
            }
            else if (PP == "[F.Input.About]") {
                bool flag;
                Mutex mutex = new Mutex(true, "f.input.about", out flag);
                if (flag) {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new About());
                    mutex.ReleaseMutex();
                }
            }
            else if (PP == "[F.Input.NewWord]") {
                // The phrase is converted to simplified Chinese and all spaces are removed, so "a
                // b" becomes "ab".
                PP = Microsoft.VisualBasic.Strings.StrConv(Clipboard.GetText(),Microsoft.VisualBasic.VbStrConv.SimplifiedChinese,0).Replace(" ","");
                // Only 1 to 10 characters are accepted. Any other length exits with no message.
                if (PP != "" && PP.Length <= 10) {
                    AddNewWord(PP);
                    // The success text is shown even when every code was already listed.
                    Alert.GetAlert().ShowAlert = "[" + PP + "] 造词成功";
                    Clipboard.Clear();
                    Application.Run(Alert.GetAlert ());
                }
            }
        }
        /// <summary>
        /// Each of the three codes is added only when its "code word" line is not already in the
        /// loaded text. No Wubi line is added when a character has no Wubi code.
        /// </summary>
        public static void AddNewWord(string pa) {
            Wubi wb = new Wubi(Application.StartupPath + "\\mb\\Sys\\WbBase.mb");
            string refx = "";
            string code = wb.GetWbCode(pa);
            if (code != "" && ! IsExists (pa,code)){
                refx = refx + code + " " + pa + "\r\n";
            }
            code = PinyinHelper.GetPinyin(pa);
            if (!IsExists(pa,code)) {
                refx = refx + code + " " + pa + "\r\n";
            }
            code = PinyinHelper.GetShortPinyin(pa);
            if (!IsExists(pa, code))
            {
                refx = refx + code + " " + pa + "\r\n";
            }
            // Saves to disk, notifies the input method, then updates the copy in memory so later
            // lookups see the new lines.
            if (refx.Trim() != "") {
                File.AppendAllText(Application.StartupPath + "\\mb\\User\\User.mb",refx, Encoding.Default);
                Messager.Send(refx);
                ttt.AppendFromString(refx);
            }
        }
        public static bool IsExists(string word, string code)
        {
            return ttt.T(word, code);
        }
    }
}
