/*
 * Adds or removes a named program path under the machine-wide Run registry key, from which Windows
 * starts programs at logon.
 */
using Microsoft.Win32;

namespace F.Input.Library
{
    /// <summary>
    /// 可设置开机启动的类
    /// </summary>
    public class RunWhenStart
    {
        public static void Set(bool started, string name, string path)
        {
            RegistryKey localMachine = Registry.LocalMachine;
            // CreateSubKey opens this key, creating it if it is absent.
            RegistryKey runKey = localMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            if (started)
            {
                try
                {
                    runKey.SetValue(name, path);
                    localMachine.Close();
                }
                catch { }
            }
            else
            {
                // Any failure, such as deleting a name that is not present, is swallowed, so the
                // caller gets no signal.
                try
                {
                    runKey.DeleteValue(name);
                    localMachine.Close();
                }
                catch { }
            }
            // Reached after either branch, so the key is closed whether or not the change
            // succeeded.
            runKey.Close();
        }
    }
}
