/*
 * Shows a small waiting window while a background scan searches the serial ports for a tracker,
 * and opens the management window for the model the unit reports. On load it applies language and
 * skin, saves the current port list into Program.g_strAllCOMNames and starts
 * Program.autoCheckDevice on a new thread. Scan results come back through
 * TestDeviceConnectCallback and DeviceInfoResponsed, which hop onto the UI thread. A failed test
 * moves Program.g_intTestingIndex round-robin and starts another scan, while a success asks the
 * unit for its device info. WndProc restarts the scan when Windows reports a device arriving or a
 * connected port disappearing. The user can also pick a model in cmbType and press Go, which leads
 * to the same showFormByDeviceType.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;

using System.Windows.Forms;
using GPSLog.SerialPort;
using System.Threading;
using System.Media;

namespace GPSLog
{
    public partial class FrmWaiting : Form
    {

        #region variable
        /// <summary>
        /// Windows device-change message, with the arrival and remove-complete event codes that
        /// arrive in its WParam; WndProc compares against these.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        private const int SB_HORZ = 0;

        /// <summary>
        /// Number of dots (0 to 3) added to the waiting text; timer1_Tick cycles it and paintTitle
        /// reads it.
        /// </summary>
        int m_ptcount = 0;
        #endregion
        public FrmWaiting()
        {
            InitializeComponent();
        }
        #region skin
        /// <summary>
        /// Maps Program.g_intskin to a skin file path relative to the working directory: 0 to 3
        /// turn on a skin, 4 turns the engine off with an empty file, and any other value leaves
        /// the engine as FrmWaiting_Load left it, active with no file change.
        /// </summary>
        private void loadSkin()
        {
            if (Program.g_intskin == 0)
            {
                this.skinEngine1.Active = true;
                this.skinEngine1.SkinFile = "skin\\BlackBlue.ssk";
            }
            else if (Program.g_intskin == 1)
            {
                this.skinEngine1.Active = true;
                this.skinEngine1.SkinFile = "skin\\DiamondGreen.ssk";
            }
            else if (Program.g_intskin == 2)
            {
                this.skinEngine1.Active = true;
                this.skinEngine1.SkinFile = "skin\\DiamondBlue.ssk";
            }
            else if (Program.g_intskin == 3)
            {
                this.skinEngine1.Active = true;
                this.skinEngine1.SkinFile = "skin\\SteelBlue.ssk";
            }
            else if (Program.g_intskin == 4)
            {
                this.skinEngine1.Active = false;
                this.skinEngine1.SkinFile = "";
            }
        }
        #endregion
        #region eventHandler
        private void FrmWaiting_Load(object sender, EventArgs e)
        {
            //获取皮肤文件名，设置皮肤
            this.skinEngine1.Active = true;
            WinClass.ChangLanguage.SetLang(Program.g_strLanguage, this, typeof(FrmWaiting));
            loadSkin();
            //skin end

            notifyIcon1.Text = Resources.WinFormResource.Disconnected;
            notifyIcon1.Icon = Properties.Resources.disconnected;

            // WndProc finds added or removed ports by comparing later lists against this saved
            // list, so it must be filled before any device-change message is handled.
            Program.g_strAllCOMNames = Program.getPortsNameByOrder();
            autoCheckDevice();

            // The designer's placeholder strings are removed; each item pairs a visible name with
            // a numeric model code, and 255 means automatic detection.
            cmbType.Items.Clear();
            cmbType.Items.Add(new ComboBoxItem(Resources.WinFormResource.AutoChoose, 255));
            if (Program.g_bolShowTC68)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strTC68Name, 3));
            if (Program.g_bolShowMT90)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strMT90Name, 0));
            if (Program.g_bolShowT1)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strT1Name, 1));
            if (Program.g_bolShowMVT600)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strMVT600Name, 4));
            if (Program.g_bolShowMVT800A)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strMVT800AName, 5));
            if (Program.g_bolShowMVT800B)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strMVT800BName, 6));
            if (Program.g_bolshowYueNan)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strT1Name + "-P", 2));
            if (Program.g_bolShowTC68S)
                cmbType.Items.Add(new ComboBoxItem(Program.g_strTC68SName, 7));
            // Moving from no selection to index 0 fires cmbType_SelectedIndexChanged, which hides
            // btnGo for the auto entry.
            cmbType.SelectedIndex = 0;
            if (!Program.g_bolShowLogo)
                pictureBox1.Hide();
        }

        /// <summary>
        /// On arrival it takes the new port list, resets the test index to 0 and starts a fresh
        /// scan. On removal it finds a port that has left the saved list, and if the connected port
        /// is that one, it closes it and rescans. In both cases the saved list is replaced.
        /// base.WndProc is still called so every message keeps its default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)//设备改变  
            {
                switch (m.WParam.ToInt32())
                {
                    case DBT_DEVICEARRIVAL:
                        string[] newdevices = Program.getPortsNameByOrder();
                        string newdevice = "";
                        for (int i = 0; i < newdevices.Length; i++)
                        {
                            bool isExisted = false;
                            for (int k = 0; k < Program.g_strAllCOMNames.Length; k++)
                            {
                                if (Program.g_strAllCOMNames[k] == newdevices[i])
                                    isExisted = true;
                            }
                            if (!isExisted)
                                newdevice = newdevices[i];
                        }
                        Program.g_strAllCOMNames = newdevices;
                        // Index 0 makes the new scan start from the first port of the updated
                        // list.
                        Program.g_intTestingIndex = 0;
                        // A new untracked thread runs each scan so the message loop is not
                        // blocked; this form's callbacks marshal results back with Invoke.
                        Thread MyThread = new Thread(new ThreadStart(Program.autoCheckDevice));//实例化线程
                        MyThread.Start();
                        break;
                    case DBT_DEVICEREMOVECOMPLETE:
                        string[] remaindevices = Program.getPortsNameByOrder();
                        string removeddevice = "";
                        // removeddevice ends as the last old name that is missing from the new
                        // list, or "" when none is missing; for example, old {COM1, COM3} and new
                        // {COM1} give "COM3".
                        for (int i = 0; i < Program.g_strAllCOMNames.Length; i++)
                        {
                            bool isRemoved = true;
                            for (int k = 0; k < remaindevices.Length; k++)
                            {
                                if (remaindevices[k] == Program.g_strAllCOMNames[i])
                                {
                                    isRemoved = false;
                                    break;
                                }
                            }
                            if (isRemoved)
                                removeddevice = Program.g_strAllCOMNames[i];
                        }

                        #region 检测已连接设备是否被移除
                        // Only a removal of the port that is currently connected ends the session;
                        // other removals just update the saved list.
                        if (Program.g_ClsGPSLogCOM != null)
                        {
                            if (Program.g_ClsGPSLogCOM.DeviceConnected)
                            {
                                if (Program.g_ClsGPSLogCOM.COMClass.PortName == removeddevice)
                                {
                                    Program.g_ClsGPSLogCOM.CloseCOMPort();//如果已有设备连接，应断开连接
                                    notifyIcon1.Text = Resources.WinFormResource.Disconnected;
                                    notifyIcon1.Icon = Properties.Resources.disconnected;
                                    // The scan starts again from the first port, because the
                                    // connected port is gone.
                                    Program.g_intTestingIndex = 0;
                                    MyThread = new Thread(new ThreadStart(Program.autoCheckDevice));//实例化线程
                                    MyThread.Start();
                                }
                            }
                        }
                        #endregion
                        // The saved list is replaced only after the comparison, which needs the
                        // old names; the probe index follows its port into the new list.
                        if (Program.g_intTestingIndex < Program.g_strAllCOMNames.Length)
                            Program.g_intTestingIndex = Math.Max(0, Array.IndexOf(remaindevices, Program.g_strAllCOMNames[Program.g_intTestingIndex]));
                        Program.g_strAllCOMNames = remaindevices;
                        break;

                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region public method
        /// <summary>
        /// Starts one background scan on a new thread each time it is called; calls are not merged
        /// or tracked.
        /// </summary>
        public void autoCheckDevice()
        {
            Thread MyThread = new Thread(new ThreadStart(Program.autoCheckDevice));//实例化线程
            MyThread.Start();
        }
        /// <summary>
        /// Paint handler for panTopLeft: draws the title and the waiting text with m_ptcount dots,
        /// so a count of 2 adds "..". It moves the origin to (60, 50), or to (10, 50) when the logo
        /// is hidden.
        /// </summary>
        private void paintTitle(object sender, PaintEventArgs e)
        {
            Brush textBrush = Brushes.White;

            Font font = new Font("Tahoma", 16, FontStyle.Bold);
            Font fontinfo = new Font("Tahoma", 8, FontStyle.Regular);
            Graphics g = panTopLeft.CreateGraphics();

            string strTitle = Program.g_strTitleName;
            string strInfo = Resources.WinFormResource.WaitingConnecting + new string('.', m_ptcount);

            // x = 60 clears pictureBox1, which sits at x 12 and is 40 px wide, so it ends at 52.
            int titleX = 60;
            int titleY = 50;
            if (!Program.g_bolShowLogo)
            {
                titleX = 10;
            }
            g.TranslateTransform(titleX, titleY);

            // Calculate actual offset of first text line
            int fontAscent = font.FontFamily.GetCellAscent(font.Style);
            int fontLineSpacing = font.FontFamily.GetLineSpacing(font.Style);
            int fontHeight = Convert.ToInt16(font.GetHeight(g));

            // offset is the pixel height scaled by ascent over line spacing, using integer math;
            // for example, height 26, ascent 2000 and spacing 2500 give 26 * 2000 / 2500 = 20.
            int offset = fontHeight * fontAscent / fontLineSpacing;

            // Draw the text
            g.DrawString(strTitle, font, textBrush, 0, -offset - 5);
            // The info line uses the small font and is indented 40 px, 25 px below the title line
            // (-offset + 20 against -offset - 5).
            g.DrawString(strInfo, fontinfo, textBrush, 40, -offset + 20);
            font.Dispose();
            fontinfo.Dispose();
            g.Dispose();
        }

        private void showInfoInStatus(string str)
        {
        }

        /// <summary>
        /// For each family it creates the matching main form in a Program field on first use, then
        /// hides this window and shows that form if it is not visible. When the form already
        /// existed, it calls the form's autoCheckDevice to restart its scan. The T1 form serves T1,
        /// T1RFID and all three MVT600 variants. A type that matches no branch does nothing, and
        /// this window stays up.
        /// </summary>
        public void showFormByDeviceType(EnumDeviceTypeForMM ftype)
        {
            bool isLoaded = false;
            if (ftype == EnumDeviceTypeForMM.MT90CH || ftype == EnumDeviceTypeForMM.MT90EN)
            {
                #region show MT90
                if (Program.g_frmMainMT90 == null)
                {
                    Program.g_frmMainMT90 = new FrmMainMT90();
                }
                else
                    isLoaded = true;
                // Only the MT90 form is marked connected before it is shown.
                Program.g_frmMainMT90.Connected = true;
                this.Hide();

                if (!Program.g_frmMainMT90.Visible)
                {
                    Program.g_frmMainMT90.Show();
                    if (isLoaded)
                        Program.g_frmMainMT90.autoCheckDevice();

                }
                #endregion
            }
            else if (ftype == EnumDeviceTypeForMM.T1 || EnumDeviceTypeForMM.T1RFID == ftype
                || ftype == EnumDeviceTypeForMM.MVT600 || ftype == EnumDeviceTypeForMM.MVT600A1 || ftype == EnumDeviceTypeForMM.MVT600A2)
            {
                #region show T1
                if (Program.g_frmMainT1 == null)
                {
                    Program.g_frmMainT1 = new FrmMainT1();
                }
                else
                    isLoaded = true;
                this.Hide();

                if (!Program.g_frmMainT1.Visible)
                {
                    Program.g_frmMainT1.Show();
                    if (isLoaded)
                        Program.g_frmMainT1.autoCheckDevice();
                }
                #endregion
            }
            else if (ftype == EnumDeviceTypeForMM.MVT800Zalrotro)
            {
                #region show mvt800Zalrotro
                if (Program.g_frmMainMVT800Zalrotro == null)
                {
                    Program.g_frmMainMVT800Zalrotro = new FrmMainMVT800Zalrotro();
                }
                else
                    isLoaded = true;

                this.Hide();

                if (!Program.g_frmMainMVT800Zalrotro.Visible)
                {
                    Program.g_frmMainMVT800Zalrotro.Show();
                    if (isLoaded)
                        Program.g_frmMainMVT800Zalrotro.autoCheckDevice();
                }
                #endregion
            }
            else if (ftype == EnumDeviceTypeForMM.T1YUENAN)
            {
                #region show Yuenan
                if (Program.g_frmMainT1YueNan == null)
                    Program.g_frmMainT1YueNan = new FrmMainT1YueNan();
                else
                    isLoaded = true;
                this.Hide();

                if (!Program.g_frmMainT1YueNan.Visible)
                {
                    Program.g_frmMainT1YueNan.Show();
                    if (isLoaded)
                        Program.g_frmMainT1YueNan.autoCheckDevice();
                }
                #endregion
            }
            else if (ftype == EnumDeviceTypeForMM.TC68CH || ftype == EnumDeviceTypeForMM.TC68EN)
            {
                #region show TC68
                if (Program.g_frmMainOBD == null)
                {
                    Program.g_frmMainOBD = new FrmMainOBD();
                }
                else
                    isLoaded = true;
                this.Hide();

                if (!Program.g_frmMainOBD.Visible)
                {
                    Program.g_frmMainOBD.Show();
                    if (isLoaded)
                        Program.g_frmMainOBD.autoCheckDevice();
                }
                #endregion
            }
            else if (ftype == EnumDeviceTypeForMM.MVT800Jalneria)
            {
                #region show mvt800Jalneria
                if (Program.g_frmMainMVT800Jalneria == null)
                {
                    Program.g_frmMainMVT800Jalneria = new FrmMainMVT800Jalneria();
                }
                else
                    isLoaded = true;

                this.Hide();

                if (!Program.g_frmMainMVT800Jalneria.Visible)
                {
                    Program.g_frmMainMVT800Jalneria.Show();
                    if (isLoaded)
                        Program.g_frmMainMVT800Jalneria.autoCheckDevice();
                }
                #endregion
            }
            else if (ftype == EnumDeviceTypeForMM.TC68SCN || ftype == EnumDeviceTypeForMM.TC68SEN)
            {
                #region show TC68S
                if (Program.g_frmMainTC68S == null)
                {
                    Program.g_frmMainTC68S = new FrmMainTC68S();
                }
                else
                    isLoaded = true;
                this.Hide();

                if (!Program.g_frmMainTC68S.Visible)
                {
                    Program.g_frmMainTC68S.Show();
                    if (isLoaded)
                        Program.g_frmMainTC68S.autoCheckDevice();
                }
                #endregion
            }
        }
        /// <summary>
        /// Can be called from a non-UI thread; in that case it re-enters itself through Invoke,
        /// which blocks the caller until the UI thread has run it. The two bytes from
        /// Program.reverseBytes at offset 0 are read as a ushort in machine byte order and cast to
        /// the enum with no range check. A code with no branch in showFormByDeviceType therefore
        /// opens nothing.
        /// </summary>
        public void DeviceInfoResponsed(byte[] data)
        {
            if (this.InvokeRequired)
            {
                Invoke(new DeleDeviceInfoResponsed(DeviceInfoResponsed), new object[] { data });
            }
            else
            {
                Program.g_devicetype = (EnumDeviceTypeForMM)BitConverter.ToUInt16(Program.reverseBytes(data, 0, 2), 0);
                showFormByDeviceType(Program.g_devicetype);
            }
        }
        /// <summary>
        /// Combo entry whose ToString returns the text, which is what the ComboBox shows; Value
        /// holds the boxed model code.
        /// </summary>
        public class ComboBoxItem
        {
            private string _text = null;
            private object _value = null;

            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }

            public object Value
            {
                get { return _value; }
                set { _value = value; }
            }

            public override string ToString()
            {
                return _text;
            }

            public ComboBoxItem(string text, object value)
            {
                _text = text;
                _value = value;
            }

            public ComboBoxItem()
            {
                _text = null;
                _value = null;
            }
        }
        private delegate void DeleTestDeviceConnectCallback(bool success, bool isIntervalTest);
        /// <summary>
        /// Runs after one port test, on the UI thread. Success queues the read-device-info command
        /// and sends the buffer. On an interval-test failure with auto-check on, it closes the port
        /// and runs SerialPortFixer on the current name, and drops that name from the list if the
        /// fixer throws. Every failure then advances the index and starts another scan.
        /// </summary>
        public void TestDeviceConnectCallback(bool success, bool isIntervalTest)
        {
            if (this.InvokeRequired)
            {
                Invoke(new DeleTestDeviceConnectCallback(TestDeviceConnectCallback), new object[] { success, isIntervalTest });

            }
            else
            {
                if (success)
                {

                    Program.g_ClsGPSLogCOM.sendReadDeviceInfo();//发送读取设备信息命令
                    Program.g_ClsGPSLogCOM.sendCommandInBuffer();//发送
                    showInfoInStatus(Resources.Message.ConnectSuccess + "." + Program.g_strAllCOMNames[Program.g_intTestingIndex] + "." + Resources.Message.ReadingData);
                }
                else
                {
                    if (isIntervalTest)
                    {
                        if (Program.g_bolAutoCheckDeviceConnection)
                        {
                            if (Program.g_intTestingIndex < Program.g_strAllCOMNames.Length)  //最好用这个判断
                            {
                                // The port is closed before SerialPortFixer works on the same port
                                // name.
                                Program.g_ClsGPSLogCOM.CloseCOMPort();//首先一定要把原装

                                try
                                {
                                    SerialPortFixer.Execute(Program.g_strAllCOMNames[Program.g_intTestingIndex]);
                                }
                                catch (Exception ex)
                                {
                                    //解决问题：当插入两个USB设备都是乱码，不改变端口状态也不再刷新串口状态
                                    //从数组中除掉这个端口号 
                                    String[] strRemainingCOMNames;
                                    // Builds a list one shorter without the current entry; for
                                    // example, {COM1, COM2, COM3} with index 1 copies COM1, then
                                    // COM3, giving {COM1, COM3}.
                                    strRemainingCOMNames = new String[Program.g_strAllCOMNames.Length - 1];
                                    Array.Copy(Program.g_strAllCOMNames, strRemainingCOMNames, Program.g_intTestingIndex);//取第一位端口号到异常端口为止

                                    Array.Copy(Program.g_strAllCOMNames, Program.g_intTestingIndex + 1, strRemainingCOMNames, Program.g_intTestingIndex, Program.g_strAllCOMNames.Length - Program.g_intTestingIndex - 1);//取异常端口后一位到最后一位


                                    Program.g_strAllCOMNames = strRemainingCOMNames;
                                    Debug.WriteLine(ex.Message);
                                }
                            }
                            else
                                Program.g_intTestingIndex = 0;
                        }
                    }
                    // Round-robin step: with three ports, index 0 becomes 1, and index 2 wraps to
                    // 0.
                    if (Program.g_intTestingIndex < Program.g_strAllCOMNames.Length - 1)
                    {
                        Program.g_intTestingIndex++;
                    }
                    else
                        Program.g_intTestingIndex = 0;
                    Thread MyThread = new Thread(new ThreadStart(Program.autoCheckDevice));//实例化线程
                    MyThread.Start();
                }
            }
        }
        #endregion
        #region form eventHandler
        /// <summary>
        /// Asks for confirmation. Yes runs Program.BeforeExitProgram and then kills the process
        /// outright, so no further close handling runs. No cancels the close and the window stays.
        /// </summary>
        private void FrmWaiting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.MessageBoxShow(Resources.Message.SureToQuit, Program.g_strTitleName,
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                Program.BeforeExitProgram();

                Process.GetCurrentProcess().Kill();//终止此进程
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// timer1 fires every 1000 ms, so the dot count runs 0, 1, 2, 3, 0; Refresh repaints
        /// panTopLeft right away through paintTitle.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_ptcount < 3)
                m_ptcount++;
            else
                m_ptcount = 0;
            panTopLeft.Refresh();
        }


        /// <summary>
        /// The tray icon follows the window's visibility, and the saved port list is refreshed each
        /// time the window is shown, so the next device-change comparison starts from the current
        /// ports.
        /// </summary>
        private void FrmWaiting_VisibleChanged(object sender, EventArgs e)
        {
            this.notifyIcon1.Visible = this.Visible;
            if (this.Visible)
                Program.g_strAllCOMNames = Program.getPortsNameByOrder();
        }

        /// <summary>
        /// Maps the selected code to one type per family: 0 MT90EN, 1 or 4 T1, 2 T1YUENAN, 3
        /// TC68EN, 5 Jalneria or Zalrotro depending on the flag, and 7 TC68SEN when TC68S is shown.
        /// Any other code opens nothing.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            int modelCode = Convert.ToInt32(((ComboBoxItem)cmbType.SelectedItem).Value);
            if (modelCode == 0)
            {
                showFormByDeviceType(EnumDeviceTypeForMM.MT90EN);
            }
            else if (modelCode == 1 || modelCode == 4)
            {
                showFormByDeviceType(EnumDeviceTypeForMM.T1);
            }
            else if (modelCode == 2)
            {
                showFormByDeviceType(EnumDeviceTypeForMM.T1YUENAN);
            }
            else if (modelCode == 3)
            {
                showFormByDeviceType(EnumDeviceTypeForMM.TC68EN);
            }
            else if (modelCode == 5)
            {
                if (Program.g_bolMVT800ShowJalneria)
                    showFormByDeviceType(EnumDeviceTypeForMM.MVT800Jalneria);
                else
                    showFormByDeviceType(EnumDeviceTypeForMM.MVT800Zalrotro);
            }
            else if (modelCode == 7)
            {
                if (Program.g_bolShowTC68S)
                    showFormByDeviceType(EnumDeviceTypeForMM.TC68SEN);
            }
        }
        #endregion

        /// <summary>
        /// Go is shown only for a hand-picked model; the auto entry (255) relies on the background
        /// scan.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int modelCode = Convert.ToInt32(((ComboBoxItem)cmbType.SelectedItem).Value);
            if (modelCode == 255)
            {
                btnGo.Visible = false;
            }
            else
            {
                btnGo.Visible = true;
            }
        }
    }
}
