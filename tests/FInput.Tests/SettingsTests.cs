/*
 * Tests that open the Main settings window, change its controls in code and read back what it
 * stored. They check both Config\Sys.Config in the test binary's folder, which ConfigManager
 * loads, and the machine-wide Run registry key. Each test rewrites that shared file first, and the
 * assembly attribute runs tests one at a time so no two tests touch the file or the Run value at
 * once.
 */
using System.IO;
using System.Windows.Forms;
using F.Input.Library;
using Microsoft.Win32;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace F.Input.Tests
{
    public class SettingsTests
    {
        private static readonly string ConfigPath = Application.StartupPath + "\\Config\\Sys.Config";

        /// <summary>
        /// Searches child controls at every depth and casts the first match. A missing name throws
        /// IndexOutOfRangeException, and a control of the wrong type throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static object RunValue()
        {
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                // GetValue gives null when the value is absent, which the autorun test's last
                // assertion relies on.
                return run.GetValue("绿色五笔");
            }
        }

        [Fact]
        public void ChangeInTheWindowIsSavedOnClose()
        {
            File.WriteAllBytes(ConfigPath, new byte[0]);
            using (Main form = new Main())
            {
                form.Show();
                Find<CheckBox>(form, "StartMin").Checked = false;
                Find<ComboBox>(form, "StartLocation").SelectedIndex = 2;
                form.Close();
            }
            ConfigManager cm = new ConfigManager(ConfigPath);
            Assert.False(cm.StartMin);
            Assert.Equal(2, cm.StartLocation);
            Assert.True(cm.WbAutoInput);
        }

        [Fact]
        public void FewerThanFiveEntriesFallBackToDefaults()
        {
            File.WriteAllBytes(ConfigPath, Encoder.GetEncoder().Encode("False,False,2,False"));
            // Four entries are too few, so even the three that were given are discarded and every
            // setting takes its default.
            Assert.Equal(new[] { "true", "true", "0", "true", "false" }, new ConfigManager(ConfigPath).Setting);
        }

        [Fact]
        public void AutorunSetsAndRemovesTheRunValue()
        {
            File.WriteAllBytes(ConfigPath, new byte[0]);
            using (Main form = new Main())
            {
                form.Show();
                CheckBox autorun = Find<CheckBox>(form, "Autorun");
                autorun.Checked = false;
                // Unchecking first makes checking a real change, so CheckedChanged fires even if
                // the box started out checked.
                autorun.Checked = true;
                Assert.Equal(Application.StartupPath + "\\GreenWb.exe", RunValue());
                autorun.Checked = false;
                Assert.Null(RunValue());
                form.Close();
            }
        }
    }
}
