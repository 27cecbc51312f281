/*
 * Loads program settings from an encoded comma-separated file, exposes the first five as typed
 * properties, and writes them back. The constructor decodes the whole file through the shared
 * Encoder instance and splits it on commas into Setting. Each property converts its own string
 * entry on get and set, and Save joins the array and encodes it with the same instance, so the
 * file is written in the form it was read.
 */
using System;
using System.IO;
using System.Text;

namespace F.Input.Library
{
    /// <summary>
    /// 程序配置文件管理类
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Five entries in fixed order: Autorun, StartMin, StartLocation, WbAutoInput, GBGS. Each
        /// property below reads and writes only its own index.
        /// </summary>
        public string[] Setting;
        /// <summary>
        /// Kept from the constructor so that Save overwrites the same file that was read.
        /// </summary>
        private string ConfigFilePath;

        public ConfigManager(string path)
        {
            ConfigFilePath = path;
            // The read is not caught, so a missing or unreadable file throws out of the
            // constructor.
            byte[] data = File.ReadAllBytes(ConfigFilePath);
            Setting = Encoder.GetEncoder().Decode(data).Split(new char[] { ',' });
            if (Setting.Length < 5)
            {
                // Fewer than five pieces, as from an empty or truncated file, replace every entry
                // with these defaults; more than five are kept and saved back unchanged.
                Setting = new string[] { "true", "true", "0", "true", "false" };
            }
        }
        //以下为属性
        public bool Autorun
        {
            set
            {
                // bool.ToString writes "True" or "False", and Convert.ToBoolean reads either case
                // back, so each value survives a save and reload.
                Setting[0] = value.ToString();
            }
            get
            {
                return Convert.ToBoolean(Setting[0]);
            }
        }

        public bool StartMin
        {
            set
            {
                Setting[1] = value.ToString();
            }
            get
            {
                return Convert.ToBoolean(Setting[1]);
            }
        }

        public int StartLocation
        {
            set
            {
                Setting[2] = value.ToString();
            }
            get
            {
                // Throws if the stored text is not an integer.
                return int.Parse(Setting[2]);
            }
        }
        public bool WbAutoInput
        {
            set
            {
                Setting[3] = value.ToString();
            }
            get
            {
                return Convert.ToBoolean(Setting[3]);
            }
        }

        public bool GBGS
        {
            set
            {
                Setting[4] = value.ToString();
            }
            get
            {
                return Convert.ToBoolean(Setting[4]);
            }
        }        
        //属性封装结束
        public void Save()
        {
            int l = Setting.Length;
            string total = "";
            for (int i = 0; i < l; i++)
            {
                total += "," + Setting[i];
            }
            // Drops the leading comma the loop adds: {"a","b"} builds ",a,b" and becomes "a,b".
            total = total.Substring(1, total.Length - 1);
            File.WriteAllBytes(ConfigFilePath, Encoder.GetEncoder().Encode(total));
        }
    }
}
