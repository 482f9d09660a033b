/*
 * Checks whether the upgrade web service offers a newer version than the installed main program.
 * If it does, it closes that program and installs the new files on a background thread. Load
 * compares versions and calls BeginUpgrade, which fills the parallel m_ arrays from the service
 * and starts BeginDownLoad. That thread downloads every file into a temp folder, copies each one
 * to its target, registers COM files, runs installers, applies SQL updates to the Access database,
 * starts the main program again and kills the process five seconds later. UI updates from that
 * thread go through ShowInfo and showProgress, which marshal onto the UI thread with Invoke.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.IO;
using WinClass;
using System.Data.OleDb;
using Microsoft.Win32;
using MSOnlineUpgrade.Resources;

namespace MSOnlineUpgrade
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// m_FileName, m_Uri, m_FilePath, m_NeedRegist, m_NeedRun, m_RunParam and m_fromVersion are
        /// parallel arrays filled together by GetDownloadFileInfo, and every loop indexes them with
        /// the same i over m_Uri.Length.
        /// </summary>
        private string[] m_FileName;
        /// <summary>
        /// Holds the name each file actually got in the temp folder, which can differ from
        /// m_FileName[i] when getUseableName adds a "_2" suffix.
        /// </summary>
        private string[] m_TempFileName;
        private string[] m_Uri;
        private bool[] m_NeedRegist;
        private bool[] m_NeedRun;
        private string[] m_RunParam;
        private string[] m_fromVersion;
        private string[] m_FilePath;
        private System.Timers.Timer m_timClose;
        /// <summary>
        /// Replaced by the total size returned from GetDownloadFileInfo and used as the divisor for
        /// the overall progress bar; a value of zero or less shows 0%.
        /// </summary>
        private long totalsize = 9000000;
        /// <summary>
        /// Running byte count across all files for the overall bar; Download restores it to the
        /// pre-file value on Retry so a retried file is not counted twice.
        /// </summary>
        private long downloadsize = 0;
        /// <summary>
        /// Sent to the service as the installed version; Load overwrites it with the main program's
        /// file version or the command-line fallback.
        /// </summary>
        private string m_oldversion = "0.0.00.00";
        private System.Threading.ManualResetEvent m_manualreset = new System.Threading.ManualResetEvent(false);
        private static System.Configuration.MyConfig.ClsConfig g_Config = new System.Configuration.MyConfig.ClsConfig(Application.StartupPath + "\\Option.xml");

        public FrmMain()
        {
            InitializeComponent();

        }
        public static bool netFramework4Installed()
        {
            // Reports true only when both the Full and the Client v4 setup keys exist under HKLM;
            // a missing key gives null and the method returns false.
            RegistryKey regkey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", false);
            RegistryKey regkey1 = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client", false);
            if (regkey != null && regkey1 != null)
            {
                return true;
            }
            else
                return false;
        }
        public void BeginUpgrade()
        {
            // Runs on the UI thread during Load, so the service call in GetUpdateFile finishes
            // before the download thread starts.
            if (GetUpdateFile())
            {
                System.Threading.Thread thrDownLoad = new System.Threading.Thread(BeginDownLoad);
                // Gives the worker thread the chosen UI culture so the resource strings it passes
                // to ShowInfo come out in the same language as the form.
                thrDownLoad.CurrentUICulture = new System.Globalization.CultureInfo(Program.g_strLanguage);
                thrDownLoad.Start();
            }
            else
            {
                MessageBox.Show(MSUpgradeResources.CanNotgetUpgradeFile, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                Process.GetCurrentProcess().Kill();

            }

        }
        private bool GetUpdateFile()
        {
            try
            {
                MMUpgradeService.Service1 MMUpgradeSvr = new MSOnlineUpgrade.MMUpgradeService.Service1();
                // Sends the installed version; on success every out array is filled and totalsize
                // is replaced with the server's total.
                if(MMUpgradeSvr.GetDownloadFileInfo(m_oldversion, out m_Uri, out m_FileName, out m_FilePath, out m_NeedRegist, out m_NeedRun, out m_RunParam, out m_fromVersion, out totalsize ))
                {
                    // The temp folder must exist before Download creates files in it;
                    // BeginDownLoad deletes it again after copying.
                    if(!Directory.Exists(Application.StartupPath + "\\temp"))
                        Directory.CreateDirectory(Application.StartupPath + "\\temp");
                    return true;
                }
                return false;
                
            }
            catch (Exception ex)
            {
                // Any connection or service failure ends the whole process after the message, so
                // the upgrade never starts.
                MessageBox.Show(MSUpgradeResources.CanNotConnectServer + ex.Message, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Process.GetCurrentProcess().Kill();
                return false;
            }
        }

        private bool UpgradeDatabase()
        {
            try{
                 MMUpgradeService.Service1 MMUpgradeSvr = new MSOnlineUpgrade.MMUpgradeService.Service1();
                 string[] sqlupdatestr;
                 // If the service returns false, no statements run and the method still returns
                 // true; it returns false only when an exception escapes, such as a failed service
                 // call or connection open.
                 if(MMUpgradeSvr.GetDatabaseUpgradeString(out sqlupdatestr))
                 {
                    // Raises the Jet lock limit before the batch runs; its true or false result is
                    // not checked.
                    writeJETEngineMaxFile();
                    string strconn = "Provider=Microsoft.Jet.OLEDB.4.0;OLE DB Services=-4;Data Source=" + Application.StartupPath + "\\GPSLog.mdb"; 
                    OleDbConnection conn = new OleDbConnection(strconn);
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    // Each statement runs on its own; one that fails is only written to debug
                    // output and the loop moves to the next, so a partly applied batch still
                    // counts as success.
                    for (int i = 0; i < sqlupdatestr.Length; i++)
                    {
                        cmd.CommandText = sqlupdatestr[i];
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        
                        }
                    }
                    conn.Close();
                }
                return true;

                  
            }
            catch
            {
                return false;
            }
        }

        private bool writeJETEngineMaxFile()
        {
            bool success = true;
              RegistryKey runKey = null;
              try
              {
                  // Opens the HKLM key for writing, which needs administrator rights; if the key
                  // is absent runKey is null, the resulting exception is caught and the method
                  // returns false.
                  runKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet\\4.0\\Engines\\Jet 4.0", true);
                  // 0x7FFFFFFF is Int32.MaxValue, the largest value a signed DWORD lock count can
                  // hold.
                  uint value = 0x7FFFFFFF;
                  runKey.SetValue("MaxLocksPerFile", value, RegistryValueKind.DWord);           
                  runKey.Close();
              }
              catch (Exception e)
              {
                  System.Diagnostics.Debug.WriteLine(e.Message);
                  success = false;
              }
              return success;
        
        
        }

        private void SetupComponent(string filefullpath,string runparam)
        {
            System.Diagnostics.Process setupprocess = new System.Diagnostics.Process();

            System.Diagnostics.ProcessStartInfo processinfo = new System.Diagnostics.ProcessStartInfo(filefullpath);
            processinfo.Arguments = runparam;
            // Output is redirected and read asynchronously so the child cannot block on a full
            // pipe, and WaitForExit holds the download thread until the installer finishes.
            processinfo.UseShellExecute = false;
            processinfo.RedirectStandardError = true;
            processinfo.RedirectStandardOutput = true;
            setupprocess.StartInfo = processinfo;
            setupprocess.Start();
            setupprocess.BeginOutputReadLine();
            setupprocess.BeginErrorReadLine();
            setupprocess.WaitForExit();

        }
        private void RegisterCOMFile(string FileName)
        {
            System.Diagnostics.Process proregsvr32 = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo processinfo = new System.Diagnostics.ProcessStartInfo("regsvr32.exe");
            // The path is quoted so spaces survive, and /s keeps regsvr32 from showing its result
            // dialog.
            processinfo.Arguments = "\"" + FileName + "\" /s";
            
            processinfo.UseShellExecute = false;
            processinfo.RedirectStandardError = true;
            processinfo.RedirectStandardOutput = true;
            proregsvr32.StartInfo = processinfo;
            proregsvr32.Start();
            proregsvr32.BeginOutputReadLine();
            proregsvr32.BeginErrorReadLine();
            proregsvr32.WaitForExit();
        }
        private delegate void DeleShowInfo(string s);

        private void ShowInfo(string s)
        {
            // Off the UI thread, the method calls itself again through Invoke, which blocks the
            // worker until the label is updated on the UI thread.
            if (lblInfo.InvokeRequired == false)
            {
                lblInfo.Text = s;
            }
            else
            {
                DeleShowInfo thisDelegate = new DeleShowInfo(this.ShowInfo);
                this.Invoke(thisDelegate, new Object[] { s });
            }
        }
        /// <summary>
        /// Runs on the worker thread; the steps keep this order because registration and installers
        /// act on the copied files at their final paths, and the database update follows them.
        /// </summary>
        private void BeginDownLoad()
        {

            try
            {
                m_TempFileName = new string[m_Uri.Length];
                for (int i = 0; i < m_Uri.Length; i++)
                {
                    // Preset to the original name in case Download ends without reaching its out
                    // assignment.
                    m_TempFileName[i] = m_FileName[i];
                    Download(m_Uri[i], m_FileName[i], out m_TempFileName[i]);
                }
            }
            catch
            {
                // Download rethrows only IOException; here the method stops, leaving the temp
                // folder and any copied files in place.
                MessageBox.Show(MSUpgradeResources.UpgradeFailed, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            for (int i = 0; i < m_Uri.Length; i++)
            {


                // m_FilePath entries are expected to begin and end with a separator; the last
                // character is cut to get the folder, e.g. "\\plugins\\" gives StartupPath +
                // "\\plugins".
                string filepath = Application.StartupPath + m_FilePath[i];
                filepath = filepath.Substring(0, filepath.Length - 1);
                if(!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);
                try
                {
                    // Copies from the temp name to the original file name, overwriting any
                    // existing file at the destination.
                    File.Copy(Application.StartupPath + "\\temp\\" + m_TempFileName[i], Application.StartupPath + m_FilePath[i] + m_FileName[i], true);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e.Message);
                    MessageBox.Show(MSUpgradeResources.UpgradeFailed, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }


            }

            // Deletes the temp folder recursively only after every copy succeeded.
            Directory.Delete(Application.StartupPath + "\\temp", true);

            ShowInfo(MSUpgradeResources.RegistFileNow);
            for (int i = 0; i < m_Uri.Length; i++)
            {

                if (m_NeedRegist[i])
                    RegisterCOMFile(Application.StartupPath + m_FilePath[i] + m_FileName[i]);
            }
            for (int i = 0; i < m_Uri.Length; i++)
            {

                if (m_NeedRun[i])
                {
                    ShowInfo(MSUpgradeResources.UpgradeComponent);
                    // Each flagged file is started with its own parameters and waited on, so
                    // installers run one at a time in array order.
                    SetupComponent(Application.StartupPath + m_FilePath[i] + m_FileName[i], m_RunParam[i]);
                }
            }

            ShowInfo(MSUpgradeResources.UpgradeDatabaseNow);
            if (!UpgradeDatabase())
            {
                MessageBox.Show(MSUpgradeResources.CanNotUpgradeDatabaseNow, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // A database failure ends the process before the main program is restarted.
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                try
                {
                    MMUpgradeService.Service1 MMUpgradeSvr = new MSOnlineUpgrade.MMUpgradeService.Service1();
                    string appname = MMUpgradeSvr.GetMainApplicationName();
                    // A failed start shows a message, but the success text and the close timer
                    // still follow.
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\" + appname);

                }
                catch
                {
                    MessageBox.Show(MSUpgradeResources.RunAppFailed, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }



                ShowInfo(MSUpgradeResources.UpgradeSuccess);
              
                m_timClose = new System.Timers.Timer();

                // System.Timers.Timer fires on a thread-pool thread, so timerClose runs there and
                // ends the process five seconds after the success text.
                m_timClose.Interval = 5000;

                m_timClose.Elapsed += new System.Timers.ElapsedEventHandler(this.timerClose);
                m_timClose.Start();
            }
        
        } 
        void timerClose(object obj, System.Timers.ElapsedEventArgs e)
        {
            // Stopped first so the handler cannot fire again before the process dies.
            m_timClose.Stop();
            Process.GetCurrentProcess().Kill();
        }
        private long GetTotalSize()
        {
            long result = 0;
            for (int i = 0; i < m_Uri.Length; i++)
            {

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + m_Uri[i]);
                WebResponse res = req.GetResponse();

                result += res.ContentLength;
                res.Close();
            }
            return result;
        }
        private delegate void DeleShowProgress(int c,int t);
        private void showProgress(int current,int total)
        {
            // Both arguments are percentages from 0 to 100, matching the progress bars' range.
            if (proCurrentProcess.InvokeRequired == false)
            {
                proCurrentProcess.Value = current;
                proTotalProcess.Value = total;
            }
            else
            {
                DeleShowProgress thisDelegate = new DeleShowProgress(this.showProgress);
                this.Invoke(thisDelegate, new Object[] { current, total });
            }
        }
        /// <summary>
        /// Appends "_2" before the extension until the name is free in the temp folder, e.g.
        /// "a.dll" taken gives "a_2.dll", and if that is taken too it gives "a_2_2.dll".
        /// </summary>
        private string getUseableName(string FileName)
        {
            if (File.Exists(Application.StartupPath + "\\temp\\" + FileName))
            {
                string BaseName, Extension;
                BaseName = Path.GetFileNameWithoutExtension(FileName);
                Extension = Path.GetExtension(FileName);
                FileName = BaseName + "_2" + Extension;
                if (File.Exists(Application.StartupPath + "\\temp\\" + FileName))
                {
                    return getUseableName(FileName);
                }
                else
                    return FileName;
            }
            else
                return FileName;
        }
        private void Download(string Uri, string FileName,out string TempFileName)
        {
            long DownloadSizeBefore = 0;
            TempFileName = FileName;
            

            try
            {
                ShowInfo(MSUpgradeResources.Downloading + " " + FileName + " " + MSUpgradeResources.Now + "...");
                // Resets the current-file bar and keeps the overall bar where it is.
                showProgress(0, proTotalProcess.Value);
                if (File.Exists(Application.StartupPath + "\\temp\\" + FileName))
                {
                    FileName = getUseableName(FileName);
                    TempFileName = FileName;
                }
                FileStream fileReceive = new FileStream(Application.StartupPath + "\\temp\\" + FileName, FileMode.Create);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + Uri);
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                long sourcefilelength = res.ContentLength;
               
                Stream stream = res.GetResponseStream();
                long currentlength = 0;
                DownloadSizeBefore = downloadsize;
                int readSize = 1024;
                // Starts at 1024 only to enter the loop; it ends when Read returns 0 at the end of
                // the stream.
                while (readSize > 0)
                {
                    byte[] buffer = new byte[1024];
                    readSize = stream.Read(buffer, 0, buffer.Length);
                    fileReceive.Write(buffer, 0, readSize);
                    currentlength += readSize;
                    downloadsize += readSize;
                    // Percent per file and overall, capped at 100; e.g. 512000 of 1024000 bytes
                    // gives 50, and an unknown length (-1) shows 0.
                    showProgress(Convert.ToInt32(sourcefilelength > 0 ? Math.Min(currentlength * 100 / sourcefilelength, 100) : 0), Convert.ToInt32(totalsize > 0 ? Math.Min(downloadsize * 100 / totalsize, 100) : 0));
                }
                fileReceive.Close();
                res.Close();

            }
            catch (System.IO.IOException ioe)
            {
                System.Diagnostics.Debug.WriteLine(ioe.Message);
                throw;
            }
            catch (System.Exception ex)
            {
                // Other errors, such as a failed web request, let the user choose: Abort kills the
                // process, Retry downloads again and Ignore moves on to the next file.
                DialogResult dr = MessageBox.Show(ex.Message, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (dr == DialogResult.Abort)
                    Process.GetCurrentProcess().Kill();
                else if (dr == DialogResult.Retry)
                {
                    downloadsize = DownloadSizeBefore;
                    // Retry passes the current temp name; if a partial file already holds that
                    // name, a new suffixed name is chosen and returned through TempFileName.
                    Download(Uri, FileName, out TempFileName);

                }
                else if (dr == DialogResult.Ignore)
                {
                }
 
            }

        }
        private void FrmMain_Load(object sender, EventArgs e)

        {
            try
            {

                // Applies the chosen language to the form before any message is shown.
                ChangLanguage.SetLang(Program.g_strLanguage, this, typeof(FrmMain));
                skinEngine1.SkinFile = "skin\\BlackBlue.ssk";
                MMUpgradeService.Service1 MMUpgradeSvr = new MSOnlineUpgrade.MMUpgradeService.Service1();
                string appname = MMUpgradeSvr.GetMainApplicationName();
                string lastversion= MMUpgradeSvr.GetLastSoftwareVersion ();
                if (System.IO.File.Exists(Application.StartupPath + "\\" + appname))
                {
                    FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\" + appname);
                    // When the main program file is missing, m_oldversion keeps its default value.
                    m_oldversion = fileVersion.FileVersion;
                }
                if (m_oldversion == "0.0.0.0")
                {
                    m_oldversion = Program.g_oldversion;
                }
 
                // Any parse or service error here, including a null or malformed version string,
                // lands in the catch and ends the process.
                if (new Version(lastversion).CompareTo(new Version(m_oldversion)) > 0)
                {
                    // GetProcessesByName expects a name without ".exe", so everything from ".exe"
                    // onward is cut off.
                    int dotpos = appname.IndexOf(".exe");
                    if (dotpos != -1)
                        appname = appname.Substring(0, dotpos);

                    System.Diagnostics.Process[] appProcess;
                    appProcess = System.Diagnostics.Process.GetProcessesByName(appname);
                    System.Diagnostics.Process[] appvshostProcess;
                    // Also finds the Visual Studio hosting process of the main program.
                    appvshostProcess = System.Diagnostics.Process.GetProcessesByName(appname + ".vshost");
                    if (appProcess.Length > 0 || appvshostProcess.Length > 0)
                    {
                        // In prompt mode the user must agree before the running copies are killed;
                        // No ends the upgrader.
                        if (Program.g_bolNeedAsk)
                        {
                            if (MessageBox.Show(MSUpgradeResources.NewVersionComming + "(" + m_oldversion + "---" + lastversion + ")" + MSUpgradeResources.ProcessClose, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                 for (int i = 0; i < appProcess.Length; i++)
                                {
                                    appProcess[i].Kill();
                                }
                                for (int i = 0; i < appvshostProcess.Length ; i++)
                                {
                                    appvshostProcess[i].Kill();
                                }

                                BeginUpgrade();
                            }
                            else
                            {
                                Process.GetCurrentProcess().Kill();
                            }
                        }
                        else
                        {
                            // Silent mode kills running copies without asking.
                            for (int i = 0; i < appProcess.Length; i++)
                            {
                                appProcess[i].Kill();
                            }
                            for (int i = 0; i < appvshostProcess.Length; i++)
                            {
                                appvshostProcess[i].Kill();
                            }
                            BeginUpgrade();
                        }
                    }
                    else
                    {
                        BeginUpgrade();
                    }
                }
                else
                {

                    if (Program.g_bolNeedAsk)
                        MessageBox.Show(MSUpgradeResources.YouHaveNewestVersion, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    
                    // No newer version: the message appears only in prompt mode, then the upgrader
                    // exits.
                    Close();
                    Process .GetCurrentProcess ().Kill();
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                if (Program.g_bolNeedAsk)
                    MessageBox.Show(MSUpgradeResources.CanNotConnectServer, MSUpgradeResources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);              
                
                Process .GetCurrentProcess ().Kill();
            }
        

        }

        private void timClose_Tick(object sender, EventArgs e)
        {
            
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Killing the process also ends the download thread, so closing the window stops an
            // upgrade in progress.
            Process.GetCurrentProcess().Kill();
         
        }
    }
}
