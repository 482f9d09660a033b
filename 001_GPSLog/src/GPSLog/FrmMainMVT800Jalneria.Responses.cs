/*
 * Shows a connected tracker's status and settings on a Windows form, and queues the user's changes
 * as commands. The form's public response methods (device info, read, write, delete, command
 * progress, log read done or paused) first check InvokeRequired and re-invoke themselves on the
 * form's thread, so they can be called from other threads. Each then decodes fixed-offset byte
 * buffers into controls. User actions go through checkAndSendCommand, which only queues a command
 * on Program.g_ClsGPSLogCOM if that object exists, the device is connected and ReadingPaused is
 * true. Some handlers then flush the queue with sendCommandInBuffer. The _readingdata flag is
 * raised while a read response is decoded, and the button handlers ignore clicks while it is set.
 * _uintReadedGPSLogIndex gives the start index for log reads and is reset to 0 when a different
 * IMEI reports in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GPSLog.Resources;
using GPSLog.SerialPort;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;
using System.Security;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Xml.XPath;
using Message = GPSLog.Resources.Message;

using ComboBoxItem = GPSLog.FrmWaiting.ComboBoxItem;
namespace GPSLog
{
    /// <summary>
    /// mvt800主界面
    /// </summary>
    public partial class FrmMainMVT800Jalneria : Form
    {
        /// <summary>
        /// 在顶部左边画上文字
        /// </summary>
        private void panTopLeft_Paint(object sender, PaintEventArgs e)
        {

            Brush brush = Brushes.White;
            // A new 16pt bold Tahoma font is built on every paint and used to draw the title.
            Font f = new Font("Tahoma", 16, FontStyle.Bold);


            Graphics g = panTopLeft.CreateGraphics();

            // The text drawn is the program-wide title held in Program.g_strTitleName.
            string strTitle = Program.g_strTitleName;

            // With the logo shown the text origin is (50, 45). When Program.g_bolShowLogo is
            // false, x moves left to 10 and y stays 45.
            int titleX = 50;

            int titleY = 45;

            if (!Program.g_bolShowLogo)
            {
                titleX = 10;
            }


            //画背景设定转移坐标：
            g.TranslateTransform(titleX, titleY);



            // Ascent and line spacing come in font design units, so only their ratio is used
            // below.
            int fascent = f.FontFamily.GetCellAscent(f.Style);
            int flineSpace = f.FontFamily.GetLineSpacing(f.Style);

            // Line height in pixels for this Graphics, truncated to a whole number.
            int fheight = Convert.ToInt16(f.GetHeight(g)); // the height of the Font
            // Converts the ascent to pixels by scaling the line height by ascent / line spacing.
            // For example, height 30, ascent 1800 and spacing 2400 give 30 * 1800 / 2400 = 22.
            // Multiplying before dividing keeps the integer result from collapsing to 0.
            int fascentPixel = fheight * fascent / flineSpace;

            // The top of the text sits at -ascent - 5, so its baseline falls about 5 pixels above
            // the translated origin (about y 40 on the panel).
            g.DrawString(strTitle, f, brush, 0, -fascentPixel - 5);
            f.Dispose();
            g.Dispose();

        }

        /// <summary>
        /// Every message restarts timClearStatusInfo, so the timer always counts from the latest
        /// message and not the first one.
        /// </summary>
        public void showInfoInStatus(string info)
        {
            if (!this.InvokeRequired)
            {
                timClearStatusInfo.Stop();
                timClearStatusInfo.Start();
                lblInfo.Text = info;
            }
            else
            {
                // Invoke is synchronous: the calling thread waits until the label has been updated
                // on the form's thread.
                this.Invoke(new DeleShowInfoInStatus(showInfoInStatus), new object[] { info });
            }
        }




        /// <summary>
        /// Expected layout: device type in bytes 0–1, battery percent in byte 2, 32-bit counter
        /// pairs at 3, 7, 11, 15, 19 and 23, and comma-separated ASCII text from byte 27. The
        /// 16-bit and 32-bit fields go through Program.reverseBytes before BitConverter reads them.
        /// Input shorter than 27 bytes makes these conversions throw.
        /// </summary>
        public void DeviceInfoResponsed(byte[] data)
        {
            if (!this.InvokeRequired)
            {
                Program.g_devicetype = (EnumDeviceTypeForMM)BitConverter.ToUInt16(Program.reverseBytes(data, 0, 2), 0);

                // For the Zalrotro model this form hides itself and hands over to that model's
                // main form. The form is created once and reused afterwards. autoCheckDevice runs
                // only when an existing instance was hidden and is shown again. That form, which
                // derives from this one, keeps the device itself.
                if (Program.g_devicetype == EnumDeviceTypeForMM.MVT800Zalrotro && !(this is FrmMainMVT800Zalrotro))
                {
                    bool isLoaded = false;
                    if (Program.g_frmMainMVT800Zalrotro == null)
                        Program.g_frmMainMVT800Zalrotro = new FrmMainMVT800Zalrotro();
                    else
                        isLoaded = true;
                    this.Hide();
                    if (!Program.g_frmMainMVT800Zalrotro.Visible)
                    {
                        Program.g_frmMainMVT800Zalrotro.Show();
                        if (isLoaded)
                            Program.g_frmMainMVT800Zalrotro.autoCheckDevice();
                    }

                }
                else
                {
                    //other is jalneria's device
                    Program.g_ClsGPSLogCOM.DeviceType = EnumProtocolType.Jalneria;

                    byte power = data[2];

                    proPower.Maximum = 100;
                    // The percentage is clamped to 100 because setting ProgressBar.Value above
                    // Maximum throws ArgumentOutOfRangeException. For example, 130 shows as 100 on
                    // the bar while the label still reads "130%".
                    proPower.Value = power > proPower.Maximum ? proPower.Maximum : power;
                    lblPowerLeft.Text = power.ToString() + "%";
                    // Each counter pair is "current / total" and drives a label and a progress
                    // bar. Maximum is always assigned before Value so that a larger new value fits
                    // the new range.
                    UInt32 historymessage_id = BitConverter.ToUInt32(Program.reverseBytes(data, 3, 4), 0);
                    UInt32 historymessage_num = BitConverter.ToUInt32(Program.reverseBytes(data, 7, 4), 0);

                    UInt32 ramlogmessage_id = BitConverter.ToUInt32(Program.reverseBytes(data, 11, 4), 0);
                    UInt32 ramlogmessage_num = BitConverter.ToUInt32(Program.reverseBytes(data, 15, 4), 0);

                    lblBuffer.Text = ramlogmessage_id.ToString() + "/" + ramlogmessage_num.ToString();
                    proBuffer.Maximum = (int)ramlogmessage_num;
                    proBuffer.Value = (int)ramlogmessage_id;
                    lblSMSLeft.Text = historymessage_id.ToString() + "/" + historymessage_num.ToString();
                    proSMS.Maximum = (int)historymessage_num;
                    proSMS.Value = (int)historymessage_id;

                    UInt32 log_id = BitConverter.ToUInt32(Program.reverseBytes(data, 19, 4), 0);
                    // The flash log position is kept in _logbuffer; readCompleted resets it to 0.
                    _logbuffer = log_id;
                    UInt32 log_num = BitConverter.ToUInt32(Program.reverseBytes(data, 23, 4), 0);
                    lblFlash.Text = log_id.ToString() + "/" + log_num.ToString();
                    proFlash.Maximum = (int)log_num;
                    proFlash.Value = (int)log_id;

                    // The text after byte 27 is split on commas into firmware version, IMEI,
                    // serial and name. Nothing is applied unless at least four parts arrive, so
                    // "A,B,C" leaves all four fields as they were.
                    string strInfo = Encoding.ASCII.GetString(data, 27, data.Length - 27);
                    string[] arrInfo = strInfo.Split(new char[] { ',' });
                    string imei, sn, name, fwVersion;
                    if (arrInfo.Length >= 4)
                    {
                        fwVersion = arrInfo[0];
                        lblFirmwareVer.Text = fwVersion;
                        // Trailing NUL padding is removed from the IMEI before comparing it with
                        // the text box. When a different device reports, the log read index goes
                        // back to 0, so the next butReadData start reads from the beginning.
                        imei = arrInfo[1].TrimEnd(new char[] { '\0' });
                        if (imei != txtIMEI.Text)
                        {
                            _uintReadedGPSLogIndex = 0;
                        }
                        txtIMEI.Text = imei;
                        sn = arrInfo[2];
                        name = arrInfo[3];
                        // The serial and IMEI are copied to the communication object for later
                        // commands and log reads.
                        Program.g_ClsGPSLogCOM.SN = sn;
                        Program.g_ClsGPSLogCOM.IMEI = imei;

                        bool boladdtocmb = false;
                        for (int i = 0; i < this.cmbSearchIMEI.Items.Count; i++)
                        {
                            if (((ComboBoxItem)this.cmbSearchIMEI.Items[i]).Value.ToString() == imei)
                                boladdtocmb = true;
                        }

                        inicmbIMEI();




                    }

                    // Sets this flag and then persists the module settings through
                    // Program.SaveModuleValueToXML.
                    Program.g_bolMVT800ShowJalneria = true;
                    Program.SaveModuleValueToXML();

                }

                
            }
            else
            {
                this.Invoke(new DeleDeviceInfoResponsed(DeviceInfoResponsed), new object[] { data });

            }
        }

        /// <summary>
        /// Clears the geofence containers and "add new" buttons from a layout panel. Controls.Find
        /// with searchAllChildren true finds these controls by name at any depth, and each match is
        /// then removed through tpan.Controls.
        /// </summary>
        public void removeDynamicPan(TableLayoutPanel tpan)
        {
            Control[] removecontrol = tpan.Controls.Find("panGeoContainer", true);
            for (int i = 0; i < removecontrol.Length; i++)
            {
                tpan.Controls.Remove(removecontrol[i]);
            }
            removecontrol = tpan.Controls.Find("btnAddNew", true);
            for (int i = 0; i < removecontrol.Length; i++)
            {
                tpan.Controls.Remove(removecontrol[i]);
            }

        }

        /// <summary>
        /// Decodes a fixed-width ASCII field and strips trailing '\0', '#' and 'ÿ' padding
        /// characters. Only the end is trimmed, so bytes "12\0#\0" give "12", while a '#' in the
        /// middle is kept.
        /// </summary>
        private string getTextFromBytes(byte[] data, int from,int len)
        {
            string txt = Encoding.ASCII.GetString(data, from, len);
            return txt.TrimEnd(new char[] { '\0', '#', 'ÿ' });
        }

        /// <summary>
        /// Dispatches on cmdtype. Each case checks a minimum length before reading fixed offsets
        /// from data. _readingdata is true while the controls are being filled, so the button
        /// handlers that test it ignore clicks during decoding.
        /// </summary>
        public void ReadDataResponsed(EnumCommandType cmdtype, UInt16 offset, byte[] data)
        {
            if (!this.InvokeRequired)
            {
                // Any read response is taken as proof of a live link, so the tray icon switches to
                // "connected".
                notifyIcon1.Text = Resources.WinFormResource.Connected;
                notifyIcon1.Icon = Properties.Resources.connected;
                _readingdata = true;
                switch (cmdtype)
                {
                    case EnumCommandType.READ_GTVT_AUTH_SETTINGS:
                        // Six 16-byte phone fields, alternating SMS and call numbers for inputs 1
                        // to 3, which needs 96 bytes in total.
                        if (data.Length >= 6 * 16)
                        {
                            txtInput1SMS.Text = getTextFromBytes(data, 0 * 16, 16);
                            txtInput1Call.Text = getTextFromBytes(data, 1 * 16, 16);
                            txtInput2SMS.Text = getTextFromBytes(data, 2 * 16, 16);
                            txtInput2Call.Text = getTextFromBytes(data, 3 * 16, 16);
                            txtInput3SMS.Text = getTextFromBytes(data, 4 * 16, 16);
                            txtInput3Call.Text = getTextFromBytes(data, 5 * 16, 16);
                        }
                        break;
                    case EnumCommandType.READ_GTVT_EXTEND_SETTINGS:
                        if (data.Length >= 16)
                        {
                            // Each flag is a whole byte, and any nonzero value counts as checked.
                            // Bytes 4, 7 and 9 are not read.
                            chkCallforSMS.Checked=Convert.ToBoolean(data[0]);
                            chkSMSFormat.Checked=Convert.ToBoolean(data[1]);
                            chkRejectCall.Checked=Convert.ToBoolean(data[2]);
                            chkTrackerOn.Checked=Convert.ToBoolean(data[3]);
                            chkGPSBinding.Checked=Convert.ToBoolean(data[5]);
                            chkLEDOff.Checked=Convert.ToBoolean(data[6]);
                            chkExtPowerCut.Checked=Convert.ToBoolean(data[8]);
                            byte speedunit = data[10];
                            // Any speed unit above 1 is forced to 1, so the combo index is always
                            // 0 or 1.
                            if (speedunit > 1) speedunit = 1;
                            this.cmbSpeedometer.SelectedIndex = speedunit;
                            // The coefficient at bytes 11–12 is read directly in machine byte
                            // order, without Program.reverseBytes.
                            numVehicleTransferCoefficient.Value = BitConverter.ToUInt16(data, 11);

                        }
                        break;
                    case EnumCommandType.READ_GTVT_GPRS_SETTINGS:
                        // The minimum length is 114 bytes, exactly enough for the last field, the
                        // port text at bytes 109–113.
                        if (data.Length >= 114)
                        {
                            bool boltvlink=Convert.ToBoolean(data[0]);
                            
                            numGPRSInterval.Value = BitConverter.ToUInt16(data, 1);
                            // Bytes 67–73 are shown as hex digits with trailing 'F' nibbles
                            // dropped. For example, 0x12 0x34 0x5F gives "12345F", which becomes
                            // "12345".
                            string strIMEI = BitConverter.ToString(data, 67, 7).Replace("-", "").TrimEnd(new char[]{'F'});
                            txtTrackerID.Text = strIMEI;
                            // The tracker ID overwrites the IMEI and SN that DeviceInfoResponsed
                            // stored earlier.
                            Program.g_ClsGPSLogCOM.IMEI = strIMEI;
                            Program.g_ClsGPSLogCOM.SN = strIMEI;

                            txtIPDomain1.Text = getTextFromBytes(data, 74, 32);

                            string protocoltype = getTextFromBytes(data, 106, 3);
                            // A zero link byte selects Close whatever the protocol text says. An
                            // enabled link with text other than "TCP" or "UDP" leaves all three
                            // radio buttons unchanged.
                            if (!boltvlink)
                                radClose.Checked = true;
                            else
                            {
                                if (protocoltype == "TCP")
                                    radTCP.Checked = true;
                                else if (protocoltype == "UDP")
                                    radUDP.Checked = true;
                                
                            }
                            numPort1.Text = getTextFromBytes(data, 109, 5);
                        }
                        break;
                    case EnumCommandType.READ_GTVT_OFFSETPARAM_SETTINGS:
                        if (data.Length >= 120)
                        {
                            // Up to 120 bytes of text split on commas into APN, user name and
                            // password, each with its surrounding quotes trimmed. For example,
                            // "\"web\",\"\",\"\"" gives "web", "" and "".
                            string offsetParam = getTextFromBytes(data,0,120);
                            string[] arr=offsetParam.Split(new char[]{','});
                            if (arr.Length > 0)
                                this.txtAPN.Text = arr[0].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' });
                            if (arr.Length > 1)
                                this.txtAPNUsername.Text = arr[1].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' });
                            if (arr.Length > 2)
                                this.txtAPNPassword.Text = arr[2].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' });
                        }
                        break;
                    case EnumCommandType.READ_GTVT_MAIN_SETTINGS:
                        if (data.Length >= 74)
                        {
                            // Field offsets: country code at 0 (8 bytes), listen-in number at 8
                            // (16 bytes), log interval at 30, signed 32-bit time zone at 32,
                            // course at 40, distance at 51, battery-low index at 55 and speed at
                            // 56.
                            txtCountryCode.Text = getTextFromBytes(data, 0, 8);
                            txtListenIn.Text = getTextFromBytes(data, 8, 16);

                            numLogInterval.Value = BitConverter.ToUInt16(data, 30);
                            numSMSTimeZone.Value = BitConverter.ToInt32(data, 32);
                            // Course, distance and speeding alarm are clamped to each control's
                            // Maximum so that the assignment cannot throw.
                            numCourse.Value = BitConverter.ToUInt16(data, 40) > numCourse.Maximum ? numCourse.Maximum : BitConverter.ToUInt16(data, 40);
                            numDistance.Value = BitConverter.ToUInt32(data, 51) > numDistance.Maximum ? numDistance.Maximum : BitConverter.ToUInt32(data, 51);
                            // A battery-low index beyond the combo's items falls back to the first
                            // item.
                            if (cmbBatteryLow.Items.Count > data[55])
                                cmbBatteryLow.SelectedIndex = data[55];
                            else
                                cmbBatteryLow.SelectedIndex = 0;
                            // The speed byte is in steps of 10. For example, byte 12 gives 120,
                            // which is then capped at the control's Maximum.
                            numSpeedingAlarm.Value = (decimal)(data[56] * 10) > numSpeedingAlarm.Maximum ? numSpeedingAlarm.Maximum : (decimal)(data[56] * 10);
                        }
                        break;
                    case EnumCommandType.READ_GTVT_MAIN_EXT:
                        if (data.Length >= 0)
                        {
                            // A sleep-mode index outside the combo's items falls back to index 0.
                            if (cmbGPSSleepMode.Items.Count > data[0])
                                cmbGPSSleepMode.SelectedIndex = data[0];
                            else
                                cmbGPSSleepMode.SelectedIndex = 0;
                        }
                        break;
                    case EnumCommandType.READ_GTVT_SMSPASSWORD_SETTINGS:
                        // The SMS password is the first 6 bytes of the buffer.
                        txtSMSPassword.Text = getTextFromBytes(data, 0, 6);
                        break;
                    case EnumCommandType.READ_GTVT_MAIN_SETTINGS_PART2:
                        break;
                    case EnumCommandType.READ_GTVT_SMS_SETTINGS:
                        if (data.Length >= 2 * 8 + 1 * 2)
                        {
                            txtSMSTrackingNO.Text = getTextFromBytes(data,0,16);
                            // The interval is the 16-bit value at byte 16, just after the 16-byte
                            // tracking number, and is capped at the control's Maximum.
                            numSMSTrackingInterval.Value = BitConverter.ToUInt16(data, 2 * 8) > numSMSTrackingInterval.Maximum ? numSMSTrackingInterval.Maximum : BitConverter.ToUInt16(data, 2 * 8);
                        }
                        break;
                    case EnumCommandType.READ_GTVT_SMSTEXT_SETTINGS:
                        if (data.Length >= 96)
                        {
                            // Three 32-byte header texts, one per input, which needs 96 bytes.
                            txtInput1Header.Text = getTextFromBytes(data, 0, 32);
                            txtInput2Header.Text = getTextFromBytes(data, 32, 32);
                            txtInput3Header.Text = getTextFromBytes(data, 64, 32);
                        }
                        break;
                    case EnumCommandType.READ_GTVT_EXT2:
                        if (data.Length >= 1)
                        {
                            numPowerDown.Value = data[0];
                        }
                        break;
                    case EnumCommandType.READ_GTVT_GEOFENCE:
                        if (data.Length >= 1 * 8 + 4 + 1)
                        {
                            // Latitude at byte 0 and longitude at byte 4 are signed millionths of
                            // a degree. For example, 22543210 becomes 22.54321 and -1000000
                            // becomes -1. setValueToNumberField clamps both into the controls'
                            // ranges.
                            decimal latidecimal = Convert.ToDecimal(BitConverter.ToInt32(data, 0)) / 1000000;
                            decimal longtidecimal = Convert.ToDecimal(BitConverter.ToInt32(data, 4)) / 1000000;
                            setValueToNumberField(this.numLatitude, latidecimal);
                            setValueToNumberField(this.numLongitude, longtidecimal);

                            this.numRadius.Value = BitConverter.ToUInt32(data, 8);
                            // Alarm byte 12: bit 0 sets the out-alarm box and bit 1 sets the
                            // in-alarm box. For example, 3 checks both.
                            chkOutAlarm.Checked = Convert.ToBoolean(data[8 + 4] & 1);
                            chkInAlarm.Checked = Convert.ToBoolean(data[8 + 4] & 2);
                        }
                        break;
                    case EnumCommandType.READ_INPUT_TRIGGER_MODEL:
                        // Bits 1 and 2 of byte 0 give combo index 0 or 1 for inputs 2 and 3. For
                        // example, 0x04 gives input 2 index 0 and input 3 index 1.
                        this.cmbInput2TriggerMode.SelectedIndex = Convert.ToInt32((data[0] & 2) >> 1);
                        this.cmbInput3TriggerMode.SelectedIndex = Convert.ToInt32((data[0] & 4) >> 2);
                        break;
                    case EnumCommandType.READ_GTVT_OFFSET_PARAM:
                        break;
                    default:
                        break;
                }
                if (Program.g_ClsGPSLogCOM != null)
                {
                    // Sync complete is shown only when the communication object's command list
                    // count is exactly 1 at the moment a response is handled.
                    if (Program.g_ClsGPSLogCOM.getCommandListCount() == 1)
                    {
                        showInfoInStatus(Message.SyncComplete);
                    }
                }
                _readingdata = false;
                    
                
            }
            else
            {
                this.Invoke(new DeleReadDataResponsed(ReadDataResponsed), new object[] { cmdtype, offset, data });
            
            }
        }

        /// <summary>
        /// If the user erased a NumericUpDown's text, the text is rebuilt from its current Value so
        /// the box does not stay blank.
        /// </summary>
        protected void RecoverNum(object s, EventArgs e)
        {
            NumericUpDown child = (NumericUpDown)s;
            if (child.Text == "")
                child.Text = child.Value.ToString();
        }

        /// <summary>
        /// Clamps into [Minimum, Maximum] because NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside that range. For example, with Maximum 90 a value of
        /// 123.4 becomes 90.
        /// </summary>
        private void setValueToNumberField(NumericUpDown numcontrol, decimal value)
        {
            if (value > numcontrol.Maximum)
                numcontrol.Value = numcontrol.Maximum;
            else if (value < numcontrol.Minimum)
                numcontrol.Value = numcontrol.Minimum;
            else
                numcontrol.Value = value;
        }

        /// <summary>
        /// Reads the first four bytes as signed millionths of a degree. For example, 22543210 gives
        /// 22.54321.
        /// </summary>
        private double getLatiLong(byte[] data)
        {
            return Convert.ToDouble(BitConverter.ToInt32(data, 0)) / 1000000;
        }

        public void WriteDataResponsed(bool success)
        {
            if (!this.InvokeRequired)
            {

                // Only reports the outcome in the status bar and sends nothing further.
                if (success)
                {
                    showInfoInStatus(Message.WriteDataSuccess);
                }
                else
                {
                    showInfoInStatus(Message.WriteDataFailed);
                }
            }
            else
            {
                this.Invoke(new DeleWriteDataResponsed(WriteDataResponsed), new object[] { success });
            }
        }

        public void DeleteDataResponsed(bool success)
        {
            if (!this.InvokeRequired)
            {
                // The pending command list is emptied before the settings are read again, so the
                // re-read starts from an empty queue.
                Program.g_ClsGPSLogCOM.clearCommandList();
                Program.MessageBoxShow(success ? Message.ClearDataSuccess : Message.ClearDataFailed,
                                        Program.g_strTitleName,
                                        MessageBoxButtons.OK,
                                        success ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                Program.readAllSettings();
            }
            else
            {
                this.Invoke(new DeleDeleteDataResponsed(DeleteDataResponsed), new object[] { success });
            }
        }

        /// <summary>
        /// 升级过程
        /// </summary>
        private void OnlineUpgrade(bool inOldTellUs)
        {

            // Asks the update web service for its latest version and compares it with the running
            // assembly's version part by part.
            UpgradeOnlineUpgrade upgradeOnlineUpgrade = new UpgradeOnlineUpgrade();
            upgradeOnlineUpgrade.StartUpgrade();
            try
            {
                string CurrentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                MMUpgradeService.Service1 s = new MMUpgradeService.Service1();
                string strOnlineVersion = s.GetLastSoftwareVersion();

                if (new Version(strOnlineVersion).CompareTo(new Version(CurrentVersion)) > 0)
                {
                    // The upgrader starts only if the user answers Yes and MMOnlineUpgrade.exe
                    // exists in the startup folder. Otherwise nothing happens.
                    if (Program.MessageBoxShow(MSUpgradeResources.NewVersionComming + "(" + CurrentVersion + "---" + strOnlineVersion + ")" + Program.g_strTitleName + MSUpgradeResources.ProcessClose, MSUpgradeResources.ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (File.Exists(Application.StartupPath + "\\MMOnlineUpgrade.exe"))
                        {
                            Process p = new Process();
                            ProcessStartInfo pstart = new ProcessStartInfo(Application.StartupPath + "\\MMOnlineUpgrade.exe");
                            // The upgrader's first argument is "X" when inOldTellUs is true and
                            // "Z" otherwise, followed by the current version.
                            if (inOldTellUs)
                                pstart.Arguments = "X " + CurrentVersion;
                            else
                                pstart.Arguments = "Z " + CurrentVersion;

                            pstart.UseShellExecute = true;
                            p.StartInfo = pstart;
                            p.Start();

                        }
                    }
                }
                else
                {
                    // When no newer version is found, the user hears about it only if inOldTellUs
                    // is true, so a false value gives a silent check.
                    if (inOldTellUs)
                        Program.MessageBoxShow(MSUpgradeResources.YouHaveNewestVersion, Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreachable service, is only written to debug output, so
                // a failed check shows nothing to the user.
                Debug.WriteLine(ex.Message);
            }
        }


        public void CommandStatus(int commandleft, int total)
        {
            if (!this.InvokeRequired)
            {
                // Progress shows commands finished, not commands left. For example, total 10 with
                // 3 left shows 7/10 and a bar at 7. Maximum is set first so the new Value fits.
                proCommandProcess.Maximum = total;
                proCommandProcess.Value = total - commandleft;

                lblCommandLeft.Text = (total - commandleft).ToString() + "/" + total.ToString();
            }
            else
            {
                this.Invoke(new DeleCommandStatus(CommandStatus), new object[] { commandleft, total });
            }
        }

        /// <summary>
        /// Only queues the command; nothing is sent here. Callers that need it sent at once call
        /// sendCommandInBuffer afterwards. The command is rejected with a warning when there is no
        /// communication object, no connected device, or ReadingPaused is false.
        /// </summary>
        private void checkAndSendCommand(UInt32 offset, byte[] data, UInt16 len, EnumReadWrite readwrite, EnumCommandType cmdtype)
        {
            if (Program.g_ClsGPSLogCOM != null)
            {
                if (Program.g_ClsGPSLogCOM.DeviceConnected)
                {
                    if (Program.g_ClsGPSLogCOM.ReadingPaused)
                    {
                        Program.g_ClsGPSLogCOM.addCommandToBuffer(offset, data, len, readwrite, cmdtype);
                    }
                    else
                        Program.MessageBoxShow(Message.ReadingLogNow,
                                      Program.g_strTitleName,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning);
                }
                else
                    Program.MessageBoxShow(Message.NoFindDevice,
                                      Program.g_strTitleName,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning);
            }
            else
            {
                Program.MessageBoxShow(Message.NoFindDevice,
                                  Program.g_strTitleName,
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Warning);
            }
        
        }

        /// <summary>
        /// Builds a 32-byte record with the ASCII phone number at 0 and the 12 bytes from
        /// Program.AuthTo12Bytes at 16. The phone number must fit in 16 bytes so it does not run
        /// into the auth bytes.
        /// </summary>
        private void checkAndSendSMSAuth(DataStructure.ClsAuthConfig smsAuthconfig,int index)
        {
            UInt16 sendbytelength = 32;
            byte[] data = new byte[sendbytelength];

            byte[] phoneNumberBytes = Encoding.ASCII.GetBytes(smsAuthconfig.Phone_Number);

            byte[] authByte = Program.AuthTo12Bytes(smsAuthconfig);
            
            int offsetDelta = 32 * index;

            Array.Copy(phoneNumberBytes, data, phoneNumberBytes.Length);

            Array.Copy(authByte, 0, data, 16, authByte.Length);
            // Each slot is 32 bytes from address 384. For example, index 2 writes at 384 + 64 =
            // 448.
            checkAndSendCommand((UInt16)(EnumOffset.OFFSET_AUTH + offsetDelta), data, sendbytelength, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
        }

        private void checkAndSendGeofence(DataStructure.ClsGeoFence geofence,int index)
        {
            byte[] senddata = new byte[16];

            // Adding ±0.0000005 before truncating toward zero rounds half away from zero at six
            // decimals. For example, 22.5432106 becomes 22543211 and -1.2345675 becomes -1234568.
            Int32 longitude = (int)(((geofence.Longitude > 0 ? geofence.Longitude + 0.0000005 : geofence.Longitude - 0.0000005) * 1000000));
            Int32 latitude = (int)((geofence.Latitude > 0 ? geofence.Latitude + 0.0000005 : geofence.Latitude - 0.0000005) * 1000000);
            
            // Record layout: longitude at 0, latitude at 4, radius at 8 and alarm bits at 12.
            // Bytes 13–15 stay zero.
            Array.Copy(BitConverter.GetBytes(longitude), senddata, 4);
            Array.Copy(BitConverter.GetBytes(latitude), 0, senddata, 4, 4);
            Array.Copy(BitConverter.GetBytes(geofence.Radius), 0, senddata, 8, 4);
            // In-alarm goes in bit 0 and out-alarm in bit 1. For example, both true gives 3.
            senddata[12] = Convert.ToByte(Convert.ToByte(geofence.InAlarm) + (Convert.ToByte(geofence.OutAlarm) << 1));


            // Each geofence slot is 16 bytes from address 256. For example, index 3 writes at 304.
            checkAndSendCommand((UInt16)(EnumOffset.OFFSET_GEOFENCE + 16 * index), senddata, (UInt16)senddata.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
        }

        private void gboxSMSSettings_Enter(object sender, EventArgs e)
        {

        }

        private void numPort2_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnFactory_Click(object sender, EventArgs e)
        {
            if (Program.MessageBoxShow(Message.SureResetFactory,
                                  Program.g_strTitleName,
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Nothing is sent while a read response is being decoded. Otherwise four zero
                // bytes are written at address 2, then all settings are re-read.
                if (!_readingdata)
                {
                    int addr = 2;
                    byte[] senddata = new byte[4];


                    checkAndSendCommand((UInt32)addr, senddata, (UInt16)senddata.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);

                    Program.readAllSettings();
                }
            }

        }

        private void NumberOnlyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through backspace, digits, Ctrl+V (22) and Ctrl+C (3). Every other key is
            // swallowed.
            if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar) && e.KeyChar != 22 && e.KeyChar != 3)
            {
                e.Handled = true;
            }
          
        }

        private void DecimalOnlyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Also allows '.', '-' and '+'. The sign and point positions are not checked here.
            if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != '+' && e.KeyChar != 22 && e.KeyChar != 3)
            {
                e.Handled = true;
            }
            // On Ctrl+V the paste is blocked unless Galvovo.ClsValidate.ValidateNumber accepts
            // the clipboard text.
            if (e.KeyChar == 22)
            {
                if (!Galvovo.ClsValidate.ValidateNumber(System.Windows.Forms.Clipboard.GetText()))
                {
                    e.Handled = true;
                }
            }
        }

        private void DecimalOnlyTextBox_Leave(object sender, EventArgs e)
        {
            TextBox text = sender as TextBox;
            // An emptied box becomes "0" when focus leaves, so later parsing always has a number
            // to work with.
            if (text.Text.Length == 0)
            {
                text.Text = "0";
            }
        }

        private void ASCOnlyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters with codes above 128 are blocked; control keys such as backspace pass.
            if (e.KeyChar > 128)
            {
                e.Handled = true;
            }
       }

        private void btnSyncParam_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a read response is being decoded. Otherwise settings are
            // re-read only when a device is connected.
            if (!_readingdata)
            {
                if (Program.g_ClsGPSLogCOM != null)
                {
                    if (Program.g_ClsGPSLogCOM.DeviceConnected)
                    {
                        Program.readAllSettings();
                    }
                    else
                        Program.MessageBoxShow(Message.NoFindDevice,
                                          Program.g_strTitleName,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Warning);
                }
                else
                    Program.MessageBoxShow(Message.NoFindDevice,
                                      Program.g_strTitleName,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning);
            }
        }

        private void btnWriteGPRSAuth_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {

            }
        }

        private void FrmMainMVT800Jalneria_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.MessageBoxShow(Message.SureToQuit,
                                  Program.g_strTitleName,
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // The tray icon is hidden first so it does not remain after the process is killed.
                // The kill ends the program at once, without the rest of normal form shutdown.
                notifyIcon1.Visible = false;
                Program.BeforeExitProgram();


                Process.GetCurrentProcess().Kill();
            }
            else
                e.Cancel = true;
        }

        private void btnClearSMS_Click(object sender, EventArgs e)
        {
            if (Program.MessageBoxShow(Message.SureClearData,
                                  Program.g_strTitleName,
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Information) == DialogResult.Yes)
            {

                // Queues a command with no data at address 196 and flushes the queue straight
                // away, unlike most settings writes.
                checkAndSendCommand(196, new byte[0], 0, EnumReadWrite.CommandWithOutData, EnumCommandType.WRITE_SETTINGS);
                if (Program.g_ClsGPSLogCOM != null)
                    Program.g_ClsGPSLogCOM.sendCommandInBuffer();
            }
        }

        private void butReadData_Click(object sender, EventArgs e)
        {
            // The button's tooltip text doubles as its state: BeginReadData means idle, and
            // anything else means a read is running.
            if (butReadData.ToolTipText == Common.BeginReadData)
            {
                if (Program.g_ClsGPSLogCOM != null)
                {
                    if (Program.g_ClsGPSLogCOM.IsPortOpen)
                    {
                        // The serial comes from the tracker ID box, and reading resumes from
                        // _uintReadedGPSLogIndex, which is reset to 0 when a new IMEI appears.
                        Program.g_ClsGPSLogCOM.SN = this.txtTrackerID.Text;
                        checkAndSendCommand(_uintReadedGPSLogIndex, new byte[0], 0, EnumReadWrite.ReadLogData, EnumCommandType.READ_EXT_LOG);
                        Program.g_ClsGPSLogCOM.sendCommandInBuffer();
                        butReadData.ToolTipText = Common.StopReadData;
                        butReadData.Text = Common.StopReadData;
                        butReadData.Image = Properties.Resources.Pause;
                        showInfoInStatus(Message.StartReadingData);
                    }
                    else
                    {
                        Program.MessageBoxShow(Message.PortNotOpen,
                                          Common.ProgramName,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Warning);
                    }

                }
                else
                {
                    Program.MessageBoxShow(Message.PortNotOpen,
                                        Common.ProgramName,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (Program.g_ClsGPSLogCOM != null)
                {
                    if (Program.g_ClsGPSLogCOM.IsPortOpen)
                    {
                        // Stopping sends a pause to the device and resets the button to its start
                        // state.
                        Program.g_ClsGPSLogCOM.sendPause();
                        butReadData.ToolTipText = Common.BeginReadData;
                        butReadData.Text = Common.BeginReadData;
                        butReadData.Image = Properties.Resources.start;
                        showInfoInStatus(Message.StopReadingData);
                    }
                }
            }
        }

        public void readCompleted()
        {
            if (!this.InvokeRequired)
            {
                // Puts the button back to its start state and clears the progress bar and
                // _logbuffer.
                butReadData.ToolTipText = Common.BeginReadData;
                butReadData.Text = Common.BeginReadData;
                butReadData.Image = Properties.Resources.start;
                proReadingData.Value = 0;
                _logbuffer = 0;
                showInfoInStatus(Message.ReadingDataComplete);
                Program.MessageBoxShow(Message.ReadingDataComplete,
                                      Common.ProgramName,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Information);
            }
            else
            {
                DeleReadDataCompleted dele = new DeleReadDataCompleted(readCompleted);
                // Invoke blocks the calling thread until the message box above is dismissed.
                this.Invoke(dele);
            }
        }

        public void dataPaused()
        {
            if (!this.InvokeRequired)
            {
                proReadingData.Value = 0;
                // Setting ReadingPaused to true lets checkAndSendCommand accept queued commands
                // again.
                Program.g_ClsGPSLogCOM.ReadingPaused = true;
                Program.MessageBoxShow(Message.ReadingDataStopped,
                                      Common.ProgramName,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Information);
            }
            else
            {
                DeleReadPaused dele = new DeleReadPaused(dataPaused);
                this.Invoke(dele);
            }
        }

        private void grvAddLocationInfo(DataGridView grv, DataStructure.ClsLocationInfo linfo)
        {
            // CreateCells(grv) builds cells to match the grid's columns, so the grid needs at
            // least nine columns for the indexes used below.
            DataGridViewRow addrow = new DataGridViewRow();

            addrow.CreateCells(grv);
            // 24-hour timestamp, for example "2020-01-31 13:05:09".
            addrow.Cells[0].Value = linfo.GpsInfo.GPSTime.ToString("yyyy-MM-dd HH:mm:ss");
            addrow.Cells[1].Value = linfo.IMEIID;
            // Latitude and longitude are shown with six decimals.
            addrow.Cells[2].Value = linfo.GpsInfo.Latitude.ToString("###0.000000");
            addrow.Cells[3].Value = linfo.GpsInfo.Longitude.ToString("####0.000000");
            addrow.Cells[4].Value = linfo.GpsInfo.Speed.ToString("#0.00");
            addrow.Cells[5].Value = linfo.GpsInfo.Altitude.ToString();
            addrow.Cells[6].Value = linfo.GpsInfo.Direction.ToString();
            addrow.Cells[7].Value = Program.getAlarmStringFromAlarmType(linfo.DeviceState.Alarm);
            // The odometer value is divided by 1000 and shown with three decimals. For example,
            // 12345 gives "12.345".
            addrow.Cells[8].Value = (linfo.Odometers / 1000f).ToString("0.000");
            grv.Rows.Add(addrow);
        }

    }
}
