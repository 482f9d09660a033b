/*
 * Main window for one tracker model: it watches Windows device-change messages to notice serial
 * ports that appear or disappear, and keeps the shared port list in Program up to date. It also
 * drives the probe loop that tries ports one at a time until a tracker answers. Probes run on
 * worker threads that call Program.autoCheckDevice. TestDeviceConnectCallback takes each result on
 * the UI thread and either reads the device settings or moves Program.g_intTestingIndex to the
 * next port and probes again. Unplugging the connected port hides this form and hands control back
 * to the waiting form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using GPSLog.SerialPort;

using ComboBoxItem = GPSLog.FrmWaiting.ComboBoxItem;
namespace GPSLog
{
    public partial class FrmMainMVT800Jalneria : Form
    {
        private bool _readingdata = false;
        public uint _uintReadedGPSLogIndex = 0;
        public string _trackername = "";
        /// <summary>
        /// Brush colour chosen by loadSkin; every skin branch sets it to blue, and the field starts
        /// out white.
        /// </summary>
        private SolidBrush _brush = new SolidBrush(Color.White);
        private uint _logbuffer = 0;
        /// <summary>
        /// Backing field for Connected; autoCheckDevice reads it to choose between starting a port
        /// probe and refreshing the existing connection.
        /// </summary>
        private bool _connected = false;
        /// <summary>
        /// In a WM_DEVICECHANGE message, WParam carries the event type, and the two DBT values
        /// below are compared against it in WndProc.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;             //   =定义了Win32中的WM_DEVICECHANGE
        private const int DBT_DEVICEARRIVAL = 0x8000;           //   =定义了Win32中的DBT_DEVICEARRIVAL
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;    //   =定义了Win32中的DBT_DEVICEREMOVECOMPLETE

        private int _fixSMSTableRowCount;
        private int _fixGPRSTableRowCount;
        private int _settingGeoFenceIndex;
        private System.ComponentModel.IContainer components = null;

        private PictureBox picLogo;
        private Panel panTop;
        private Panel panMain;
        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private Panel panCenter;
        private Panel panTopLeft;
        private PictureBox pictureBox1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblInfo;
        private ToolStripProgressBar proCommandProcess;
        private ToolStripStatusLabel lblCommandLeft;
        private System.Windows.Forms.Timer timClearStatusInfo;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private DateTimePicker dtpBefore;
        private DateTimePicker dtpAfter;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuExit;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lblver;
        private TabControl tabMain;
        private TabPage pagTracking;
        private TabPage pagParameter;
        private TabPage pagGPSLog;
        private ToolStrip toolStrip1;
        private ToolStripButton butReadData;
        private ToolStripProgressBar proReadingData;
        private ToolStripLabel lblSearch;
        private ToolStripComboBox cmbSearchIMEI;
        private ToolStripLabel lblFrom;
        private ToolStripLabel lblTo;
        private ToolStripButton butSearch;
        private ToolStripButton butExportToKML;
        private ToolStripButton butExportToExcel;
        private ToolStripButton butExportToCSV;
        private DataGridView grvDataInfo;
        private Panel panMaxSpeedAltitude;
        private Label lblTotal;
        private Label lblTotalOdometers;
        private Label lblTotalTime;
        private TextBox txtAverageSpeed;
        private GroupBox gBoxMaxSpeed;
        private DataGridView grvMaxSpeed;
        private GroupBox gboxMaxHigh;
        private DataGridView grvMaxHigh;
        private Label lblAverageSpeed;
        private TextBox txtTotal;
        private TextBox txtTotalTime;
        private TextBox txtOdometers;
        private GroupBox gboxGPRS;
        private TextBox numPort1;
        private Button btnWriteSMSTracking;
        private NumericUpDown numGPRSInterval;
        private TextBox txtAPNPassword;
        private TextBox txtAPNUsername;
        private TextBox txtAPN;
        private TextBox txtIPDomain1;
        private Label lblAPN;
        private Label lblAPNPassword;
        private Label lblAPNUsername;
        private Label lblPort1;
        private Label lblIPDomain1;
        private RadioButton radUDP;
        private RadioButton radTCP;
        private RadioButton radClose;
        private Label lblGPRSTimeInterval;
        private Label lbl10Seconds;
        private Label lblGPRS;
        private Panel panel2;
        private Label lblBatteryLow;
        private Button btnWriteGPRSTracking;
        private NumericUpDown numSMSTimeZone;
        private TextBox txtSMSPassword;
        private Label lblMinutes;
        private Label lblSMSTimeZone;
        private Label lblSMSPassword;
        private ComboBox cmbBatteryLow;
        private TextBox txtCountryCode;
        private Label lblCountryCode;
        private Label lblIfRequest;
        private NumericUpDown numLogInterval;
        private NumericUpDown numSpeedingAlarm;
        private TextBox txtListenIn;
        private ComboBox cmbGPSSleepMode;
        private Label lblListenIn;
        private Label lblLogInterval;
        private Label lblGPSSleepMode;
        private Label lblSpeedingAlarm;
        private NumericUpDown numCourse;
        private Label lblHeadingChange;
        private Button btnWriteMainSettings;
        private Panel panel4;
        private CheckBox chkCallforSMS;
        private CheckBox chkGPSBinding;
        private CheckBox chkTrackerOn;
        private CheckBox chkLEDOff;
        private CheckBox chkExtPowerCut;
        private CheckBox chkRejectCall;
        private CheckBox chkSMSFormat;
        private Button btnWriteAuth;
        private Label lblSMSTrackingNO;
        private NumericUpDown numSMSTrackingInterval;
        private Label lblSMSInterval;
        private TextBox txtSMSTrackingNO;
        private TextBox txtTrackerID;
        private Label lblTrackerID;
        private NumericUpDown numDistance;
        private Label lblDistance;
        private GroupBox groupBox1;
        private DataGridViewTextBoxColumn colMaxSpeedGPSTime;
        private DataGridViewTextBoxColumn colMaxSpeedIMEI;
        private DataGridViewTextBoxColumn colMaxSpeedLatitude;
        private DataGridViewTextBoxColumn colMaxSpeedLongitude;
        private DataGridViewTextBoxColumn colMaxSpeedSpeed;
        private DataGridViewTextBoxColumn colMaxSpeedAltitude;
        private DataGridViewTextBoxColumn colMaxSpeedDirection;
        private DataGridViewTextBoxColumn colMaxSpeedEventCode;
        private DataGridViewTextBoxColumn colMaxSpeedOdometers;
        private DataGridViewTextBoxColumn colMaxHighGPSTime;
        private DataGridViewTextBoxColumn colMaxHighIMEI;
        private DataGridViewTextBoxColumn colMaxHighLatitude;
        private DataGridViewTextBoxColumn colMaxHighLongitude;
        private DataGridViewTextBoxColumn colMaxHighSpeed;
        private DataGridViewTextBoxColumn colMaxHighAltitude;
        private DataGridViewTextBoxColumn colMaxHighDiretcion;
        private DataGridViewTextBoxColumn colMaxHighEvent;
        private DataGridViewTextBoxColumn colMaxHighOdometers;
        private DataGridViewTextBoxColumn colGPSTime;
        private DataGridViewTextBoxColumn IMEI;
        private DataGridViewTextBoxColumn colLatitude;
        private DataGridViewTextBoxColumn colLongitude;
        private DataGridViewTextBoxColumn colSpeed;
        private DataGridViewTextBoxColumn colAltitude;
        private DataGridViewTextBoxColumn colDirection;
        private DataGridViewTextBoxColumn colEventCode;
        private DataGridViewTextBoxColumn colOdometers1;
        private DataGridViewTextBoxColumn colDataID;
        private Panel panel36;
        private Button btnSyncParam;
        private Button btnLoadSettings;
        private Button btnSaveSettings;
        private Button btnFactory;
        private Panel panel31;
        private Label lblUpdateInfo;
        private RadioButton radNoNeedAutoUpdate;
        private RadioButton radAutoUpdate;
        private Button btnUpgrade;
        private Panel panel30;
        private Button btnSwitchProtocol;
        private ComboBox cmbManaulCOM;
        private RadioButton radManualSetDevice;
        private Button btnSave;
        private RadioButton radAutoCheckDevice;
        private Panel panel1;
        private Button btnWriteGeoFence;
        private Label lblGeoFence2;
        private Label lblRadius;
        private CheckBox chkOutAlarm;
        private CheckBox chkInAlarm;
        private Label lblLongitude;
        private Label lblLatitude;
        private NumericUpDown numRadius;
        private NumericUpDown numLatitude;
        private NumericUpDown numLongitude;
        private NumericUpDown numVehicleTransferCoefficient;
        private ComboBox cmbSpeedometer;
        private Label lblVehicleTransferCoefficient;
        private Label lblSpeedometer;
        private Label lblInput3TriggerMode;
        private Label lblInput2TriggerMode;
        private ComboBox cmbInput3TriggerMode;
        private ComboBox cmbInput2TriggerMode;
        private TabPage pagSMSHeader;
        private Panel panel28;
        private Button btnClearSMS;
        private Button btnClearBuffer;
        private Button btnClearFlash;
        private Label lblSMS;
        private Label lblBuffer;
        private Label lblBufferCap;
        private Label lblSMSLeft;
        private ProgressBar proSMS;
        private ProgressBar proBuffer;
        private Label lblFlash;
        private Label lblFlashCap;
        private ProgressBar proFlash;
        private ProgressBar proPower;
        private Label lblPowerCap;
        private Panel panel25;
        private Label lblTrackerIMEI;
        private Label lblFirmwareVerCap;
        private Label lblFirmwareVer;
        private TextBox txtIMEI;
        private Panel panel3;
        private Button btnWriteInputSettings;
        private TextBox txtInput3Header;
        private TextBox txtInput3SMS;
        private TextBox txtInput3Call;
        private Label lblInput3Header;
        private Label lblInput3SMS;
        private Label lblInput3Call;
        private TextBox txtInput2Header;
        private TextBox txtInput2SMS;
        private TextBox txtInput2Call;
        private Label lblInput2Header;
        private Label lblInput2SMS;
        private Label lblInput2Call;
        private TextBox txtInput1Header;
        private Label lblInput1Header;
        private TextBox txtInput1SMS;
        private Label lblInput1SMS;
        private TextBox txtInput1Call;
        private Label lblInput1Call;
        private Label lblPowerDown;
        private NumericUpDown numPowerDown;
        private Label lblPowerLeft;

        public FrmMainMVT800Jalneria()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Hosts that wrap dtpAfter and dtpBefore so they can sit inside toolStrip1; they are
        /// created and inserted in the Load handler.
        /// </summary>
        private ToolStripControlHost _afterDateTimePickerHost;
        private ToolStripControlHost _beforeDateTimePickerHost;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

        }

        /// <summary>
        /// Win32 ShowScrollBar import; with SB_HORZ (0) as wBar it targets a window's horizontal
        /// scroll bar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);
        const int SB_HORZ = 0;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

        }
        /// <summary>
        /// Connection flag of this form; autoCheckDevice reads it through _connected, and anything
        /// setting it true makes the next autoCheckDevice refresh settings instead of probing
        /// ports.
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
            set { _connected = value; }
        }

        private string getTrueFalseString(bool t)
        {
            if (t) return Resources.Common.True;
            else return Resources.Common.False;
        }
        protected override void WndProc(ref Message m)//重写 WndProc() ，用于查看 Win32 消息
        {
            // Only device-change messages are inspected here; all other messages, and these ones
            // too, still reach base.WndProc at the end so default handling is kept.
            if (m.Msg == WM_DEVICECHANGE) //如果 m.Msg 的值为 0x0219（ WM_DEVICECHANGE ）则说明有串口设备在插拔。
            {
                if (m.WParam.ToInt32() == DBT_DEVICEARRIVAL)  //代表串口被插入
                {

                    // Compares the fresh port list with the stored one to find a port that was not
                    // there before; if several are new, the last one found wins. Example: old
                    // {COM1, COM3}, new {COM1, COM3, COM5} gives COM5.
                    string[] tempPorts = Program.getPortsNameByOrder();

                    string addedPort = "";
                    for (int i = 0; i < tempPorts.Length; i++)
                    {
                        bool existing = false;
                        for (int j = 0; j < Program.g_strAllCOMNames.Length; j++)
                        {
                            if (Program.g_strAllCOMNames[j] == tempPorts[i]) existing = true;
                        }
                        if (!existing) addedPort = tempPorts[i];

                    }
                    // The stored list is replaced and probing restarts from index 0, so the probe
                    // thread works through the whole new list, including the added port.
                    Program.g_strAllCOMNames = tempPorts;
                    Program.g_intTestingIndex = 0;
                    Thread t = new Thread(new ThreadStart(Program.autoCheckDevice));
                    t.Start();
                    iniCOMlist();
                }

                if (m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)  //代表串口被拔出
                {
                    // Reverse comparison: a stored port missing from the fresh list is the removed
                    // one; with several removed, the last in stored order is kept.
                    string[] tempPorts = Program.getPortsNameByOrder();

                    string removePort = "";
                    for (int i = 0; i < Program.g_strAllCOMNames.Length; i++)
                    {
                        bool deleted = true;
                        for (int j = 0; j < tempPorts.Length; j++)
                        {
                            if (tempPorts[j] == Program.g_strAllCOMNames[i])
                            {
                                deleted = false;
                            }
                        }
                        if (deleted) removePort = Program.g_strAllCOMNames[i];

                    }

                    // The connection is torn down only when the unplugged port is the one the open
                    // device uses; removing any other port just refreshes the lists.
                    if (Program.g_ClsGPSLogCOM != null)
                    {
                        if (Program.g_ClsGPSLogCOM.DeviceConnected)
                        {
                            if (Program.g_ClsGPSLogCOM.COMClass.PortName == removePort)
                            {
                                Program.g_ClsGPSLogCOM.CloseCOMPort();
                                notifyIcon1.Text = Resources.WinFormResource.Disconnected;
                                notifyIcon1.Icon = Properties.Resources.disconnected;
                                Program.g_intTestingIndex = 0;
                                // Resets the probe index before hiding this form, so the waiting
                                // form's search starts at the first port.
                                backToWaitingForm();
                            }

                        }
                    }
                    // The stored list is updated after the port-name check above, because the
                    // search for the removed port needs the old list; the probe index follows its
                    // port into the new list.
                    if (Program.g_intTestingIndex < Program.g_strAllCOMNames.Length)
                        Program.g_intTestingIndex = Math.Max(0, Array.IndexOf(tempPorts, Program.g_strAllCOMNames[Program.g_intTestingIndex]));
                    Program.g_strAllCOMNames = tempPorts;
                    iniCOMlist();
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Creates the waiting form only once and reuses it, starts its device search, then hides
        /// (not closes) this form so its state survives until a device is found again.
        /// </summary>
        private void backToWaitingForm()
        {
            if (Program.g_frmWaiting == null) Program.g_frmWaiting = new FrmWaiting();
            Program.g_frmWaiting.Show();
            Program.g_frmWaiting.autoCheckDevice();
            this.Hide();
        }



        /// <summary>
        /// Called from probe threads. When off the UI thread it re-enters itself through a
        /// synchronous Invoke, so everything below runs on the UI thread. On failure it always ends
        /// by choosing the next port index and starting a new probe thread, so probing goes on
        /// until a probe succeeds.
        /// </summary>
        public void TestDeviceConnectCallback(bool success, bool isIntervalTest)
        {
            if (!this.InvokeRequired)
            {
                if (success)       //串口连接成功
                {

                    Program.readAllSettings();
                    notifyIcon1.Text = Resources.WinFormResource.Connected;
                    notifyIcon1.Icon = Properties.Resources.connected;
                    // The status text names the port at g_intTestingIndex, so the index must still
                    // point at the port that just succeeded.
                    showInfoInStatus(Resources.Message.ConnectSuccess + "." + Program.g_strAllCOMNames[Program.g_intTestingIndex] + "." + Resources.Message.ReadingData);

                }
                else
                {
                    if (isIntervalTest)
                    {
                        if (Program.g_bolAutoCheckDeviceConnection)
                        {
                            // Only an index inside the list names a real port; an index past the
                            // end is put back to 0 instead.
                            if (Program.g_intTestingIndex < Program.g_strAllCOMNames.Length)
                            {
                                notifyIcon1.Text = Resources.WinFormResource.Disconnected;
                                notifyIcon1.Icon = Properties.Resources.disconnected;
                                Program.g_ClsGPSLogCOM.CloseCOMPort();

                                try
                                {
                                    // If resetting the failing port throws, that port is dropped
                                    // from the list. Example with {COM1, COM2, COM3} and index 1:
                                    // the first copy takes 1 element (COM1), the second copies
                                    // 3-1-1=1 element from index 2 into slot 1, giving {COM1,
                                    // COM3}.
                                    SerialPortFixer.Execute(Program.g_strAllCOMNames[Program.g_intTestingIndex]);
                                }
                                catch (Exception ex)
                                {
                                    string[] strRemainingCOMNames = new string[Program.g_strAllCOMNames.Length - 1];
                                    Array.Copy(Program.g_strAllCOMNames, strRemainingCOMNames, Program.g_intTestingIndex);
                                    Array.Copy(Program.g_strAllCOMNames, Program.g_intTestingIndex + 1, strRemainingCOMNames, Program.g_intTestingIndex, Program.g_strAllCOMNames.Length - (Program.g_intTestingIndex) - 1);
                                    Program.g_strAllCOMNames = strRemainingCOMNames;


                                    Debug.WriteLine(ex.Message);
                                }
                                // Runs whether or not the port reset failed, so an interval-test
                                // failure always sends the user back to the waiting form.
                                backToWaitingForm();
                            }
                            else Program.g_intTestingIndex = 0;
                        }
                        else
                        {
                            notifyIcon1.Text = Resources.WinFormResource.Disconnected;
                            notifyIcon1.Icon = Properties.Resources.disconnected;
                        }
                    }

                    // Round-robin step through the list. With 3 ports the index goes 0→1→2→0.
                    // After the removal example above (2 ports left, index 1) it wraps to 0. With
                    // an empty list Length-1 is -1, so the index stays 0.
                    if (Program.g_intTestingIndex < Program.g_strAllCOMNames.Length - 1)
                    {
                        Program.g_intTestingIndex++;
                    }
                    else Program.g_intTestingIndex = 0;
                    Thread t = new Thread(new ThreadStart(Program.autoCheckDevice));
                    t.Start();


                }
            }
            else this.Invoke(new DeleTestDeviceConnectCallback(TestDeviceConnectCallback), new object[] { success, isIntervalTest });
        }

        /// <summary>
        /// Picks the skin from Program.g_intskin: values 0–3 load a skin file, 4 turns skinning
        /// off, and any other value changes nothing. The search, from and to toolbar labels are
        /// white for skins 0 and 3 and black for the rest.
        /// </summary>
        private void loadSkin()
        {
            if (Program.g_intskin == 0)
            {
                skinEngine1.Active = true;
                skinEngine1.SkinFile = "skin\\BlackBlue.ssk";
                lblSearch.ForeColor = Color.White;
                lblFrom.ForeColor = Color.White;
                lblTo.ForeColor = Color.White;
                _brush = new SolidBrush(Color.Blue);

            }
            else if (Program.g_intskin == 1)
            {
                skinEngine1.Active = true;
                skinEngine1.SkinFile = "skin\\DiamondGreen.ssk";
                lblSearch.ForeColor = Color.Black;
                lblFrom.ForeColor = Color.Black;
                lblTo.ForeColor = Color.Black;
                _brush = new SolidBrush(Color.Blue);

            }
            else if (Program.g_intskin == 2)
            {
                skinEngine1.Active = true;
                skinEngine1.SkinFile = "skin\\DiamondBlue.ssk";
                lblSearch.ForeColor = Color.Black;
                lblFrom.ForeColor = Color.Black;
                lblTo.ForeColor = Color.Black;
                _brush = new SolidBrush(Color.Blue);

            }

            else if (Program.g_intskin == 3)
            {
                skinEngine1.Active = true;
                skinEngine1.SkinFile = "skin\\SteelBlue.ssk";
                lblSearch.ForeColor = Color.White;
                lblFrom.ForeColor = Color.White;
                lblTo.ForeColor = Color.White;
                _brush = new SolidBrush(Color.Blue);

            }
            else if (Program.g_intskin == 4)
            {
                skinEngine1.Active = false;
                skinEngine1.SkinFile = "";
                lblSearch.ForeColor = Color.Black;
                lblFrom.ForeColor = Color.Black;
                lblTo.ForeColor = Color.Black;
                _brush = new SolidBrush(Color.Blue);

            }
        }

        /// <summary>
        /// Fills the search box with one ComboBoxItem per IMEI in the database. Value is always the
        /// IMEI, while Text is the stored tracker name when it still has characters after trailing
        /// NULs are trimmed. Otherwise Text is the IMEI. Example: a name of only NUL characters
        /// trims to length 0, so the IMEI is shown.
        /// </summary>
        private void inicmbIMEI()
        {
            cmbSearchIMEI.Items.Clear();
            List<string> l = Program.g_DataBase.getAllIMEI();
            Dictionary<string, string> dc = Program.g_DataBase.getAllTrackerNames();
            foreach (string t in l)
            {
                ComboBoxItem c = new ComboBoxItem();
                if (dc.ContainsKey(t))
                {
                    if (dc[t].TrimEnd('\0').Length > 0)
                    {
                        // The stored name is shown as it is; the trim above is only used to test
                        // for emptiness.
                        c.Text = dc[t];
                        c.Value = t;
                    }
                    else
                    {
                        c.Text = t;
                        c.Value = t;
                    }
                }
                else
                {
                    c.Text = t;
                    c.Value = t;
                }

                cmbSearchIMEI.Items.Add(c);

            }


        }


        private void FrmMainMVT800Jalneria_Load(object sender, EventArgs e)
        {

            // Formatting culture is fixed to en-US so numbers and dates use one format whatever
            // the Windows locale. UI culture follows the configured language, so the resource
            // strings read below come in that language. Both must be set before loadSkin, SetLang
            // and translate run.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Program.g_strLanguage);

            // Activated here and then set again by loadSkin, which turns it off for skin 4.
            skinEngine1.Active = true;
            loadSkin();
            skinEngine1.ResSysMenuClose = Resources.WinFormResource.WindowClose;
            skinEngine1.ResSysMenuMax = Resources.WinFormResource.WindowMax;
            skinEngine1.ResSysMenuMin = Resources.WinFormResource.WindowMin;
            skinEngine1.DisableTag = 123;






            notifyIcon1.Text = Resources.WinFormResource.Disconnected;





            //以下为语言转换相关操作
            WinClass.ChangLanguage.SetLang(Program.g_strLanguage, this, typeof(FrmMainMVT800Jalneria));
            WinClass.ChangLanguage.SetLang(Program.g_strLanguage, contextMenuStrip1, typeof(FrmMainMVT800Jalneria));
            translate();
            iniCOMlist();



            // Default search range: midnight one month ago up to midnight tomorrow, so the whole
            // of today is included.
            dtpAfter.Value = DateTime.Now.Date.AddMonths(-1);
            dtpBefore.Value = DateTime.Now.Date.AddDays(1);

            _afterDateTimePickerHost = new ToolStripControlHost(dtpAfter);
            _beforeDateTimePickerHost = new ToolStripControlHost(dtpBefore);

            // Positions count items in toolStrip1 at the moment of each insert, so the second
            // index already accounts for the host inserted at 5.
            toolStrip1.Items.Insert(5, _afterDateTimePickerHost);
            toolStrip1.Items.Insert(7, _beforeDateTimePickerHost);
            lblver.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            inicmbIMEI();
            loadBatteryLowValue();


            // The following option lists are filled in a fixed order, so each index has a fixed
            // meaning. Sleep mode index 0 is the default. For both trigger combos, index 0 is
            // negative and 1 is positive.
            cmbGPSSleepMode.SelectedIndex = 0;


            if (Program.g_bolAutoCheckDeviceConnection)
            {
                radManualSetDevice.Checked = false;
                cmbManaulCOM.Enabled = false;
            }
            else
            {
                radManualSetDevice.Checked = true;
                cmbManaulCOM.Enabled = true;
            }

            cmbInput2TriggerMode.Items.Add(Resources.WinFormResource.NegativeTrigger);
            cmbInput2TriggerMode.Items.Add(Resources.WinFormResource.PositiveTrigger);
            cmbInput3TriggerMode.Items.Add(Resources.WinFormResource.NegativeTrigger);
            cmbInput3TriggerMode.Items.Add(Resources.WinFormResource.PositiveTrigger);


            cmbInput2TriggerMode.SelectedIndex = 0;
            cmbInput3TriggerMode.SelectedIndex = 0;

            // Starts the port search: a probe thread when not connected, or a settings refresh
            // otherwise.
            autoCheckDevice();

            if (Program.g_bolAutoUpgradeSoftware)
            {

                // OnlineUpgrade runs on a thread-pool thread through the delegate's BeginInvoke
                // with argument false; the result is never collected, so loading does not wait for
                // it.
                AsyncEventHandler asynchandler = new AsyncEventHandler(OnlineUpgrade);
                asynchandler.BeginInvoke(false, null, null);

            }

            if (Program.g_bolAutoCheckDeviceConnection)
            {
                radManualSetDevice.Checked = false;
                cmbManaulCOM.Enabled = false;
            }
            else
            {
                radManualSetDevice.Checked = true;
                cmbManaulCOM.Enabled = true;
            }

            radAutoUpdate.Checked = Program.g_bolAutoUpgradeSoftware;
            radNoNeedAutoUpdate.Checked = !Program.g_bolAutoUpgradeSoftware;


            // Speedometer source order: index 0 is GPS, 1 is the speed sensor. No selection is
            // made here.
            cmbSpeedometer.Items.Add(Resources.WinFormResource.UseGPS);
            cmbSpeedometer.Items.Add(Resources.WinFormResource.SpeedSensor);
            // Without the logo setting, the logo picture is hidden and the protocol button's text
            // gets a suffix.
            if (Program.g_bolShowLogo == false)
            {
                pictureBox1.Hide();
                btnSwitchProtocol.Text += "Zalrotro";
            }
        }



        /// <summary>
        /// Sets localized headers for the three grids: the main log grid, the max-speed grid and
        /// the max-altitude grid. Each gets the same column names from WinFormResource.
        /// </summary>
        private void translate()
        {
            colAltitude.HeaderText = Resources.WinFormResource.Altitude;
            colDirection.HeaderText = Resources.WinFormResource.Direction;
            colGPSTime.HeaderText = Resources.WinFormResource.GPSTime;
            colLatitude.HeaderText = Resources.WinFormResource.Latitude;
            colSpeed.HeaderText = Resources.WinFormResource.Speed;
            colLongitude.HeaderText = Resources.WinFormResource.Longitude;

            colMaxHighAltitude.HeaderText = Resources.WinFormResource.Altitude;
            colMaxHighDiretcion.HeaderText = Resources.WinFormResource.Direction;
            colMaxHighGPSTime.HeaderText = Resources.WinFormResource.GPSTime;
            colMaxHighLatitude.HeaderText = Resources.WinFormResource.Latitude;
            colMaxHighLongitude.HeaderText = Resources.WinFormResource.Longitude;
            colMaxHighSpeed.HeaderText = Resources.WinFormResource.Speed;

            colMaxSpeedAltitude.HeaderText = Resources.WinFormResource.Altitude;
            colMaxSpeedDirection.HeaderText = Resources.WinFormResource.Direction;
            colMaxSpeedGPSTime.HeaderText = Resources.WinFormResource.GPSTime;
            colMaxSpeedLatitude.HeaderText = Resources.WinFormResource.Latitude;
            colMaxSpeedLongitude.HeaderText = Resources.WinFormResource.Longitude;
            colMaxSpeedSpeed.HeaderText = Resources.WinFormResource.Speed;
            colOdometers1.HeaderText = Resources.WinFormResource.Odometers;
            colMaxHighOdometers.HeaderText = Resources.WinFormResource.Odometers;
            colMaxSpeedOdometers.HeaderText = Resources.WinFormResource.Odometers;
            colEventCode.HeaderText = Resources.WinFormResource.Event;
            colMaxSpeedEventCode.HeaderText = Resources.WinFormResource.Event;
            colMaxHighEvent.HeaderText = Resources.WinFormResource.Event;
        }

        /// <summary>
        /// Adds items without clearing, so each call appends another full set. Index 0 is the
        /// resource "Nul" entry and indices 1–5 are 3.3V to 3.7V in 0.1V steps. Index 0 is
        /// selected.
        /// </summary>
        public void loadBatteryLowValue()
        {
            cmbBatteryLow.Items.Add(Resources.WinFormResource.Nul);
            cmbBatteryLow.Items.Add("3.3V");
            cmbBatteryLow.Items.Add("3.4V");
            cmbBatteryLow.Items.Add("3.5V");
            cmbBatteryLow.Items.Add("3.6V");
            cmbBatteryLow.Items.Add("3.7V");
            cmbBatteryLow.SelectedIndex = 0;

        }





        /// <summary>
        /// Always refreshes Program.g_strAllCOMNames first, because the probe thread and the
        /// callback index into that array. When already connected it resets the COM event and reads
        /// all settings again instead of probing.
        /// </summary>
        public void autoCheckDevice()
        {

            Program.g_strAllCOMNames = Program.getPortsNameByOrder();
            if (!_connected)
            {
                Thread t = new Thread(new ThreadStart(Program.autoCheckDevice));
                t.Start();
            }
            else
            {
                Program.ResetCOMEvent();
                Program.readAllSettings();
            }


        }

        /// <summary>
        /// Safe to call from WndProc or from other threads: off the UI thread it re-enters through
        /// Invoke. It lists the ports freshly enumerated by Program.getPortsNameByOrder, not the
        /// stored list.
        /// </summary>
        private void iniCOMlist()
        {
            if (!this.InvokeRequired)
            {
                cmbManaulCOM.Items.Clear();
                string[] s = Program.getPortsNameByOrder();
                for (int i = 0; i < s.Length; i++)
                {
                    cmbManaulCOM.Items.Add(s[i]);
                }

                // Selects the entry matching the configured port name. If none matches, the combo
                // keeps no selection, because the items were cleared above.
                for (int i = 0; i < cmbManaulCOM.Items.Count; i++)
                {
                    if (cmbManaulCOM.Items[i].ToString() == Program.g_strCOMName)
                    {
                        cmbManaulCOM.SelectedIndex = i;
                    }
                }
            }
            else this.Invoke(new DeleNothing(iniCOMlist), new object[] { });
        }


    }
}
