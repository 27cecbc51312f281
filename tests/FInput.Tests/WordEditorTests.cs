/*
 * Tests for the word editor: the About dialog, adding a phrase to User.mb, and the Wubi and pinyin
 * code builders. Tests that add words first empty User.mb in the mb folder beside the test binary
 * and reload Program.Words from Sys.mb plus User.mb. This gives each test a known start, so the
 * file's whole content can be compared exactly.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using F.Input.WordEditor;
using F.Input.WordEditor.Library;
using Xunit;

namespace F.Input.Tests
{
    public class WordEditorTests
    {
        private static readonly string Mb = Application.StartupPath + "\\mb\\";
        private static readonly string UserMb = Mb + "User\\User.mb";

        // Empties User.mb, then loads the dictionaries as Program.Main does.
        private static void LoadDictionaries()
        {
            File.WriteAllText(UserMb, "");
            Program.Words = new Text(Mb + "Sys\\Sys.mb");
            Program.Words.AppendFromFile(UserMb);
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            using (About about = new About())
            {
                about.Show();
                string text = about.Controls.Find("AboutText", true)[0].Text;
                Assert.Contains(Application.ProductName, text);
                Assert.Contains(Application.ProductVersion, text);
            }
        }

        [Fact]
        public void NewWordIsAddedOnceAndSentToTheInputMethod()
        {
            LoadDictionaries();
            string added = "khlg 中国\r\nzhongguo 中国\r\nzg 中国\r\n";
            // Binding the port Messager sends to before the word is added lets the datagram wait
            // in the socket buffer. The 5000 ms timeout makes Receive throw instead of blocking if
            // nothing arrives.
            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, Messager.Port)))
            {
                listener.Client.ReceiveTimeout = 5000;
                Program.AddNewWord("中国");
                IPEndPoint from = null;
                // The datagram and the file carry the same text: one code-and-word line per code,
                // Wubi first, then full and short pinyin, each ended by CRLF.
                Assert.Equal(added, Encoding.Default.GetString(listener.Receive(ref from)));
            }
            Assert.Equal(added, File.ReadAllText(UserMb));
            Assert.True(Program.IsExists("中国", "zhongguo"));
            Program.AddNewWord("中国");
            // Adding the same phrase a second time leaves the file unchanged.
            Assert.Equal(added, File.ReadAllText(UserMb));
        }

        [Fact]
        public void CodeListedInSysMbIsNotAddedAgain()
        {
            LoadDictionaries();
            Program.AddNewWord("我们");
            // Only the two pinyin lines are expected, because the Wubi code for this phrase is
            // already listed in Sys.mb.
            Assert.Equal("women 我们\r\nwm 我们\r\n", File.ReadAllText(UserMb));
        }

        [Fact]
        public void PhraseWithABracketAndNoWubiCodeGetsOnlyItsPinyin()
        {
            LoadDictionaries();
            Program.AddNewWord("中(");
            // The bracket leaves no Wubi code, and pinyin keeps the bracket as it is, so the short
            // form is z(.
            Assert.Equal("zhong( 中(\r\nz( 中(\r\n", File.ReadAllText(UserMb));
        }

        [Fact]
        public void WubiCodeFollowsThePhraseRules()
        {
            Wubi wb = new Wubi(Mb + "Sys\\WbBase.mb");
            Assert.Equal("khk", wb.GetWbCode("中"));
            Assert.Equal("khlg", wb.GetWbCode("中国"));
            Assert.Equal("klww", wb.GetWbCode("中国人"));
            Assert.Equal("klwp", wb.GetWbCode("中国人大家"));
            // An empty string means no code was built, as also happens with the phrases that hold
            // a punctuation mark.
            Assert.Equal("", wb.GetWbCode("中鑫"));
            Assert.Equal("", wb.GetWbCode("中."));
            Assert.Equal("", wb.GetWbCode("中("));
        }

        [Fact]
        public void PinyinOfAPhrase()
        {
            Assert.Equal("zhongguo", PinyinHelper.GetPinyin("中国"));
            Assert.Equal("zg", PinyinHelper.GetShortPinyin("中国"));
            Assert.Equal("Qbi", PinyinHelper.GetPinyin("Q币"));
        }
    }
}
