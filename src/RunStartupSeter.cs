using System;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace TskillPlus
{
    class RunStartupSeter
    {
        private string path;

        public string Path
        {
            get { return path; }
        }

        public RunStartupSeter(string path)
        {
            this.path = path;
        }

        public void setRunStartupStatus(bool status)
        {
            RegistryKey key = null;
            try
            {
                // Value name is the text after the last backslash, e.g. "C:\Tools\app.exe" gives
                // "app.exe"; a path without a backslash is used whole.
                string valueName = path.Substring(path.LastIndexOf("\\") + 1);
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (key == null)
                {
                    key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                }
                if (status == true)
                {
                    key.SetValue(valueName, path);
                }
                else
                {
                    // The entry is kept rather than deleted; the bool is stored as the string
                    // "False".
                    key.SetValue(valueName, false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike.
                if (key != null) key.Close();
            }
        }
    }
}
