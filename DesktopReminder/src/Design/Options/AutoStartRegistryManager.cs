/*
 * Turns starting this program at logon on or off through one value in the current user's Run
 * registry key. Reading Autostart looks up that value and counts it only when it contains this
 * program's executable path. Setting it to false deletes the value. Setting it to true writes the
 * quoted assembly path followed by /silent, but only when no matching value is already there.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Polenter.DesktopReminder.Design.Options
{
    public class AutoStartRegistryManager
    {
        /// <summary>
        /// Name of the value under the Run key; reading, writing and deleting all use it.
        /// </summary>
        private const string DesktopReminderRegistryKeyName = @"DesktopReminderByPolenter";


        public bool Autostart
        {
            get
            {
                return ReadIsAutoStartEnabled();
            }
            set
            {
                WriteAutoStart(value);
            }
        }

        /// <summary>
        /// Zapisuje/usuwa do/z rejestru adres programu, która ma się uruchamiać po zalogowaniu.
        /// </summary>
        private void WriteAutoStart(bool runAfterStart)
        {
            // rejestry
            RegistryKey appkey;

            if (runAfterStart == false)
            {
                // usuń klucz - nie było zaznaczone w startup tray
                try
                {
                    // CreateSubKey opens the Run key for writing and creates it if it is absent;
                    // any error in this branch is swallowed, so disabling does not throw.
                    appkey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    if (appkey.GetValue(DesktopReminderRegistryKeyName) != null)
                    {
                        appkey.DeleteValue(DesktopReminderRegistryKeyName);
                    }
                    appkey.Close();
                }
                catch (Exception)
                {
                }
            }

            // Unlike the removal branch, errors here are not caught and reach the caller.
            if (runAfterStart)
            {
                // dodaj klucz - zaznaczono opcję w startup tray
                bool isAutoStartEnabled = ReadIsAutoStartEnabled();
                appkey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");

                // An existing value is kept only while it points to this program.
                if (!isAutoStartEnabled)
                {
                    // Quoting keeps paths with spaces intact; for example, C:\Apps\DR.exe becomes
                    // "C:\Apps\DR.exe" /silent.
                    string sPath = System.Reflection.Assembly.GetExecutingAssembly().Location;

                    sPath = string.Format("\"{0}\" /silent", sPath);

                    appkey.SetValue(DesktopReminderRegistryKeyName, sPath);
                }
                appkey.Close();
            }

        }

        private bool ReadIsAutoStartEnabled()
        {


            // Enabled means the Run value exists and holds this executable's path.
            return !string.IsNullOrEmpty(ReadAutoStartFilePath());
        }

        private string ReadAutoStartFilePath()
        {
            try
            {
                string programName;
                using (var key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
                {
                    programName = (string)key.GetValue(DesktopReminderRegistryKeyName);
                }
                string programPath = Application.ExecutablePath;

                // A substring match allows the surrounding quotes and arguments, so
                // "C:\Apps\DR.exe" /silent matches C:\Apps\DR.exe; a value pointing elsewhere is
                // reported as empty.
                bool autoStart = !String.IsNullOrEmpty(programName) && programName.IndexOf(programPath, StringComparison.Ordinal) >= 0;

                return autoStart ? programName : string.Empty;
            }
            catch (Exception)
            {
                // Any registry failure, or a value that is not a string, reads as disabled.
                return string.Empty;
            }
        }

    
    }
}
