/*
 * Holds the program's shared state and its startup sequence. Main loads Option.xml into the global
 * fields, fills the eight SMS-authorisation and eight geofence slots, starts a loopback HTTP
 * listener on the first free port, applies an encrypted customer file if one exists, opens the Jet
 * database, and then runs the waiting form. All serial traffic goes through one shared
 * ClsGPSLogCOM, which IniGPSLogCOM rebuilds for each port and baud rate. ResetCOMEvent then wires
 * that object's events to whichever main form is visible at that moment, so a form must already be
 * shown before the port is reopened. The remaining helpers queue device reads, turn alarm codes
 * into text, pack and unpack authorisation bit flags, and throttle message boxes.
 */
using System;
using System.IO;
using System.Web;
using System.Text;
using System.Collections;
using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;
using Galvovo;
using Galvovo.WebServer;
using Galvovo.SerialPort;
using MyCryptography;
using DataStructure;
using System.Configuration.MyConfig;
using GPSLog.DB;
using GPSLog.SerialPort;
using GPSLog.Resources;
using System.Threading;
using System.Globalization;


namespace GPSLog
{
    /// <summary>
    /// Every global is a public static field, so any form or worker thread can read or change it
    /// with no locking. Only autoCheckDevice takes a lock, and it does so for its own body.
    /// </summary>
    static class Program
    {
        // 全局变量
        public static string[] g_strAllCOMNames = new string[]{};
        /// <summary>
        /// MessageBoxShow sets this while one of its dialogs is open. While it is true, every other
        /// MessageBoxShow call returns OK at once and shows nothing.
        /// </summary>
        public static bool g_bolHasModalForm = false; 
        
        /// <summary>
        /// A port name such as "COM3". It is loaded from the "COMName" key with "COM1" as the
        /// default, written back on exit, and used by the single-argument IniGPSLogCOM overload.
        /// </summary>
        public static string g_strCOMName; 
        /// <summary>
        /// IniGPSLogCOM overwrites this with the result of OpenCOMPort. The value is persisted
        /// under "COMOpen".
        /// </summary>
        public static bool g_bolCOMOpen = false;

        /// <summary>
        /// Wraps Option.xml. Main quits before anything else runs when that file is missing, so the
        /// code after startup can count on this being set.
        /// </summary>
        public static ClsConfig g_Config;
        /// <summary>
        /// Built from the decrypted text of cusset.mxml. It stays null when that file is absent or
        /// decryption returns null, and GetCustomSettings then does nothing.
        /// </summary>
        public static ClsConfig g_CustomerConfig;
        /// <summary>
        /// Starts as "en-US" but is replaced by the Option.xml "Language" value, whose default is
        /// empty. An empty value makes Main fall back to the installed UI culture.
        /// </summary>
        public static string g_strLanguage = "en-US";
        public static int g_intAutoReopenPortTimes = 0;
        /// <summary>
        /// Besides being the MVT600 default, this is the value getNextBaudRate returns for any rate
        /// outside its cycle.
        /// </summary>
        public static int g_intMVT600DefaultBaudRate = 38400;//9600 19200 38400 57600 115200
        public static int g_intMVT100DefaultBaudRate = 9600;  

        /// <summary>
        /// The position in g_strAllCOMNames of the port autoCheckDevice tries next. autoCheckDevice
        /// only reads it, and does nothing once it reaches the array length.
        /// </summary>
        public static int g_intTestingIndex = 0;
        public static ClsDB g_DataBase;
        public static GPSLog.DB.Common g_CarCode;

        #region 参数设置
        public static ClsAuthConfig g_GPRSAuth = new ClsAuthConfig();
        public static ClsAuthConfig g_PhotoAuth = new ClsAuthConfig();
        /// <summary>
        /// The eight elements are null until Main creates them, which happens only after Option.xml
        /// has loaded.
        /// </summary>
        public static ClsAuthConfig[] g_SMSAuth = new ClsAuthConfig[8];
        /// <summary>
        /// Filled the same way as g_SMSAuth, at the same point in Main.
        /// </summary>
        public static ClsGeoFence[] g_GeoFence = new ClsGeoFence[8];
        public static ClsAuthConfig g_BuzzerAuth = new ClsAuthConfig();
        #endregion

        public static bool g_bolAutoUpgradeSoftware = false;
        /// <summary>
        /// Main sets this from the localised resource title. GetCustomSettings then overwrites it
        /// when a customer file is applied.
        /// </summary>
        public static string g_strTitleName = "";

      

        public static uint g_intreadlogindex = 0;

      

        /// <summary>
        /// 15678 is only a starting value. Main replaces it with GetFirstAvailablePort's result
        /// before the listener thread binds to it.
        /// </summary>
        public static int g_intHttpPort = 15678;

        /// <summary>
        /// Cleared by GetCustomSettings, so applying a customer file hides the logo.
        /// </summary>
        public static bool g_bolShowLogo = true;

        /// <summary>
        /// autoCheckDevice does its work when this is true or when the waiting form is visible. The
        /// value is persisted as "AutoCheckConnection".
        /// </summary>
        public static bool g_bolAutoCheckDeviceConnection = true;

        public static int g_intManualCOM = 0;

        public static int g_intskin = 0;

        /// <summary>
        /// readAllSettings decides from this value which memory blocks to read, so it must match
        /// the connected device before that method is called.
        /// </summary>
        public static EnumDeviceTypeForMM g_devicetype = EnumDeviceTypeForMM.MT90EN;

        public static int g_intweibo = 0;

        public static string g_strQQAccesskey = "";

        public static string g_strQQAccessSecret = "";


        public static bool g_bolshowYueNan = false;

        /// <summary>
        /// Read from Option.xml at startup. SaveModuleValueToXML does not write it back, and the
        /// same is true of g_bolshowYueNan.
        /// </summary>
        public static bool g_bolshowMT90PackageFunction = false;




        /// <summary>
        /// References to the main forms of each model. ResetCOMEvent, ReadDataResponsed and
        /// autoCheckDevice each walk a fixed order starting with MT90, and a reference may be
        /// non-null while its form is hidden.
        /// </summary>
        public static FrmHistoryMap g_frmGeoFence;
        public static FrmMainMT90       g_frmMainMT90;
        public static FrmMainT1         g_frmMainT1;
        public static FrmMainMVT800Zalrotro     g_frmMainMVT800Zalrotro;
        public static FrmMainOBD        g_frmMainOBD;
        public static FrmMainMVT800Jalneria     g_frmMainMVT800Jalneria;
        public static FrmMainT1YueNan   g_frmMainT1YueNan;
        public static FrmMainTC68S      g_frmMainTC68S;
        public static FrmMainT311       g_frmMainT311;

        


        /// <summary>
        /// Starts far in the past so that the first MessageBoxShow call always clears the
        /// three-second gap.
        /// </summary>
        public static DateTime    g_DateLastMessageTime = new DateTime(2000,1,1);

        /// <summary>
        /// Each IniGPSLogCOM call replaces this with a new instance. Code that keeps a reference to
        /// the old object keeps a closed port without its event handlers.
        /// </summary>
        public static ClsGPSLogCOM g_ClsGPSLogCOM;

        /// <summary>
        /// Application.Run runs this form, so closing it ends the message loop and returns from
        /// Main.
        /// </summary>
        public static FrmWaiting  g_frmWaiting;

        /// <summary>
        /// Assigned on the listener thread, not in StartMyHttpServer. StopMyHttpServer therefore
        /// needs that thread to have got as far as creating it.
        /// </summary>
        public static TcpListener g_HttpServerTcpListener;

        /// <summary>
        /// Display names per model. GetCustomSettings replaces them from the customer file and uses
        /// its own default string whenever a key is missing.
        /// </summary>
        public static string g_strTC68Name = "TC68";
        public static string g_strMVT600Name = "MVT600";
        public static string g_strT1Name = "T1";
        public static string g_strMT90Name = "MT90";
        public static string g_strMVT800AName = "MVT800";
        public static string g_strMVT800BName = "MVT800B";
        public static string g_strTC68SName = "TC68S";
        public static string g_strT311Name = "T311";

        /// <summary>
        /// Per-model visibility switches. GetCustomSettings overrides the TC68, MVT600, T1, MT90,
        /// MVT800A/B and TC68S ones. g_bolMVT800ShowJalneria comes from Option.xml instead.
        /// </summary>
        public static bool g_bolShowTC68 = true;
        public static bool g_bolShowMVT600 = true; 
        public static bool g_bolShowT1 = true;
        public static bool g_bolShowMT90 = true;

        public static bool g_bolShowMVT800A = true;
        public static bool g_bolShowMVT800B = false;
        public static bool g_bolShowTC68S = false;
        public static bool g_bolShowT311  = true; 
        public static bool g_bolMVT800ShowJalneria = false;


        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created, and Main creates its first form only at the
            // end.
            Application.SetCompatibleTextRenderingDefault(false);

            #region 语言
            // Pins number and date formatting on the UI thread to en-US whatever language is
            // chosen. Only the UI culture later follows g_strLanguage.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            #endregion
         
            // Option.xml is required. Without it, an error box appears and Main returns before the
            // database or any form is touched.
            string optionfile = Application.StartupPath + "\\Option.xml";
            if (File.Exists(optionfile))
            {
                g_Config = new ClsConfig(optionfile);
                // Has to come before the UI culture is set on the next lines, because this call is
                // what loads g_strLanguage.
                GetModuleValueFromXML();

                // An empty language string gives the invariant culture here. The check a few lines
                // below then replaces it with the installed culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(g_strLanguage);
                // Read after the UI culture is set so the title comes out localised. A customer
                // file loaded later can still replace it.
                g_strTitleName = WinFormResource.Title;

                // Eight slots each for SMS authorisation and geofences. Forms that index these
                // arrays expect non-null entries.
                for (int i = 0; i < 8; i++)
                {
                    g_SMSAuth[i] = new ClsAuthConfig();
                    g_GeoFence[i] = new ClsGeoFence();
                }

                if (g_strLanguage.Length == 0)
                    getSuitableLanguage();

                // The port is chosen before StartMyHttpServer because the listener thread binds to
                // g_intHttpPort as soon as it runs.
                g_intHttpPort = ClsGetUseablePort.GetFirstAvailablePort();
                StartMyHttpServer();
            }
            else
            {
                MessageBoxShow(GPSLog.Resources.Message.OptionFileLost, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The whole file text is decrypted as a single string. When decryption returns null
            // the file is ignored and the built-in names and flags stay in place.
            string customfile = Application.StartupPath + "\\cusset.mxml";
            if (File.Exists(customfile))
            {
                FileInfo CustomFile = new FileInfo(customfile);
                TextReader tr = CustomFile.OpenText();
                string strJson = tr.ReadToEnd();
                tr.Close();

                string decodedstrJson = MyCryptography.AES.AESDecrypt(strJson);
                if (decodedstrJson != null)
                {
                    // The second argument tells ClsConfig to treat the first one as content. Main
                    // also passes it a file path.
                    g_CustomerConfig = new ClsConfig(decodedstrJson, true);
                    GetCustomSettings();
                }
            }

            // A Jet connection string that points at gpslog.mdb in the program folder.
            string sqlpath =  "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\gpslog.mdb";

            // If either the database object or the Common object fails to construct, the message
            // is shown and Main returns without running any form.
            try
            {
                g_DataBase = new ClsDB(sqlpath);
                g_CarCode = new GPSLog.DB.Common();
            }
            catch (Exception err)
            {
                Debug.WriteLine(err.Message);
                MessageBoxShow(GPSLog.Resources.Message.DatabaseError + err.Message, GPSLog.Resources.Common.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            g_frmWaiting = new FrmWaiting();
            // Blocks until the waiting form closes, and that form drives the rest of the program.
            Application.Run(g_frmWaiting); 
        }

        private static string getTitleName()
        {
            if (File.Exists(Application.StartupPath + "\\t.db"))
            {
                FileInfo tFile = new FileInfo(Application.StartupPath + "\\t.db");
                TextReader tr = tFile.OpenText();
                string strJson = tr.ReadToEnd();
                tr.Close();

                string decodedstrJson = MyCryptography.AES.AESDecrypt(strJson);
                if (decodedstrJson != null)
                {
                    g_bolShowLogo = false;
                    string[] str = decodedstrJson.Split(',');
                    if (str.Length >= 2)
                    {
                        if (g_strLanguage.ToLower() == "zh-cn")
                            return str[1];
                        else
                            return str[0];
                    }
                    else
                    {
                        return WinFormResource.Title;
                    }                    
                }
                else
                {
                    return WinFormResource.Title;
                }
            }
            else 
            {
                return WinFormResource.Title;
            }
        }

        /// <summary>
        /// Takes the installed UI culture name, for example "zh-CN", and applies it to the calling
        /// thread only. autoCheckDevice sets the culture again on its own worker thread.
        /// </summary>
        public static void getSuitableLanguage()
        {
            g_strLanguage = System.Globalization.CultureInfo.InstalledUICulture.Name;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(g_strLanguage);
        }

        /// <summary>
        /// Every Read falls back to the given default when a key is absent. Convert.ToBoolean
        /// accepts "True" or "False" in any letter case and throws FormatException for anything
        /// else.
        /// </summary>
        public static void GetCustomSettings()
        {
            if (g_CustomerConfig != null)
            {
                g_strMT90Name = g_CustomerConfig.Read("MT90Name", "MT90");
                g_strT1Name = g_CustomerConfig.Read("T1Name", "T1");
                g_strTC68Name = g_CustomerConfig.Read("TC68Name", "TC68");
                g_strMVT600Name = g_CustomerConfig.Read("MVT600Name", "MVT600");
                g_strMVT800AName = g_CustomerConfig.Read("MVT800AName", "MVT800A");
                g_strMVT800BName = g_CustomerConfig.Read("MVT800BName", "MVT800B");
                g_strTC68SName = g_CustomerConfig.Read("TC68SName", "TC68S");

                g_bolShowMT90 = Convert.ToBoolean(g_CustomerConfig.Read("ShowMT90", "True"));
                g_bolShowT1 = Convert.ToBoolean(g_CustomerConfig.Read("ShowT1", "True"));
                g_bolShowMVT600 = Convert.ToBoolean(g_CustomerConfig.Read("ShowMVT600", "True"));
                g_bolShowTC68 = Convert.ToBoolean(g_CustomerConfig.Read("ShowTC68", "True"));
                g_bolShowMVT800A = Convert.ToBoolean(g_CustomerConfig.Read("ShowMVT800A", "True"));
                g_bolShowMVT800B = Convert.ToBoolean(g_CustomerConfig.Read("ShowMVT800B", "True"));
                g_bolShowTC68S = Convert.ToBoolean(g_CustomerConfig.Read("ShowTC68S", "True"));

                // Whenever a customer file is applied, its Title, or "Device Manager" if there is
                // none, replaces the resource title, and the logo is turned off.
                g_strTitleName = g_CustomerConfig.Read("Title", "Device Manager");
                g_bolShowLogo = false;

            }
        }

        /// <summary>
        /// Numbers are parsed with Convert.ToInt32 and flags with Convert.ToBoolean. A malformed
        /// value in Option.xml therefore throws here, during Main.
        /// </summary>
        public static void GetModuleValueFromXML()
        {
            if (g_Config != null)
            {
                g_strCOMName = g_Config.Read("COMName", "COM1");
                g_bolCOMOpen = Convert.ToBoolean(g_Config.Read("COMOpen", "False")); 
                g_strLanguage = g_Config.Read("Language", "");
                g_bolAutoUpgradeSoftware = Convert.ToBoolean(g_Config.Read("AutoUpgrade", "True"));

                g_bolAutoCheckDeviceConnection = Convert.ToBoolean(g_Config.Read("AutoCheckConnection", "True"));

                g_intManualCOM = Convert.ToInt32(g_Config.Read("ManualCOMIndex", "0"));

                g_intskin = Convert.ToInt32(g_Config.Read("Skin", "0"));

                g_intweibo = Convert.ToInt32(g_Config.Read("Weibo", "0"));

                g_strQQAccesskey = g_Config.Read("QQAKey", "");

                g_strQQAccessSecret = g_Config.Read("QQASecret", "");

                g_bolshowYueNan = Convert.ToBoolean(g_Config.Read("ShowYueNan", "False"));
                g_bolshowMT90PackageFunction = Convert.ToBoolean(g_Config.Read("MT90Package", "False"));
                g_bolMVT800ShowJalneria = Convert.ToBoolean(g_Config.Read("ShowJalneria", "False"));
            }
        }

        /// <summary>
        /// Writes a subset of the keys that GetModuleValueFromXML reads, then saves the file.
        /// ShowYueNan and MT90Package are not written here, so their stored values stay as they
        /// were.
        /// </summary>
        public static void SaveModuleValueToXML()
        {
            if (g_Config != null)
            {
                g_Config.Write("COMName", g_strCOMName);
                g_Config.Write("COMOpen", g_bolCOMOpen.ToString());
                g_Config.Write("Language", g_strLanguage);
                g_Config.Write("AutoUpgrade", g_bolAutoUpgradeSoftware.ToString());

                g_Config.Write("AutoCheckConnection", g_bolAutoCheckDeviceConnection.ToString());

                g_Config.Write("ManualCOMIndex", g_intManualCOM.ToString());

                g_Config.Write("Skin", g_intskin.ToString()); 

                g_Config.Write("Weibo", g_intweibo.ToString());

                g_Config.Write("QQAKey", g_strQQAccesskey);
                g_Config.Write("QQASecret", g_strQQAccessSecret);

                g_Config.Write("ShowJalneria", g_bolMVT800ShowJalneria.ToString());

                g_Config.Save();
            }
        }

        /// <summary>
        /// Only persists settings. It does not close the serial port or stop the HTTP listener.
        /// </summary>
        public static void BeforeExitProgram()
        {
            SaveModuleValueToXML();
        }

        /// <summary>
        /// Reopens the port named in g_strCOMName at the given rate.
        /// </summary>
        public static bool IniGPSLogCOM(int baudrate)
        {
            return IniGPSLogCOM(g_strCOMName, baudrate);
        }


        /// <summary>
        /// A fresh ClsGPSLogCOM has no handlers, so this attaches them. Only the first visible form
        /// in the fixed order gets them. EvnReadDataResponsed always goes to
        /// Program.ReadDataResponsed, which checks visibility again for every response. Calling
        /// this twice on the same instance adds every handler twice, and when no form is visible
        /// nothing is wired.
        /// </summary>
        public static void ResetCOMEvent()
        {
            if (g_ClsGPSLogCOM != null)
            {
                if (g_frmMainMT90 != null && g_frmMainMT90.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainMT90.showProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainMT90.dataPaused);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainMT90.readCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainMT90.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainMT90.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainMT90.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainMT90.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainMT90.DeviceInfoResponsed);
                }
                else if (g_frmMainT1 != null && g_frmMainT1.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainT1.showProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainT1.dataPaused);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainT1.readCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainT1.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainT1.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainT1.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainT1.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainT1.DeviceInfoResponsed);

                    // The T1, MVT800 Zalrotro, Jalneria and T311 forms also handle protocol-switch
                    // replies. MT90, YueNan, OBD and TC68S do not subscribe.
                    g_ClsGPSLogCOM.EvnSwitchProtocol += new DeleSwitchProtocol(g_frmMainT1.SwitchProtocolResponsed);
                }
                else if (g_frmMainMVT800Zalrotro != null && g_frmMainMVT800Zalrotro.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainMVT800Zalrotro.showProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainMVT800Zalrotro.dataPaused);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainMVT800Zalrotro.readCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainMVT800Zalrotro.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainMVT800Zalrotro.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainMVT800Zalrotro.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainMVT800Zalrotro.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainMVT800Zalrotro.DeviceInfoResponsed);

                    g_ClsGPSLogCOM.EvnSwitchProtocol += new DeleSwitchProtocol(g_frmMainMVT800Zalrotro.SwitchProtocolResponsed);
                }
                else if (g_frmMainT1YueNan != null && g_frmMainT1YueNan.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainT1YueNan.showProgress);
                    // The YueNan form also handles a separate speed-log stream, with its own
                    // progress, pause and completion events.
                    g_ClsGPSLogCOM.EvnSpeedLogReceived += new DeleDataReceived(g_frmMainT1YueNan.showSpeedLogProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainT1YueNan.dataPaused);
                    g_ClsGPSLogCOM.EvnSpeedLogPaused += new DeleReadPaused(g_frmMainT1YueNan.speedLogPaused);
                    g_ClsGPSLogCOM.EvnSpeedLogCompleted += new DeleReadDataCompleted(g_frmMainT1YueNan.readSpeedLogCompleted);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainT1YueNan.readCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainT1YueNan.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainT1YueNan.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainT1YueNan.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainT1YueNan.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainT1YueNan.DeviceInfoResponsed);
                }
                else if (g_frmMainOBD != null && g_frmMainOBD.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainOBD.showProgress);
                    // The OBD form also receives fault-record progress, pause and completion
                    // events alongside the ordinary log events.
                    g_ClsGPSLogCOM.EvnOBDFaultReceived += new DeleDataReceived(g_frmMainOBD.showFaultProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainOBD.dataPaused);
                    g_ClsGPSLogCOM.EvnOBDFaultPaused += new DeleReadPaused(g_frmMainOBD.dataOBDPaused);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainOBD.readCompleted);
                    g_ClsGPSLogCOM.EvnOBDFaultCompleted += new DeleReadDataCompleted(g_frmMainOBD.readOBDCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainOBD.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainOBD.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainOBD.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainOBD.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainOBD.DeviceInfoResponsed);
                }
                else if (g_frmMainMVT800Jalneria != null && g_frmMainMVT800Jalneria.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainMVT800Jalneria.showProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainMVT800Jalneria.dataPaused);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainMVT800Jalneria.readCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainMVT800Jalneria.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainMVT800Jalneria.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainMVT800Jalneria.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainMVT800Jalneria.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainMVT800Jalneria.DeviceInfoResponsed);

                    g_ClsGPSLogCOM.EvnSwitchProtocol += new DeleSwitchProtocol(g_frmMainMVT800Jalneria.SwitchProtocolResponsed);
                }
                else if (g_frmMainTC68S != null && g_frmMainTC68S.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainTC68S.showProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainTC68S.dataPaused);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainTC68S.readCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainTC68S.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainTC68S.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainTC68S.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainTC68S.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainTC68S.DeviceInfoResponsed);
                }
                else if (g_frmMainT311 != null && g_frmMainT311.Visible)
                {
                    g_ClsGPSLogCOM.EvnDataReceived += new DeleDataReceived(g_frmMainT311.showProgress);
                    g_ClsGPSLogCOM.EvnPaused += new DeleReadPaused(g_frmMainT311.dataPaused);
                    g_ClsGPSLogCOM.EvnReadCompleted += new DeleReadDataCompleted(g_frmMainT311.readCompleted);

                    g_ClsGPSLogCOM.EvnDeleteDataResponsed += new DeleDeleteDataResponsed(g_frmMainT311.DeleteDataResponsed);
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmMainT311.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnWriteDataResponsed += new DeleWriteDataResponsed(g_frmMainT311.WriteDataResponsed);
                    g_ClsGPSLogCOM.EvnReadDataResponsed += new DeleReadDataResponsed(ReadDataResponsed);
                    g_ClsGPSLogCOM.EvnCommandStatus += new DeleCommandStatus(g_frmMainT311.CommandStatus);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmMainT311.DeviceInfoResponsed);

                    g_ClsGPSLogCOM.EvnSwitchProtocol += new DeleSwitchProtocol(g_frmMainT311.SwitchProtocolResponsed);
                }
                else if (g_frmWaiting != null && g_frmWaiting.Visible)
                {
                    // The waiting form only needs the connection-test result and device info,
                    // because it reads no data.
                    g_ClsGPSLogCOM.EvnTestDeviceConnected += new DeleTestDeviceConnected(g_frmWaiting.TestDeviceConnectCallback);
                    g_ClsGPSLogCOM.EvnDeviceInfoResponsed += new DeleDeviceInfoResponsed(g_frmWaiting.DeviceInfoResponsed);
                }
            }
        }

        /// <summary>
        /// Strips "COM" or "com" and expects the rest to be a port number, so "COM7" gives
        /// PortIndex 7. If ClsValidate rejects the remainder, the method returns false and the
        /// existing instance and its port are left untouched.
        /// </summary>
        public static bool IniGPSLogCOM(string COMName, int baudrate)
        {
            ClsComSettings commsettings = new ClsComSettings();
           
            string s = COMName.Replace("COM", "").Replace("com", "");
            if (ClsValidate.ValidateNumber(s))
            {

                if (g_ClsGPSLogCOM != null)
                {
                    // The old port is closed before a new object is built, so that the same port
                    // name can be opened again by the new instance.
                    if (g_ClsGPSLogCOM.IsPortOpen)
                    {
                        g_ClsGPSLogCOM.CloseCOMPort();
                    }
                }

                commsettings.PortIndex = Convert.ToInt32(s);
                commsettings.BaudRate = baudrate;


                g_ClsGPSLogCOM = new ClsGPSLogCOM(commsettings);
                // Handlers are attached before the port opens and its timers start.
                ResetCOMEvent();

                // Exceptions from the fixer or from opening are only logged. In that case the
                // result comes from IsPortOpen, and if SerialPortFixer.Execute throws, opening and
                // startTimers are skipped.
                try
                {
                    SerialPortFixer.Execute(COMName);
                    
                    g_bolCOMOpen = g_ClsGPSLogCOM.OpenCOMPort();
                    g_ClsGPSLogCOM.startTimers();
                }
                catch (Exception err)
                {
                    Debug.WriteLine(err.Message);
                }

                // Reports the port state itself rather than the g_bolCOMOpen value set just above.
                return g_ClsGPSLogCOM.IsPortOpen;
            }

            return false;            
        }

        /// <summary>
        /// Does nothing when no port object has been created yet.
        /// </summary>
        public static void CloseGPSLogCOM()
        {
            if (g_ClsGPSLogCOM != null)
                g_ClsGPSLogCOM.CloseCOMPort();            
        }

        /// <summary>
        /// Starts from the numeric code as text, so a value missing from the switch, such as 200,
        /// comes back as "200". A few resource keys differ from the enum names, for example Crashed
        /// maps to Impact and DemondReport to CurrentLocationReport.
        /// </summary>
        public static string getAlarmStringFromAlarmType(EnumAlarm alarmtype)
        {
            string str = ((UInt32)alarmtype).ToString();
            switch (alarmtype)
            {
                case EnumAlarm.NoAlarm: str = AlarmResource.NoAlarm; break;
                case EnumAlarm.ButtonB_Pressed_Input2_Active: str = AlarmResource.ButtonB_Pressed_Input2_Active; break;
                case EnumAlarm.ButtonB_Released_Input2_InActive: str = AlarmResource.ButtonB_Released_Input2_InActive; break;
                case EnumAlarm.ButtonC_Pressed_Input3_Active: str = AlarmResource.ButtonC_Pressed_Input3_Active; break;
                case EnumAlarm.ButtonC_Released_Input3_InActive: str = AlarmResource.ButtonC_Released_Input3_InActive; break;
                case EnumAlarm.EnterGPSBlindAlarm: str = AlarmResource.EnterGPSBlindAlarm; break;
                case EnumAlarm.ExitGPSBlindAlarm: str = AlarmResource.ExitGPSBlindAlarm; break;
                case EnumAlarm.Input4_Active: str = AlarmResource.Input4_Active; break;
                case EnumAlarm.Input4_InActive: str = AlarmResource.Input4_InActive; break;
                case EnumAlarm.Input5_Active: str = AlarmResource.Input5_Active; break;
                case EnumAlarm.Input5_InActive: str = AlarmResource.Input5_InActive; break;
                case EnumAlarm.LowBattery: str = AlarmResource.LowBattery; break;
                case EnumAlarm.OverSpeed: str = AlarmResource.OverSpeed; break;
                case EnumAlarm.SOSButton_Pressed_Input1_Active: str = AlarmResource.SOSButton_Pressed_Input1_Active; break;
                case EnumAlarm.SOSButton_Released_Input1_InActive: str = AlarmResource.SOSButton_Released_Input1_InActive; break;
                case EnumAlarm.TurnOnAlarm: str = AlarmResource.TurnOnAlarm; break;
                case EnumAlarm.Veer_report: str = AlarmResource.Veer_report; break;
                case EnumAlarm.Crashed: str = AlarmResource.Impact; break;
                case EnumAlarm.HeartBeat: str = AlarmResource.HeartbeatReport; break;
                case EnumAlarm.DemondReport: str = AlarmResource.CurrentLocationReport; break;
                case EnumAlarm.DistanceReport: str = AlarmResource.DistanceIntervalReport; break;
                case EnumAlarm.IntervalReport: str = AlarmResource.TimeIntervalReport; break;
                case EnumAlarm.EnterSleep: str = AlarmResource.EnterSleep; break;
                case EnumAlarm.ExitSleep: str = AlarmResource.ExitSleep; break;
                case EnumAlarm.External_Power_Off: str = AlarmResource.ExternalPowerOff; break;
                case EnumAlarm.External_Power_On: str = AlarmResource.ExternalPowerOn; break;
                case EnumAlarm.GeoFenceInAlarm: str = AlarmResource.EnterGeofence; break;
                case EnumAlarm.GeoFenceOutAlarm: str = AlarmResource.ExitGeofence; break;
                case EnumAlarm.Low_External_Power: str = AlarmResource.LowExternalPower; break;
                case EnumAlarm.RFID: str = AlarmResource.RFID; break;
                case EnumAlarm.Tow: str = AlarmResource.TowAlarm; break;
                case EnumAlarm.TemperatureLow: str = AlarmResource.TemperatureLow; break;
                case EnumAlarm.TemperatureHigh: str = AlarmResource.TemperatureHigh; break;
            }
            return str;
        }

        /// <summary>
        /// The cast does not check whether the value is defined, so any uint is accepted and
        /// unknown codes fall through to their numeric text.
        /// </summary>
        public static string getAlarmStringFromAlarmType(UInt32 alarmid)
        {
            return getAlarmStringFromAlarmType((EnumAlarm)alarmid);
        }

        /// <summary>
        /// Cycles 9600 → 19200 → 38400 → 57600 → 115200 and back to 9600. Any other input, such as
        /// 4800, returns g_intMVT600DefaultBaudRate, which is 38400 by default.
        /// </summary>
        public static int getNextBaudRate(int baudrate)
        {
            if (baudrate == 9600) return 19200;
            else if (baudrate == 19200) return 38400;
            else if (baudrate == 38400) return 57600;
            else if (baudrate == 57600) return 115200;
            else if (baudrate == 115200) return 9600;
            return g_intMVT600DefaultBaudRate;
        }

        /// <summary>
        /// 获得端口
        /// </summary>
        /// <returns></returns>
        public static string[] getPortsNameByOrder()
        {
            // Sorts by the number after the first three characters, so COM2 comes before COM10,
            // which a plain string sort would reverse. A name that is not COM and a number, such
            // as Mono's /dev/ttyS0, is left out. The configured port is listed too when a file of
            // that name exists, as a pseudo-terminal under Mono does, which the system does not
            // list. For duplicate numbers, the first name wins.
            string[] COMNamesAll = System.IO.Ports.SerialPort.GetPortNames();
            if (File.Exists(g_strCOMName))
            {
                Array.Resize(ref COMNamesAll, COMNamesAll.Length + 1);
                COMNamesAll[COMNamesAll.Length - 1] = g_strCOMName;
            }
            SortedList list = new SortedList();
            for (int i = 0; i < COMNamesAll.Length; i++)
            {
                int key;
                if (COMNamesAll[i].StartsWith("COM") && int.TryParse(COMNamesAll[i].Substring(3), out key) && !list.ContainsKey(key))
                    list.Add(key, COMNamesAll[i]);
            }

            string[] result = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
                result[i] = list.GetByIndex(i).ToString();
            return result;
        }

        /// <summary>
        /// Serialises autoCheckDevice so two threads cannot rebuild the shared port object at the
        /// same time.
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// 增加自动探测设备的功能  如果有设备便会自动连接并自动下载设备信息
        /// </summary>
        public static void autoCheckDevice()
        {
            // Runs when automatic checking is enabled or while the waiting form is up. It always
            // probes at 115200 baud, whatever the device's default is.
            if (g_bolAutoCheckDeviceConnection || g_frmWaiting.Visible)
            {
                lock (lockobj)
                {
                    //关键的设置代码段
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(g_strLanguage);
                    Debug.WriteLine("Device Finder Thread:" + Thread.CurrentThread.ManagedThreadId.ToString());
                    if (g_intTestingIndex < g_strAllCOMNames.Length)
                    {
                        // On success it sends the test command, and the reply comes back through
                        // the EvnTestDeviceConnected handler that ResetCOMEvent attached.
                        if (IniGPSLogCOM(g_strAllCOMNames[g_intTestingIndex], 115200))
                        {                                      
                            g_ClsGPSLogCOM.sendTestDeviceCommand();
                        }
                        else
                        {
                            //放弃
                            if (g_frmWaiting.Visible)
                                g_frmWaiting.TestDeviceConnectCallback(false, false);
                            else if (g_frmMainMT90 != null && g_frmMainMT90.Visible)
                            {
                                // On failure the waiting form is told first. Otherwise the first
                                // visible family form is told.
                                if (g_frmMainMT90.Visible)
                                    g_frmMainMT90.TestDeviceConnectCallback(false, false);
                            }
                            else if (g_frmMainT1 != null && g_frmMainT1.Visible)
                            {
                                if (g_frmMainT1.Visible)
                                    g_frmMainT1.TestDeviceConnectCallback(false, false);
                            }
                            else if (g_frmMainMVT800Zalrotro != null && g_frmMainMVT800Zalrotro.Visible)
                            {
                                if (g_frmMainMVT800Zalrotro.Visible)
                                    g_frmMainMVT800Zalrotro.TestDeviceConnectCallback(false, false);
                            }
                            else if (g_frmMainOBD != null && g_frmMainOBD.Visible)
                            {
                                if (g_frmMainOBD.Visible)
                                    g_frmMainOBD.TestDeviceConnectCallback(false, false);
                            }
                            else if (g_frmMainT1YueNan != null && g_frmMainT1YueNan.Visible)
                            {
                                if (g_frmMainT1YueNan.Visible)
                                    g_frmMainT1YueNan.TestDeviceConnectCallback(false, false);
                            }

                            else if (g_frmMainMVT800Jalneria != null && g_frmMainMVT800Jalneria.Visible)
                            {
                                if (g_frmMainMVT800Jalneria.Visible)
                                    g_frmMainMVT800Jalneria.TestDeviceConnectCallback(false, false);
                            }
                            else if (g_frmMainTC68S != null && g_frmMainTC68S.Visible)
                            {
                                if (g_frmMainTC68S.Visible)
                                    g_frmMainTC68S.TestDeviceConnectCallback(false, false);
                            }
                            else if (g_frmMainT311 != null && g_frmMainT311.Visible)
                            {
                                if (g_frmMainT311.Visible)
                                    g_frmMainT311.TestDeviceConnectCallback(false, false);
                            }
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts with a device-info request, then queues reads of (offset, empty payload, length)
        /// into the port object's buffer. They are sent as a batch by sendCommandInBuffer at the
        /// end. Each response is tagged with its EnumCommandType, which is how the forms tell the
        /// blocks apart. Nothing happens when no port object exists.
        /// </summary>
        public static void readAllSettings()
        {
            if (g_ClsGPSLogCOM != null)
            {
                g_ClsGPSLogCOM.sendReadDeviceInfo();

                // These three blocks are read for every device type: 128 bytes at 640, 36 at 768
                // and 10 at 816.
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_MAIN, new byte[] { }, 128, EnumReadWrite.Read, EnumCommandType.READ_ALL_MAIN_SETTINGS);
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMS, new byte[] { }, 36, EnumReadWrite.Read, EnumCommandType.READ_ALL_SMS_SETTINGS);
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_GPRS_AUTH, new byte[] { }, 10, EnumReadWrite.Read, EnumCommandType.READ_GPRS_AUTH_SETTINGS);
                // The photo authorisation and the single ignition-check byte are read only for the
                // T1, MVT600, YueNan and Zalrotro families.
                if (g_devicetype == EnumDeviceTypeForMM.T1 ||
                    g_devicetype == EnumDeviceTypeForMM.T1RFID ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600 ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600A1 ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600A2 || 
                    g_devicetype == EnumDeviceTypeForMM.T1YUENAN ||
                    g_devicetype == EnumDeviceTypeForMM.MVT800Zalrotro)
                {
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_PHOTO_AUTH, new byte[] { }, 10, EnumReadWrite.Read, EnumCommandType.READ_PHOTO_AUTH_SETTINGS);
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_IGNITION_CHECK, new byte[] { }, 1, EnumReadWrite.Read, EnumCommandType.READ_IGNITION_CHECK);
                }
                // Also read for every type: 255 bytes from offset 0 and 128 geofence bytes from
                // 256, which ends at 383.
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_GPRS, new byte[] { }, 255, EnumReadWrite.Read, EnumCommandType.READ_ALL_GPRS_SETTINGS);
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_GEOFENCE, new byte[] { }, 128, EnumReadWrite.Read, EnumCommandType.READ_ALL_GEOFENCE_SETTINGS);

                // Both of these blocks are read for every type and sit back to back: 384 + 128 =
                // 512.
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_AUTH, new byte[] { }, 128, EnumReadWrite.Read, EnumCommandType.READ_SMS_AUTH_SETTINGS);
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_LISTENING_PHONE_PART, new byte[] { }, 128, EnumReadWrite.Read, EnumCommandType.READ_SMS_LISTENING_PHONE_SETTINGS);

                // The English variants read three ASCII string blocks that follow one another: 832
                // + 192 = 1024, 1024 + 256 = 1280, ending at 1536. The Chinese variants instead
                // read Unicode blocks at 1888 + 160 = 2048 and 2048 + 256 = 2304. Any other type
                // reads neither set.
                if (g_devicetype == EnumDeviceTypeForMM.MT90EN ||
                    g_devicetype == EnumDeviceTypeForMM.TC68EN || 
                    g_devicetype == EnumDeviceTypeForMM.T1 ||
                    g_devicetype == EnumDeviceTypeForMM.T1RFID ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600 ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600A1 || 
                    g_devicetype == EnumDeviceTypeForMM.MVT600A2 || 
                    g_devicetype == EnumDeviceTypeForMM.T1YUENAN ||
                    g_devicetype == EnumDeviceTypeForMM.MVT800Zalrotro ||
                    g_devicetype == EnumDeviceTypeForMM.TC68SEN)
                {
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSSTRING_PART1, new byte[] { }, 192, EnumReadWrite.Read, EnumCommandType.READ_STRING_SETTINGS_PART1);
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSSTRING_PART2, new byte[] { }, 256, EnumReadWrite.Read, EnumCommandType.READ_STRING_SETTINGS_PART2);
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSSTRING_PART3, new byte[] { }, 256, EnumReadWrite.Read, EnumCommandType.READ_STRING_SETTINGS_PART3);
                }
                else if (g_devicetype == EnumDeviceTypeForMM.MT90CH ||
                         g_devicetype == EnumDeviceTypeForMM.TC68CH ||
                         g_devicetype == EnumDeviceTypeForMM.TC68SCN)
                {
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSUNICODESTRING_PART1, new byte[] { }, 160, EnumReadWrite.Read, EnumCommandType.READ_UNICODE_STRING_SETTINGS_PART1);
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSUNICODESTRING_PART2, new byte[] { }, 256, EnumReadWrite.Read, EnumCommandType.READ_UNICODE_STRING_SETTINGS_PART2);
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSUNICODESTRING_PART3, new byte[] { }, 256, EnumReadWrite.Read, EnumCommandType.READ_UNICODE_STRING_SETTINGS_PART3);
                }

                if (g_devicetype == EnumDeviceTypeForMM.MVT800Zalrotro ||
                    g_devicetype == EnumDeviceTypeForMM.T1 ||
                    g_devicetype == EnumDeviceTypeForMM.T1RFID ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600 ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600A1 ||
                    g_devicetype == EnumDeviceTypeForMM.MVT600A2 ||
                    g_devicetype == EnumDeviceTypeForMM.TC68SEN)
                {
                    // The fourth string block sits at 1680 for these types. TC68SCN reads the same
                    // offset as 144 bytes of Unicode instead of 128.
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSSTRING_PART4, new byte[] { }, 128, EnumReadWrite.Read, EnumCommandType.READ_STRING_SETTINGS_PART4);
                }

                if(g_devicetype == EnumDeviceTypeForMM.TC68SCN)
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_SMSSTRING_PART4, new byte[] { }, 144, EnumReadWrite.Read, EnumCommandType.READ_UNICODE_STRING_SETTINGS_PART4);


                if (g_devicetype == EnumDeviceTypeForMM.MT90CH ||
                    g_devicetype == EnumDeviceTypeForMM.MT90EN)
                {
                    // One extra byte at 697, for the MT90 variants only.
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_PACKAGE, new byte[] { }, 1, EnumReadWrite.Read, EnumCommandType.READ_GPRS_PACKAGE);
                }

                if (g_devicetype == EnumDeviceTypeForMM.MVT800Zalrotro)
                {
                    // The input trigger model is at 729 on the Zalrotro but at 157 on the Jalneria.
                    // Both use the same command type, so the form tells them apart only by which
                    // form is visible.
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_INPUTRIGGERMODEL, new byte[] { }, 1, EnumReadWrite.Read, EnumCommandType.READ_INPUT_TRIGGER_MODEL);
                }

                if (g_devicetype == EnumDeviceTypeForMM.MVT800Jalneria)
                {
                    g_ClsGPSLogCOM.addCommandToBuffer(157, new byte[] { }, 1, EnumReadWrite.Read, EnumCommandType.READ_INPUT_TRIGGER_MODEL);
                }

                // The 32-byte tracker name at 2825 is read for every type.
                g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_TRACKERNAME, new byte[] { }, 32, EnumReadWrite.Read, EnumCommandType.READ_EXT_TRACKER_NAME);

                if (g_devicetype == EnumDeviceTypeForMM.MT90EN ||
                    g_devicetype == EnumDeviceTypeForMM.MT90CH)
                {
                    // Three bytes at 701, for the MT90 variants only.
                    g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_EXT_SETTINGS, new byte[] { }, 3, EnumReadWrite.Read, EnumCommandType.READ_EXT_SETTINGS);
                }


                    // TC68 OBD blocks. The first four run back to back: 4096 + 32 = 4128, 4128 +
                    // 16 = 4144, and 4144 + 128 = 4272, followed by 32 buzzer bytes.
                    if (g_devicetype == EnumDeviceTypeForMM.TC68EN ||
                        g_devicetype == EnumDeviceTypeForMM.TC68CH)
                    {
                        //读取OBD VIN
                        g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_OBD,  new byte[] { }, 32,  EnumReadWrite.Read, EnumCommandType.READ_OBD_VIN); 

                        //读取OBD GPRS认证
                        g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_OBD_GPRS_AUTH,  new byte[] { }, 16,  EnumReadWrite.Read, EnumCommandType.READ_OBD_GPRS_AUTH);

                        //读取OBD SMS认证
                        g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_OBD_SMS_AUTH,  new byte[] { }, 128, EnumReadWrite.Read, EnumCommandType.READ_OBD_SMS_AUTH);

                        //读取OBD 蜂鸣器认证
                        g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_OBD_BUZZER_AUTH,  new byte[] { }, 32,  EnumReadWrite.Read, EnumCommandType.READ_OBD_BUZZER_AUTH);

                        //读取OBD 参数1
                        g_ClsGPSLogCOM.addCommandToBuffer(4305,  new byte[] { }, 100, EnumReadWrite.Read, EnumCommandType.READ_OBD_SETTINGS_PART1);

                        //读取OBD 参数2
                        g_ClsGPSLogCOM.addCommandToBuffer(4398,  new byte[] { }, 100, EnumReadWrite.Read, EnumCommandType.READ_OBD_SETTINGS_PART2);

                        //读取OBD SMS字符串 14
                        g_ClsGPSLogCOM.addCommandToBuffer((uint)EnumOffset.OFFSET_OBD_STRING,  new byte[] { }, 320, EnumReadWrite.Read, EnumCommandType.READ_OBD_SMS_STRING);
                    }

                    //读取跃南T1协议字符串
                    if (g_devicetype == EnumDeviceTypeForMM.T1YUENAN)
                    {
                        // YueNan-only reads: two bytes at 699, a 144-byte string at 2857 and three
                        // bytes at 724.
                        g_ClsGPSLogCOM.addCommandToBuffer(699, new byte[] { }, 2, EnumReadWrite.Read, EnumCommandType.READ_YUENANT1_PULSE);
                        g_ClsGPSLogCOM.addCommandToBuffer(2857, new byte[] { }, 144, EnumReadWrite.Read, EnumCommandType.READ_YUENANT1_STRING);
                        g_ClsGPSLogCOM.addCommandToBuffer(724, new byte[] { }, 3, EnumReadWrite.Read, EnumCommandType.READ_YUENUAT1_FI_REST_TIME);
                    }

                    if (g_devicetype == EnumDeviceTypeForMM.MVT800Jalneria)
                    {
                        // The Jalneria blocks are queued in addition to the general blocks queued
                        // above for every type, including the ones at 0, 256 and 640.
                        g_ClsGPSLogCOM.addCommandToBuffer(368,  new byte[] { },  96, EnumReadWrite.Read, EnumCommandType.READ_GTVT_AUTH_SETTINGS); 
                        g_ClsGPSLogCOM.addCommandToBuffer(144,  new byte[] { },  16, EnumReadWrite.Read, EnumCommandType.READ_GTVT_EXTEND_SETTINGS); 
                        g_ClsGPSLogCOM.addCommandToBuffer(16,   new byte[] { }, 114, EnumReadWrite.Read, EnumCommandType.READ_GTVT_GPRS_SETTINGS); 
                        g_ClsGPSLogCOM.addCommandToBuffer(1280, new byte[] { }, 120, EnumReadWrite.Read, EnumCommandType.READ_GTVT_OFFSETPARAM_SETTINGS); 
                        g_ClsGPSLogCOM.addCommandToBuffer(186,  new byte[] { },  74, EnumReadWrite.Read, EnumCommandType.READ_GTVT_MAIN_SETTINGS);  
                        g_ClsGPSLogCOM.addCommandToBuffer(2,    new byte[] { },   6, EnumReadWrite.Read, EnumCommandType.READ_GTVT_SMSPASSWORD_SETTINGS); 
                        g_ClsGPSLogCOM.addCommandToBuffer(336,  new byte[] { },  18, EnumReadWrite.Read, EnumCommandType.READ_GTVT_SMS_SETTINGS); 
                        g_ClsGPSLogCOM.addCommandToBuffer(544,  new byte[] { },  96, EnumReadWrite.Read, EnumCommandType.READ_GTVT_SMSTEXT_SETTINGS); 
                        g_ClsGPSLogCOM.addCommandToBuffer(270,  new byte[] { },  13, EnumReadWrite.Read, EnumCommandType.READ_GTVT_GEOFENCE); 
                        g_ClsGPSLogCOM.addCommandToBuffer(299,  new byte[] { },   1, EnumReadWrite.Read, EnumCommandType.READ_GTVT_MAIN_EXT); 
                        g_ClsGPSLogCOM.addCommandToBuffer(266,  new byte[] { },   1, EnumReadWrite.Read, EnumCommandType.READ_GTVT_EXT2); 
                    }
                    // One send for the whole queue, in the order the reads were added.
                    g_ClsGPSLogCOM.sendCommandInBuffer();
            }
        }

        /// <summary>
        /// Delivers each read block to the first visible form in the fixed order, checked when the
        /// response arrives. If the user has switched forms in the meantime, the block goes to the
        /// form now shown. If no form is visible, it is dropped.
        /// </summary>
        static void ReadDataResponsed(EnumCommandType cmdtype, ushort offset, byte[] data)
        {
            if (g_frmMainMT90 != null && g_frmMainMT90.Visible)
                g_frmMainMT90.ReadDataResponsed(cmdtype, offset, data);
            else if (g_frmMainT1 != null && g_frmMainT1.Visible)
                g_frmMainT1.ReadDataResponsed(cmdtype, offset, data);
            else if (g_frmMainMVT800Zalrotro != null && g_frmMainMVT800Zalrotro.Visible)
                g_frmMainMVT800Zalrotro.ReadDataResponsed(cmdtype, offset, data);
            else if (g_frmMainT1YueNan != null && g_frmMainT1YueNan.Visible)
                g_frmMainT1YueNan.ReadDataResponsed(cmdtype, offset, data);
            else if (g_frmMainOBD != null && g_frmMainOBD.Visible)
                g_frmMainOBD.ReadDataResponsed(cmdtype, offset, data);
            else if (g_frmMainMVT800Jalneria != null && g_frmMainMVT800Jalneria.Visible)
                g_frmMainMVT800Jalneria.ReadDataResponsed(cmdtype, offset, data);
            else if (g_frmMainTC68S != null && g_frmMainTC68S.Visible)
                g_frmMainTC68S.ReadDataResponsed(cmdtype, offset, data);
            else if (g_frmMainT311 != null && g_frmMainT311.Visible)
                g_frmMainT311.ReadDataResponsed(cmdtype, offset, data);
        }


        //把数组反向读取
        public static byte[] reverseBytes(byte[] buffer, int begin, int len)
        {
            // Copies len bytes starting at begin, then reverses the copy. For example,
            // {01,02,03,04} with begin 1 and len 2 gives {03,02}. Array.Copy throws if the range
            // runs past the buffer.
            byte[] res = new byte[len];
            Array.Copy(buffer, begin, res, 0, len);

            Array.Reverse(res);
            return res;
        }

        //根据字节查找下标
        public static int byteindex(byte[] buffer, byte b)
        {
            // Linear scan that returns the first index of b, or -1 when b is absent.
            for (int i = 0; i < buffer.Length; i++)
            {
                if (buffer[i] == b)
                    return i;
            }
            return -1;
        }

        //从字节转换到字符串 从start处读，并且显示len的长度 遇到00则跳过00以后的
        public static string bytesToStringEndWith0(byte[] data, int start, int len)
        {
            // An out-of-range request gets an empty array from subBytes, and so an empty string.
            // Otherwise the text stops at the first zero byte, so "AB\0C" read from 0 with length
            // 4 gives "AB".
            byte[] subdata = subBytes(data, start, len);

            int j = byteindex(subdata, 0x0);
            if (j != -1)
            {
                return Encoding.ASCII.GetString(subdata, 0, j);
            }
            else
            {
                return Encoding.ASCII.GetString(subdata);
            }
        }


        #region 根据遇到特定字节结尾
        /// <summary>
        /// 0x23 is the ASCII '#'. The result is the earlier of the first NUL and the first '#', or
        /// totallen when neither occurs. For example, "12#4\0" gives 2, so only "12" is kept.
        /// </summary>
        public static int getBufferLastIndex(byte[] bufdata, int totallen)
        {
            int firstNullIndex = byteindex(bufdata, 0x0);
            int sharpIndex = byteindex(bufdata, 0x23);
            int ret = totallen;
            if (firstNullIndex >= 0 && sharpIndex >= 0)
                ret = Math.Min(firstNullIndex, sharpIndex);
            else if (firstNullIndex >= 0 && sharpIndex < 0)
                ret = firstNullIndex;
            else if (firstNullIndex < 0 && sharpIndex >= 0)
                ret = sharpIndex;

            return ret;
        }



        /// <summary>
        /// 获取字节，如果有数据不完整返回空数组
        /// </summary>
        /// <param name="source"></param>
        /// <param name="from"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static byte[] subBytes(byte[] source, int from, int len)
        {
            // All or nothing: with a 10-byte source, from 8 and len 4 need 12 bytes, so an empty
            // array comes back rather than the last two bytes.
            if (source.Length >= from + len)
            {
                byte[] ret = new byte[len];
                Array.Copy(source, from, ret, 0, len);

                return ret;
            }

            return new byte[]{};
        }

        

        //从start处读，并且显示len的长度 遇到00或者#则跳过00或者#以后的
        public static string bytesToStringEndWith0AndSharp(byte[] data, int start, int len)
        {
            // If subBytes returned an empty array, getBufferLastIndex sees length 0 and returns 0,
            // so the result is "".
            byte[] subdata = subBytes(data, start, len);
            int j = getBufferLastIndex(subdata, subdata.Length);
            return Encoding.ASCII.GetString(subdata, 0, j);  
        }
        #endregion
         /// <summary>
         /// True when the string exactly equals one of three fixed address literals, or contains a
         /// fixed host fragment anywhere. The IndexOf check is case-sensitive, and a null argument
         /// throws there.
         /// </summary>
         public static bool isMLGServer(string ipdomain)
         {
             if (ipdomain == "203.0.113.10" || ipdomain == "203.0.113.11"
                 || ipdomain == "203.0.113.12" || ipdomain.IndexOf("fleethost") != -1)
                 return true;
             return false;
         } 
        
        #region OBD ZC00  认证
        /// <summary>
        /// The 32-byte layout is sixteen general alarm bytes followed by sixteen OBD bytes.
        /// bytesToGPRSAuth builds a new object, so whatever the caller passed in through ref is
        /// replaced before the OBD flags are set on it. This is the inverse of AuthToOBD32Bytes.
        /// </summary>
        public static ClsAuthConfig bytesToOBDBuzzerAuth(ref ClsAuthConfig auth, byte[] bytes_32)
        {
            byte[] gprs = new byte[16];
            Array.Copy(bytes_32, gprs, 16);
            auth = bytesToGPRSAuth(gprs);

            byte[] obdbyte = new byte[16];
            Array.Copy(bytes_32, 16, obdbyte, 0, 16);
            bytesToOBDAuth(ref auth, obdbyte);
            return auth;
        }

        /// <summary>
        /// Updates the given object in place and returns it. Only bytes 0 to 2 are read, each bit
        /// mapping to one flag from the lowest bit up. For example, byte 0 = 0x41 sets
        /// Slow_Down_Acceleration_Alarm and Fatigue_Driving_Alarm.
        /// </summary>
        public static ClsAuthConfig bytesToOBDAuth(ref ClsAuthConfig auth, byte[] bytes_16)
        {
            auth.Slow_Down_Acceleration_Alarm = Convert.ToBoolean(bytes_16[0] & 0x01);
            auth.Hard_Acceleration_Alarm = Convert.ToBoolean((bytes_16[0] & 0x02) >> 1);
            auth.Engine_Over_Max_RPM = Convert.ToBoolean((bytes_16[0] & 0x04) >> 2);
            auth.Engine_Over_Max_RPM_Back = Convert.ToBoolean((bytes_16[0] & 0x08) >> 3);
            auth.Parking_Not_Turn_Off_Alarm = Convert.ToBoolean((bytes_16[0] & 0x10) >> 4);
            auth.Parking_Not_Turn_Off_Alarm_Back = Convert.ToBoolean((bytes_16[0] & 0x20) >> 5);
            auth.Fatigue_Driving_Alarm = Convert.ToBoolean((bytes_16[0] & 0x40) >> 6);
            auth.Fatigue_Driving_Alarm_Back = Convert.ToBoolean((bytes_16[0] & 0x80) >> 7);

            auth.Coolant_Temperature_Alarm = Convert.ToBoolean((bytes_16[1] & 0x01));
            auth.Speeding_Alarm_Back = Convert.ToBoolean((bytes_16[1] & 0x02) >> 1);
            auth.Maintenance_Reminder = Convert.ToBoolean((bytes_16[1] & 0x04) >> 2);
            auth.Fault_Alarm = Convert.ToBoolean((bytes_16[1] & 0x08) >> 3);
            auth.Ready_State_Alarm = Convert.ToBoolean((bytes_16[1] & 0x10) >> 4);
            auth.Diagnostic_Alarm = Convert.ToBoolean((bytes_16[1] & 0x20) >> 5);
            auth.Low_Fuel_Alarm = Convert.ToBoolean((bytes_16[1] & 0x40) >> 6);
            auth.Ignition_On = Convert.ToBoolean((bytes_16[1] & 0x80) >> 7);

            auth.Ignition_Off = Convert.ToBoolean((bytes_16[2] & 0x01));
            auth.Starting = Convert.ToBoolean((bytes_16[2] & 0x02) >> 1);
            auth.Parking = Convert.ToBoolean((bytes_16[2] & 0x04) >> 2);
            return auth;
        }
        #endregion

        #region GPRS服务器认证解析
        /// <summary>
        /// Reads bytes 0 to 4, 6 and 7, one flag per bit starting at the lowest. Byte 5 and bytes 8
        /// to 15 are ignored, and the call-related flags keep their defaults. For example, byte 2 =
        /// 0x0C sets Speeding_Enable and Enter_Geo_Fence_Enable.
        /// </summary>
        public static ClsAuthConfig bytesToGPRSAuth(byte[] bytes_16)
        {
            return new ClsAuthConfig()
            {
                SOS_Enable = Convert.ToBoolean(bytes_16[0] & 0x01),
                In2_Enable = Convert.ToBoolean((bytes_16[0] & 0x02) >> 1),
                In3_Enable = Convert.ToBoolean((bytes_16[0] & 0x04) >> 2),
                In4_Enable = Convert.ToBoolean((bytes_16[0] & 0x08) >> 3),
                In5_Enable = Convert.ToBoolean((bytes_16[0] & 0x10) >> 4),

                In1_Inac_Enable = Convert.ToBoolean((bytes_16[1] & 0x01)),
                In2_Inac_Enable = Convert.ToBoolean((bytes_16[1] & 0x02) >> 1),
                In3_Inac_Enable = Convert.ToBoolean((bytes_16[1] & 0x04) >> 2),
                In4_Inac_Enable = Convert.ToBoolean((bytes_16[1] & 0x08) >> 3),
                In5_Inac_Enable = Convert.ToBoolean((bytes_16[1] & 0x10) >> 4),
               
                Low_Battery_Enable = Convert.ToBoolean(bytes_16[2] & 0x01),
                Low_External_Power_Enable = Convert.ToBoolean((bytes_16[2] & 0x02) >> 1),
                Speeding_Enable = Convert.ToBoolean((bytes_16[2] & 0x04) >> 2),
                Enter_Geo_Fence_Enable = Convert.ToBoolean((bytes_16[2] & 0x08) >> 3),
                Exit_Geo_Fence_Enable = Convert.ToBoolean((bytes_16[2] & 0x10) >> 4),

                External_Power_On_Enable = Convert.ToBoolean((bytes_16[2] & 0x20) >> 5),
                External_Power_Off_Enable = Convert.ToBoolean((bytes_16[2] & 0x40) >> 6),
                No_GPS_Signal_Enable = Convert.ToBoolean((bytes_16[2] & 0x80) >> 7),

                Get_GPS_Signal_Enable = Convert.ToBoolean(bytes_16[3] & 0x01),
                Enter_Sleep_Enable = Convert.ToBoolean((bytes_16[3] & 0x02) >> 1),
                Exit_Sleep_Enable = Convert.ToBoolean((bytes_16[3] & 0x04) >> 2),
                GPS_Antenna_Cut_Enable = Convert.ToBoolean((bytes_16[3] & 0x08) >> 3),
                Device_Reboot_Enable = Convert.ToBoolean((bytes_16[3] & 0x10) >> 4),
                Impact_Enable = Convert.ToBoolean((bytes_16[3] & 0x20) >> 5),
                Heartbeat_Report_Enable = Convert.ToBoolean((bytes_16[3] & 0x40) >> 6),
                Heading_Change_Report_Enable = Convert.ToBoolean((bytes_16[3] & 0x80) >> 7),

                Distance_Interval_Report_Enable = Convert.ToBoolean((bytes_16[4] & 0x01)),
                Current_Location_Report_Enable = Convert.ToBoolean((bytes_16[4] & 0x02) >> 1),
                Time_Interval_Report_Enable = Convert.ToBoolean((bytes_16[4] & 0x04) >> 2),
                Tow_Alarm_Enable = Convert.ToBoolean((bytes_16[4] & 0x08) >> 3),
                RFID_Enable = Convert.ToBoolean((bytes_16[4] & 0x10) >> 4),
                FALL_DOWN_Enable = Convert.ToBoolean((bytes_16[4] & 0x20) >> 5),                

                OilSteal = Convert.ToBoolean((bytes_16[6] & 0x20) >> 5),
                Arm = Convert.ToBoolean((bytes_16[6] & 0x80) >> 7),

                Disarm = Convert.ToBoolean((bytes_16[7] & 0x01)),
                Stealing = Convert.ToBoolean((bytes_16[7] & 0x02) >> 1),
                TC68S_IgnitionOn = Convert.ToBoolean((bytes_16[7] & 0x04) >> 2),
                TC68S_IgnitionOff = Convert.ToBoolean((bytes_16[7] & 0x08) >> 3)
            };            
        }
        #endregion

        #region GPRS认证解析
        /// <summary>
        /// Mirrors bytesToGPRSAuth. Each flag gets its own bit, so the sums cannot exceed 255 and
        /// Convert.ToByte does not overflow; SOS plus In3 gives 1 + 4 = 0x05. Byte 5 and bytes 8 to
        /// 15 stay zero.
        /// </summary>
        public static byte[] AuthTo16Bytes(ClsAuthConfig auth)
        {
            byte[] bytes_16 = new byte[16];

            bytes_16[0] = Convert.ToByte(Convert.ToByte(auth.SOS_Enable) +
                                (Convert.ToByte(auth.In2_Enable) << 1) +
                                (Convert.ToByte(auth.In3_Enable) << 2) +
                                (Convert.ToByte(auth.In4_Enable) << 3) +
                                (Convert.ToByte(auth.In5_Enable) << 4));

            bytes_16[1] = Convert.ToByte(Convert.ToByte(auth.In1_Inac_Enable) +
                                (Convert.ToByte(auth.In2_Inac_Enable) << 1) +
                                (Convert.ToByte(auth.In3_Inac_Enable) << 2) +
                                (Convert.ToByte(auth.In4_Inac_Enable) << 3) +
                                (Convert.ToByte(auth.In5_Inac_Enable) << 4));

            bytes_16[2] = Convert.ToByte(Convert.ToByte(auth.Low_Battery_Enable) +
                                (Convert.ToByte(auth.Low_External_Power_Enable) << 1) +
                                (Convert.ToByte(auth.Speeding_Enable) << 2) +
                                (Convert.ToByte(auth.Enter_Geo_Fence_Enable) << 3) +
                                (Convert.ToByte(auth.Exit_Geo_Fence_Enable) << 4) +
                                (Convert.ToByte(auth.External_Power_On_Enable) << 5) +
                                (Convert.ToByte(auth.External_Power_Off_Enable) << 6) +
                                (Convert.ToByte(auth.No_GPS_Signal_Enable) << 7));

            bytes_16[3] = Convert.ToByte(Convert.ToByte(auth.Get_GPS_Signal_Enable) +
                                (Convert.ToByte(auth.Enter_Sleep_Enable) << 1) +
                                (Convert.ToByte(auth.Exit_Sleep_Enable) << 2) +
                                (Convert.ToByte(auth.GPS_Antenna_Cut_Enable) << 3) +
                                (Convert.ToByte(auth.Device_Reboot_Enable) << 4) +
                                (Convert.ToByte(auth.Impact_Enable) << 5) +
                                (Convert.ToByte(auth.Heartbeat_Report_Enable) << 6) +
                                (Convert.ToByte(auth.Heading_Change_Report_Enable) << 7));

            bytes_16[4] = Convert.ToByte(Convert.ToByte(auth.Distance_Interval_Report_Enable) +
                                (Convert.ToByte(auth.Current_Location_Report_Enable) << 1) +
                                (Convert.ToByte(auth.Time_Interval_Report_Enable) << 2) +
                                (Convert.ToByte(auth.Tow_Alarm_Enable) << 3) +
                                (Convert.ToByte(auth.RFID_Enable) << 4) +
                                (Convert.ToByte(auth.FALL_DOWN_Enable) << 5));

            bytes_16[6] = Convert.ToByte((Convert.ToByte(auth.OilSteal) << 5) +
                                         (Convert.ToByte(auth.Arm) << 7));

            bytes_16[7] = Convert.ToByte(Convert.ToByte(auth.Disarm) +
                                        (Convert.ToByte(auth.Stealing) << 1) +
                                        (Convert.ToByte(auth.TC68S_IgnitionOn) << 2) +
                                        (Convert.ToByte(auth.TC68S_IgnitionOff) << 3));

            return bytes_16;
        }

        /// <summary>
        /// The first eight bytes are laid out as in AuthTo16Bytes. Bytes 8 and 9 add the call and
        /// listen-in flags, and bytes 5, 10 and 11 stay zero. The layout matches what
        /// bytesToSMSAuth reads.
        /// </summary>
        public static byte[] AuthTo12Bytes(ClsAuthConfig auth)
        {
            byte[] bytes_12 = new byte[12];

            bytes_12[0]  = Convert.ToByte(Convert.ToByte(auth.SOS_Enable) +
                                (Convert.ToByte(auth.In2_Enable) << 1) +
                                (Convert.ToByte(auth.In3_Enable) << 2) +
                                (Convert.ToByte(auth.In4_Enable) << 3) +
                                (Convert.ToByte(auth.In5_Enable) << 4));

            bytes_12[1]  = Convert.ToByte(Convert.ToByte(auth.In1_Inac_Enable) +
                                (Convert.ToByte(auth.In2_Inac_Enable) << 1) +
                                (Convert.ToByte(auth.In3_Inac_Enable) << 2) +
                                (Convert.ToByte(auth.In4_Inac_Enable) << 3) +
                                (Convert.ToByte(auth.In5_Inac_Enable) << 4));

            bytes_12[2]  = Convert.ToByte(Convert.ToByte(auth.Low_Battery_Enable) +
                                (Convert.ToByte(auth.Low_External_Power_Enable) << 1) +
                                (Convert.ToByte(auth.Speeding_Enable) << 2) +
                                (Convert.ToByte(auth.Enter_Geo_Fence_Enable) << 3) +
                                (Convert.ToByte(auth.Exit_Geo_Fence_Enable) << 4) +
                                (Convert.ToByte(auth.External_Power_On_Enable) << 5) +
                                (Convert.ToByte(auth.External_Power_Off_Enable) << 6) +
                                (Convert.ToByte(auth.No_GPS_Signal_Enable) << 7));

            bytes_12[3]  = Convert.ToByte(Convert.ToByte(auth.Get_GPS_Signal_Enable) +
                                (Convert.ToByte(auth.Enter_Sleep_Enable) << 1) +
                                (Convert.ToByte(auth.Exit_Sleep_Enable) << 2) +
                                (Convert.ToByte(auth.GPS_Antenna_Cut_Enable) << 3) +
                                (Convert.ToByte(auth.Device_Reboot_Enable) << 4) +
                                (Convert.ToByte(auth.Impact_Enable) << 5) +
                                (Convert.ToByte(auth.Heartbeat_Report_Enable) << 6) +
                                (Convert.ToByte(auth.Heading_Change_Report_Enable) << 7));

            bytes_12[4] = Convert.ToByte(Convert.ToByte(auth.Distance_Interval_Report_Enable) +
                                (Convert.ToByte(auth.Current_Location_Report_Enable) << 1) +
                                (Convert.ToByte(auth.Time_Interval_Report_Enable) << 2) +
                                (Convert.ToByte(auth.Tow_Alarm_Enable) << 3) +
                                (Convert.ToByte(auth.RFID_Enable) << 4) +
                                (Convert.ToByte(auth.FALL_DOWN_Enable) << 5));                               

            bytes_12[6] = Convert.ToByte((Convert.ToByte(auth.OilSteal) << 5) +
                                        (Convert.ToByte(auth.Arm) << 7));

            bytes_12[7] = Convert.ToByte(Convert.ToByte(auth.Disarm) +
                                        (Convert.ToByte(auth.Stealing) << 1) +
                                        (Convert.ToByte(auth.TC68S_IgnitionOn) << 2) +
                                        (Convert.ToByte(auth.TC68S_IgnitionOff) << 3));
            bytes_12[8] = Convert.ToByte(Convert.ToByte(auth.In1_Call_Enable) +
                                        (Convert.ToByte(auth.In2_Call_Enable) << 1) +
                                        (Convert.ToByte(auth.In3_Call_Enable) << 2) +
                                        (Convert.ToByte(auth.In4_Call_Enable) << 3) +
                                        (Convert.ToByte(auth.In5_Call_Enable) << 4) +
                                        (Convert.ToByte(auth.Reject_Incoming_Call_Enable) << 5) +
                                        (Convert.ToByte(auth.Report_Location_after_Calling_in_Enable) << 6) +
                                        (Convert.ToByte(auth.Auto_Answer_Incoming_Call_Enable) << 7));
            bytes_12[9] = Convert.ToByte(Convert.ToByte(auth.Listen_in_Enable) +
            (Convert.ToByte(auth.Call_to_Activate_GPRS) << 1));
            return bytes_12;
        }

        /// <summary>
        /// The inverse of bytesToOBDAuth. Only bytes 0 to 2 of the sixteen carry flags, and the
        /// rest stay zero.
        /// </summary>
        public static byte[] AuthToOBDSMS(ClsAuthConfig auth)
        {
            byte[] bytes_16 = new byte[16];

            bytes_16[0] = Convert.ToByte(Convert.ToByte(auth.Slow_Down_Acceleration_Alarm) +
                                (Convert.ToByte(auth.Hard_Acceleration_Alarm) << 1) +
                                (Convert.ToByte(auth.Engine_Over_Max_RPM) << 2) +
                                (Convert.ToByte(auth.Engine_Over_Max_RPM_Back) << 3) +
                                (Convert.ToByte(auth.Parking_Not_Turn_Off_Alarm) << 4) +
                                (Convert.ToByte(auth.Parking_Not_Turn_Off_Alarm_Back) << 5) +
                                (Convert.ToByte(auth.Fatigue_Driving_Alarm) << 6) +
                                (Convert.ToByte(auth.Fatigue_Driving_Alarm_Back) << 7));

            bytes_16[1] = Convert.ToByte(Convert.ToByte(auth.Coolant_Temperature_Alarm) +
                                (Convert.ToByte(auth.Speeding_Alarm_Back) << 1) +
                                (Convert.ToByte(auth.Maintenance_Reminder) << 2) +
                                (Convert.ToByte(auth.Fault_Alarm) << 3) +
                                (Convert.ToByte(auth.Ready_State_Alarm) << 4) +
                                (Convert.ToByte(auth.Diagnostic_Alarm) << 5) +
                                (Convert.ToByte(auth.Low_Fuel_Alarm) << 6) +
                                (Convert.ToByte(auth.Ignition_On) << 7));

            bytes_16[2] = Convert.ToByte(Convert.ToByte(auth.Ignition_Off) +
                                (Convert.ToByte(auth.Starting) << 1) +
                                (Convert.ToByte(auth.Parking) << 2));
            return bytes_16;
        }

        /// <summary>
        /// The general flags fill bytes 0 to 15 and the OBD flags fill bytes 16 to 31. This is the
        /// layout bytesToOBDBuzzerAuth splits apart.
        /// </summary>
        public static byte[] AuthToOBD32Bytes(ClsAuthConfig auth)
        {
            byte[] bytes_32 = new byte[32];
            byte[] bytes_16 = AuthTo16Bytes(auth);
            byte[] bytes_16_OBD = AuthToOBDSMS(auth);

            Array.Copy(bytes_16, bytes_32, 16);
            Array.Copy(bytes_16_OBD, 0, bytes_32, 16, 16);

            return bytes_32;
        }


        // bytes_12
        public static ClsAuthConfig bytesToSMSAuth(byte[] bytes_12)
        {
            // Decodes the same bytes 0 to 4, 6 and 7 as bytesToGPRSAuth, plus the call flags in
            // byte 8 and two flags in byte 9. Call_to_Activate_GPRS tests 0x02 without shifting,
            // which works because any non-zero int converts to true.
            return new ClsAuthConfig()
            {
                SOS_Enable = Convert.ToBoolean(bytes_12[0] & 0x01),
                In2_Enable = Convert.ToBoolean((bytes_12[0] & 0x02) >> 1),
                In3_Enable = Convert.ToBoolean((bytes_12[0] & 0x04) >> 2),
                In4_Enable = Convert.ToBoolean((bytes_12[0] & 0x08) >> 3),
                In5_Enable = Convert.ToBoolean((bytes_12[0] & 0x10) >> 4),

                In1_Inac_Enable = Convert.ToBoolean((bytes_12[1] & 0x01)),
                In2_Inac_Enable = Convert.ToBoolean((bytes_12[1] & 0x02) >> 1),
                In3_Inac_Enable = Convert.ToBoolean((bytes_12[1] & 0x04) >> 2),
                In4_Inac_Enable = Convert.ToBoolean((bytes_12[1] & 0x08) >> 3),
                In5_Inac_Enable = Convert.ToBoolean((bytes_12[1] & 0x10) >> 4),

                Low_Battery_Enable = Convert.ToBoolean(bytes_12[2] & 0x01),
                Low_External_Power_Enable = Convert.ToBoolean((bytes_12[2] & 0x02) >> 1),
                Speeding_Enable = Convert.ToBoolean((bytes_12[2] & 0x04) >> 2),
                Enter_Geo_Fence_Enable = Convert.ToBoolean((bytes_12[2] & 0x08) >> 3),
                Exit_Geo_Fence_Enable = Convert.ToBoolean((bytes_12[2] & 0x10) >> 4),
                External_Power_On_Enable = Convert.ToBoolean((bytes_12[2] & 0x20) >> 5),
                External_Power_Off_Enable = Convert.ToBoolean((bytes_12[2] & 0x40) >> 6),
                No_GPS_Signal_Enable = Convert.ToBoolean((bytes_12[2] & 0x80) >> 7),

                Get_GPS_Signal_Enable = Convert.ToBoolean(bytes_12[3] & 0x01),
                Enter_Sleep_Enable = Convert.ToBoolean((bytes_12[3] & 0x02) >> 1),
                Exit_Sleep_Enable = Convert.ToBoolean((bytes_12[3] & 0x04) >> 2),
                GPS_Antenna_Cut_Enable = Convert.ToBoolean((bytes_12[3] & 0x08) >> 3),
                Device_Reboot_Enable = Convert.ToBoolean((bytes_12[3] & 0x10) >> 4),
                Impact_Enable = Convert.ToBoolean((bytes_12[3] & 0x20) >> 5),
                Heartbeat_Report_Enable = Convert.ToBoolean((bytes_12[3] & 0x40) >> 6),
                Heading_Change_Report_Enable = Convert.ToBoolean((bytes_12[3] & 0x80) >> 7),

                Distance_Interval_Report_Enable = Convert.ToBoolean((bytes_12[4] & 0x01)),
                Current_Location_Report_Enable = Convert.ToBoolean((bytes_12[4] & 0x02) >> 1),
                Time_Interval_Report_Enable = Convert.ToBoolean((bytes_12[4] & 0x04) >> 2),
                Tow_Alarm_Enable = Convert.ToBoolean((bytes_12[4] & 0x08) >> 3),
                RFID_Enable = Convert.ToBoolean((bytes_12[4] & 0x10) >> 4),
                FALL_DOWN_Enable = Convert.ToBoolean((bytes_12[4] & 0x20) >> 5),                

                OilSteal = Convert.ToBoolean((bytes_12[6] & 0x20) >> 5),
                Arm = Convert.ToBoolean((bytes_12[6] & 0x80) >> 7),

                Disarm = Convert.ToBoolean((bytes_12[7] & 0x01)),
                Stealing = Convert.ToBoolean((bytes_12[7] & 0x02) >> 1),
                TC68S_IgnitionOn = Convert.ToBoolean((bytes_12[7] & 0x04) >> 2),
                TC68S_IgnitionOff = Convert.ToBoolean((bytes_12[7] & 0x08) >> 3),

                In1_Call_Enable = Convert.ToBoolean((bytes_12[8] & 0x01)),
                In2_Call_Enable = Convert.ToBoolean((bytes_12[8] & 0x02) >> 1),
                In3_Call_Enable = Convert.ToBoolean((bytes_12[8] & 0x04) >> 2),
                In4_Call_Enable = Convert.ToBoolean((bytes_12[8] & 0x08) >> 3),
                In5_Call_Enable = Convert.ToBoolean((bytes_12[8] & 0x10) >> 4),
                Reject_Incoming_Call_Enable = Convert.ToBoolean((bytes_12[8] & 0x20) >> 5),
                Report_Location_after_Calling_in_Enable = Convert.ToBoolean((bytes_12[8] & 0x40) >> 6),
                Auto_Answer_Incoming_Call_Enable = Convert.ToBoolean((bytes_12[8] & 0x80) >> 7),
                Listen_in_Enable = Convert.ToBoolean((bytes_12[9] & 0x01)),
                Call_to_Activate_GPRS = Convert.ToBoolean((bytes_12[9] & 0x02))   
            };
        }
        #endregion


        /// <summary>
        /// 改变COM是否需要检测
        /// </summary>
        /// <param name="checknow"></param>
        public static void ChangeComCheck(bool checknow)
        {
            // Starts or stops the port object's check. It does nothing before a port object
            // exists.
            if (g_ClsGPSLogCOM != null)
            {
                if (checknow)
                    g_ClsGPSLogCOM.startCheck();
                else
                    g_ClsGPSLogCOM.stopCheck();
            }
        }

        /// <summary>
        /// Runs the listener on its own background thread with en-US formatting, so the blocking
        /// accept loop does not hold up Main nor keep the process alive once Main has returned.
        /// </summary>
        public static void StartMyHttpServer()
        {
            Thread listenThread = new Thread(new ThreadStart(HttpServerListening)); 
            listenThread.CurrentCulture = new CultureInfo("en-US");
            listenThread.IsBackground = true;
            listenThread.Start();
        }

        public static void StopMyHttpServer()
        {
            // Stopping the listener makes the blocked AcceptSocket call throw. The listening loop
            // catches that and shows the message through MessageBoxShow.
            g_HttpServerTcpListener.Stop();
        }

        public static void HttpServerListening()
        {
            try
            {
                // Binds to loopback only, so only programs on this machine can reach the port.
                g_HttpServerTcpListener = new TcpListener(System.Net.IPAddress.Loopback, g_intHttpPort);
                g_HttpServerTcpListener.Start();
                while (true)
                {
                    Socket connection = g_HttpServerTcpListener.AcceptSocket();
                    ClsClient client = new ClsClient(connection);
                    // Each accepted client gets the geofence callback of every visible form among
                    // MT90, OBD, T1 and Zalrotro. These are separate ifs, not an else-if chain,
                    // and visibility is checked at accept time.
                    if (g_frmMainMT90 != null)
                    {
                        if (g_frmMainMT90.Visible)
                            client.EvnCircleGeoFence += new DeleCircleGeoFence(g_frmMainMT90.setGeoFenceCallbackValue);
                    }
                    if (g_frmMainOBD != null)
                    {
                        if (g_frmMainOBD.Visible)
                            client.EvnCircleGeoFence += new DeleCircleGeoFence(g_frmMainOBD.setGeoFenceCallbackValue);
                    }
                    if (g_frmMainT1 != null)
                    {
                        if (g_frmMainT1.Visible)
                            client.EvnCircleGeoFence += new DeleCircleGeoFence(g_frmMainT1.setGeoFenceCallbackValue);
                    }

                    if (g_frmMainMVT800Zalrotro != null)
                    {
                        if (g_frmMainMVT800Zalrotro.Visible)
                            client.EvnCircleGeoFence += new DeleCircleGeoFence(g_frmMainMVT800Zalrotro.setGeoFenceCallbackValue);
                    }
                    // Each client reads on its own thread, so a slow client does not block the
                    // next accept.
                    Thread thread = new Thread(new ThreadStart(client.ReceiveData)); 
                    thread.CurrentCulture = new CultureInfo("en-US");
                    thread.Start();
                } 
            }
            catch(Exception err)
            {                
                // Any exception ends the while loop, and no further connections are accepted
                // unless StartMyHttpServer is called again.
                MessageBoxShow(err.Message);
            }
        }
        
        /// <summary>
        /// A box is shown only when no other MessageBoxShow dialog is open and more than three
        /// seconds have passed since the last one. With a box at 0 s, a call at 2 s is skipped and
        /// one at 4 s is shown. Skipped calls return OK, so the caller cannot tell a box was
        /// suppressed.
        /// </summary>
        public static DialogResult MessageBoxShow(string text)
        {
            if (!g_bolHasModalForm)
            {
                if (DateTime.Now > g_DateLastMessageTime.AddSeconds(3))
                {
                    g_DateLastMessageTime = DateTime.Now;
                    g_bolHasModalForm = true;
                    DialogResult res = MessageBox.Show(text);
                    g_bolHasModalForm = false;
                    return res;
                }
                else
                    return DialogResult.OK; 
            }
            else
                return DialogResult.OK;
        }

        /// <summary>
        /// Same throttle as above. A space is put in front of the caption.
        /// </summary>
        public static DialogResult MessageBoxShow(string text, string caption)
        {
            if (!g_bolHasModalForm)
            {
                if (DateTime.Now > g_DateLastMessageTime.AddSeconds(3))
                {
                    g_DateLastMessageTime = DateTime.Now;
                    g_bolHasModalForm = true;
                    DialogResult res = MessageBox.Show(text, " " + caption);
                    g_bolHasModalForm = false;
                    return res;
                }
                else
                    return DialogResult.OK; 
            }
            else
                return DialogResult.OK;
        }

        /// <summary>
        /// Same throttle and caption prefix. A suppressed call returns OK even when the buttons
        /// offer no OK.
        /// </summary>
        public static DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons)
        {
            if (!g_bolHasModalForm)
            {
                if (DateTime.Now > g_DateLastMessageTime.AddSeconds(3))
                {
                    g_DateLastMessageTime = DateTime.Now;
                    g_bolHasModalForm = true;
                    DialogResult res = MessageBox.Show(text, " " + caption, buttons);
                    g_bolHasModalForm = false;
                    return res;
                }
                else
                    return DialogResult.OK; 
            }
            else
                return DialogResult.OK;
        }

        /// <summary>
        /// Same throttle and caption prefix. Main uses this form for its fatal startup errors, so
        /// those are subject to the same three-second rule.
        /// </summary>
        public static DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (!g_bolHasModalForm)
            {
                if (DateTime.Now > g_DateLastMessageTime.AddSeconds(3))
                {
                    g_DateLastMessageTime = DateTime.Now;
                    g_bolHasModalForm = true;
                    DialogResult res = MessageBox.Show(text, " " + caption, buttons, icon);
                    g_bolHasModalForm = false;
                    return res;
                }
                else
                    return DialogResult.OK;
            }
            else
                return DialogResult.OK;
        }

        /// <summary>
        /// Same throttle and caption prefix, passing the chosen default button through to
        /// MessageBox.
        /// </summary>
        public static DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            if (!g_bolHasModalForm)
            {
                if (DateTime.Now > g_DateLastMessageTime.AddSeconds(3))
                {
                    g_DateLastMessageTime = DateTime.Now;
                    g_bolHasModalForm = true;
                    DialogResult res = MessageBox.Show(text, " " + caption, buttons, icon, defaultButton);
                    g_bolHasModalForm = false;
                    return res;
                }
                else
                    return DialogResult.OK;
            }
            else
                return DialogResult.OK;
        }

        /// <summary>
        /// Same throttle and caption prefix, passing both default button and options through. The
        /// flag is set just before Show and cleared when Show returns.
        /// </summary>
        public static DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            if (!g_bolHasModalForm)
            {
                if (DateTime.Now > g_DateLastMessageTime.AddSeconds(3))
                {
                    g_DateLastMessageTime = DateTime.Now;

                    g_bolHasModalForm = true;
                    DialogResult res = MessageBox.Show(text, " " + caption, buttons, icon, defaultButton, options);
                    g_bolHasModalForm = false;
                    return res;
                }
                else return DialogResult.OK;
            }
            else
                return DialogResult.OK;
        }

    }
}
