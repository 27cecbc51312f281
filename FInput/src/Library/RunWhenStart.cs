using Microsoft.Win32;

namespace F.Input.Library
{
    /// <summary>
    /// 可设置开机启动的类
    /// </summary>
    public class RunWhenStart
    {
        /// <summary>
        /// Adds or removes the named value under the LocalMachine Run key. Writing there normally
        /// needs administrator rights, and any failure is swallowed without notice.
        /// </summary>
        public static void Set(bool Started, string name, string path)
        {
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey rk2 = rk.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            if (Started == true)
            {
                try
                {
                    rk2.SetValue(name, path);
                    rk.Close();
                }
                catch { }
            }
            else
            {
                try
                {
                    rk2.DeleteValue(name);
                    rk.Close();
                }
                catch { }
            }
            rk2.Close();
        }
    }
}
