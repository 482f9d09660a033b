/*
 * Brings the online upgrader itself up to date before it is started. The upgrader cannot replace
 * its own running file, so the main program fetches MMOnlineUpgrade.exe when the update service
 * lists it among the files of a newer version.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace GPSLog
{
    public class UpgradeOnlineUpgrade
    {
        public void StartUpgrade()
        {
            try
            {
                string upgrader = Application.StartupPath + "\\MMOnlineUpgrade.exe";
                string version = File.Exists(upgrader) ? FileVersionInfo.GetVersionInfo(upgrader).FileVersion : "0.0.0.0";
                string[] uri, filename, filepath, runparam, fromversion;
                bool[] needregist, needrun;
                long totalsize;
                MMUpgradeService.Service1 s = new MMUpgradeService.Service1();
                if (s.GetDownloadFileInfo(version, out uri, out filename, out filepath, out needregist, out needrun, out runparam, out fromversion, out totalsize))
                    for (int i = 0; i < filename.Length; i++)
                        if (string.Equals(filename[i], "MMOnlineUpgrade.exe", StringComparison.OrdinalIgnoreCase))
                            new WebClient().DownloadFile("http://" + uri[i], upgrader);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }
    }

    namespace MMUpgradeService
    {
        /// <summary>
        /// The upgrader's service proxy, under the name this program calls it by.
        /// </summary>
        public class Service1 : MSOnlineUpgrade.MMUpgradeService.Service1 { }
    }
}
