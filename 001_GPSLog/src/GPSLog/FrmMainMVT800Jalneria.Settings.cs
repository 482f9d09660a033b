/*
 * Loads a saved .mms settings file into the form's controls and sends the control values to the
 * tracker as device settings. Each write method turns one group of controls into fixed-length byte
 * payloads and passes each one to checkAndSendCommand with its own address code. When its sendnow
 * argument is true, it then calls Program.g_ClsGPSLogCOM.sendCommandInBuffer to send them.
 * writeAllData calls every group with sendnow false and sends once at the end. The shared
 * _readingdata flag blocks all writes while a file is being loaded into the controls. The same
 * form also switches the device protocol, receives the switch result and clears the device buffer
 * or flash.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using GPSLog.DB;
using System.Configuration.MyConfig;
using GPSLog.Resources;
using GPSLog.SerialPort;
using Message = GPSLog.Resources.Message;

namespace GPSLog
{
    public partial class FrmMainMVT800Jalneria : Form
    {        

        /// <summary>
        /// Fills the controls from the chosen file with ClsConfig.Read, whose second argument is
        /// used when the key is missing, and then asks whether to write everything to the device.
        /// </summary>
        private void btnLoadSettings_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = WinFormResource.SettingsFile + "|*.mms";
            // The dialog result is not checked; a cancelled dialog leaves FileName empty, and the
            // next line tests for that.
            ofd.ShowDialog();
            if (ofd.FileName != "")
            {
                // While this is true, the write buttons and writeAllData return without sending
                // anything, so filling the controls never triggers a write.
                _readingdata = true; //不执行事件
                Program.g_bolHasModalForm = false; //不锁主窗体

                ClsConfig objConfig = new ClsConfig(ofd.FileName);
                // Stored indexes must be valid for the combo box, and stored numbers must fit each
                // NumericUpDown's Minimum and Maximum, because assigning outside those ranges
                // throws.
                cmbBatteryLow.SelectedIndex = Convert.ToInt32(objConfig.Read("LowBattery", "0"));
                txtCountryCode.Text = objConfig.Read("CountryCode", "");
                txtListenIn.Text = objConfig.Read("ListenIn", "");
                cmbGPSSleepMode.SelectedIndex = Convert.ToInt32(objConfig.Read("GPSSleepMode", "0"));
                numSpeedingAlarm.Value = Convert.ToInt32(objConfig.Read("Speeding", "0"));
                numLogInterval.Value = Convert.ToInt32(objConfig.Read("LogInterval", "0"));
                numCourse.Value = Convert.ToInt32(objConfig.Read("Course", "0"));

                txtInput1Call.Text = objConfig.Read("Input1Call", "");
                txtInput2Call.Text = objConfig.Read("Input2Call", "");
                txtInput3Call.Text = objConfig.Read("Input3Call", "");
                txtInput1SMS.Text = objConfig.Read("Input1SMS", "");
                txtInput2SMS.Text = objConfig.Read("Input2SMS", "");
                txtInput3SMS.Text = objConfig.Read("Input3SMS", "");
                txtInput1Header.Text = objConfig.Read("Input1Header", "");
                txtInput2Header.Text = objConfig.Read("Input2Header", "");
                txtInput3Header.Text = objConfig.Read("Input3Header", "");

                // Convert.ToBoolean accepts "True" or "False" in any letter case, which matches
                // what bool.ToString writes.
                chkCallforSMS.Checked = Convert.ToBoolean(objConfig.Read("CallForSMS", "False"));
                chkSMSFormat.Checked = Convert.ToBoolean(objConfig.Read("SMSFormat", "False"));
                chkRejectCall.Checked = Convert.ToBoolean(objConfig.Read("RejectIncommingCall", "False"));
                chkLEDOff.Checked = Convert.ToBoolean(objConfig.Read("LEDOff", "False"));
                chkTrackerOn.Checked = Convert.ToBoolean(objConfig.Read("TrackerOn", "False"));
                chkGPSBinding.Checked = Convert.ToBoolean(objConfig.Read("GPSBindingArea", "False"));
                chkExtPowerCut.Checked = Convert.ToBoolean(objConfig.Read("ExtPowerCut", "False"));

                // 0 selects closed, 1 TCP and 2 UDP; any other stored value leaves all three radio
                // buttons as they were.
                int type= Convert.ToInt32(objConfig.Read("GPRS", "0"));
                if(type==0)radClose.Checked=true;
                else if(type==1)radTCP.Checked=true;
                else if(type==2)radUDP.Checked=true;
                txtIPDomain1.Text = objConfig.Read("IP1", "");
                // The port is restored through the control's Text rather than Value, so it is kept
                // exactly as stored.
                numPort1.Text = objConfig.Read("Port1", "");
                txtAPN.Text = objConfig.Read("APN", "");
                txtAPNUsername.Text = objConfig.Read("APNUserName", "");
                txtAPNPassword.Text = objConfig.Read("APNPassword", "");
                numGPRSInterval.Value = Convert.ToInt32(objConfig.Read("GPRSInterval", "0"));
                numDistance.Value = Convert.ToInt32(objConfig.Read("DistanceInterval", "0"));

                txtSMSPassword.Text = objConfig.Read("SMSPassword", "");
                numSMSTimeZone.Value = Convert.ToInt32(objConfig.Read("SMSTimeZone", "0"));
                txtSMSTrackingNO.Text = objConfig.Read("TrackingNumber", "");
                numSMSTrackingInterval.Value = Convert.ToInt32(objConfig.Read("SMSInterval", "0"));

                cmbSpeedometer.SelectedIndex = Convert.ToInt32(objConfig.Read("Speedometer", "0"));
                // ToUInt16 limits the stored coefficient to 0..65535, matching the two-byte
                // payload that sendWriteMainSettings builds from it.
                numVehicleTransferCoefficient.Value = Convert.ToUInt16(objConfig.Read("TransferCoefficient", "0"));
                numPowerDown.Value=Convert.ToInt32(objConfig.Read("PowerDown", "0"));
                
                // The flag is cleared before the question, because writeAllData sends nothing
                // while _readingdata is still true.
                Program.g_bolHasModalForm = false; //不锁主窗体
                _readingdata = false;
                if (Program.MessageBoxShow(Message.WriteDataToDevice, Program.g_strTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                        == DialogResult.Yes)
                {
                    writeAllData();
                }                
            }
        }

        private void proReadingData_Paint(object sender, PaintEventArgs e)
        {

        }

        

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
              

        private void tabpanel_MouseMove(object sender, MouseEventArgs e)
        {
            TableLayoutPanel pan = sender as TableLayoutPanel;
            for (int i = 0; i < pan.RowCount; i++)
            {
            }
        }

        private void cmbSearchIMEI_Click(object sender, EventArgs e)
        {
            inicmbIMEI();
        }

        private void FrmMainMVT800Jalneria_VisibleChanged(object sender, EventArgs e)
        {
            notifyIcon1.Visible = this.Visible;
            if (this.Visible) Program.g_strAllCOMNames = Program.getPortsNameByOrder();
        }
        #region Main Settings
        

        private void sendMainSettings()
        {
        }
        /// <summary>
        /// Returns a new array exactly len bytes long: shorter input is zero-filled at the end, and
        /// longer input is cut. For example, the text "86" with len 8 gives 0x38 0x36 followed by
        /// six zero bytes, and 20 characters with len 16 keep only the first 16.
        /// </summary>
        private byte[] PadBytes(byte[] res, int len)
        {
            byte[] newarray = new byte[len];
            Array.Copy(res, newarray, Math.Min(res.Length, len));
            return newarray;
        }

        /// <summary>
        /// Sends the main-tab fields, each as its own command at a fixed address. Text fields
        /// become zero-padded ASCII blocks. Numbers become BitConverter bytes in machine order,
        /// which is low byte first on usual Windows hardware; for example, a log interval of 300
        /// gives 0x2C 0x01.
        /// </summary>
        private void sendWriteMainSettings(bool sendnow)
        {
            byte[] btInput=PadBytes(Encoding.ASCII.GetBytes(txtCountryCode.Text), 8);
            checkAndSendCommand(0x00BA, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = PadBytes(Encoding.ASCII.GetBytes(txtListenIn.Text), 16);
            checkAndSendCommand(0x00C2, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput= BitConverter.GetBytes(Convert.ToUInt16(numLogInterval.Value));
            checkAndSendCommand(0x00D8, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // One two-byte payload carries the battery-low index and the speed limit divided by
            // 10. The decimal-to-byte cast drops the fraction, so 125 becomes 12, and it throws
            // for 2560 or more.
            btInput = new byte[2] { (byte)cmbBatteryLow.SelectedIndex, (byte)(numSpeedingAlarm.Value/10) };
            checkAndSendCommand(0x00F1, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = new byte[1] { (byte)cmbGPSSleepMode.SelectedIndex };
            checkAndSendCommand(0x012B, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = BitConverter.GetBytes(Convert.ToUInt16(numCourse.Value));
            checkAndSendCommand(0x00E2, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = new byte[1] { (byte)cmbSpeedometer.SelectedIndex };
            checkAndSendCommand(0x009A, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = BitConverter.GetBytes(Convert.ToUInt16(numVehicleTransferCoefficient.Value));
            checkAndSendCommand(0x009B, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // The cast drops any fraction, and values above 255 throw OverflowException.
            btInput = new byte[1] { (byte)numPowerDown.Value };
            checkAndSendCommand(0x010A, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // Both trigger modes share one byte: input 2's index is multiplied by 2 and input 3's
            // by 4, and bit 0 stays clear. For example, index 1 on both gives 2 + 4 = 6.
            btInput = new byte[1] { (byte)(cmbInput2TriggerMode.SelectedIndex * 2+cmbInput3TriggerMode.SelectedIndex * 4) };
            checkAndSendCommand(0x009D, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);

            // sendnow is false when writeAllData calls this, so every group's commands go out in
            // its single send.
            if (sendnow) Program.g_ClsGPSLogCOM.sendCommandInBuffer(); //发送一次所有命令

        }
        #endregion

        #region SMS Tracking
        /// <summary>
        /// Clicks are ignored while a settings file is being loaded.
        /// </summary>
        private void btnWriteMainSettings_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {
                sendWriteMainSettings(true);
            }
        }


        #endregion

        /// <summary>
        /// Nothing in this group is sent unless the password is exactly 6 characters; otherwise
        /// only the message is shown. When writeAllData runs, a bad password skips just this group,
        /// and the others are still sent.
        /// </summary>
        private void sendWriteSMSSettings(bool sendnow)
        {
            if (txtSMSPassword.Text.Length == 6)
            {
                //写密码
                byte[] btInput=(PadBytes(Encoding.ASCII.GetBytes(txtSMSPassword.Text), 6));
                checkAndSendCommand(0x02, btInput, 6, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
                // The time zone goes as a signed 4-byte integer, so negative offsets are sent in
                // two's complement; for example, -5 gives 0xFB 0xFF 0xFF 0xFF.
                btInput = (BitConverter.GetBytes(Convert.ToInt32(numSMSTimeZone.Value)));
                checkAndSendCommand(0xDA, btInput, 4, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
                btInput = (PadBytes(Encoding.ASCII.GetBytes(txtSMSTrackingNO.Text), 16));
                checkAndSendCommand(0x0150, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
                btInput = (BitConverter.GetBytes(Convert.ToUInt16(numSMSTrackingInterval.Value)));
                checkAndSendCommand(0x0160, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
                if (sendnow) Program.g_ClsGPSLogCOM.sendCommandInBuffer();
            }
            else
               Program.MessageBoxShow(Message.PasswordMustBe6Digital, Program.g_strTitleName);
        }
        private void btnWriteSMSTracking_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {
                sendWriteSMSSettings(true);
            }
        }

        #region GPRS Tracking
        
        /// <summary>
        /// Sends the GPRS group. The enable byte is 1 for either TCP or UDP and 0 only when Close
        /// is selected.
        /// </summary>
        private void sendWriteGPRSSettings(bool sendnow)
        {
            byte cmd;
            if (radClose.Checked)
                cmd = 0;
            else
                cmd = 1;
            checkAndSendCommand(0x0010, new byte[] { cmd }, 1, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            byte[] btInput=BitConverter.GetBytes(Convert.ToUInt16(numGPRSInterval.Value));
            checkAndSendCommand(0x0011, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // The APN, user name and password are sent as one quoted, comma-separated string
            // ending in '#', zero-padded to 120 bytes. For example, APN internet with empty
            // credentials gives "internet","",""#.
            btInput=(PadBytes(Encoding.ASCII.GetBytes("\"" + txtAPN.Text + "\",\"" + txtAPNUsername.Text + "\",\"" + txtAPNPassword.Text + "\"#"), 120));
            checkAndSendCommand(0x0500, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // The ID is right-padded with 'F' to at least 14 characters before
            // DB.Common.HexStringToBytes converts it, so 12345 becomes 12345FFFFFFFFF; longer text
            // is not shortened.
            btInput =DB.Common.HexStringToBytes(txtTrackerID.Text.PadRight(14, 'F'));
            checkAndSendCommand(0x0053, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtIPDomain1.Text), 32));
            checkAndSendCommand(0x005A, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // The transport name is written only for TCP or UDP; with Close selected, no command
            // for address 0x007A is sent.
            if (radTCP.Checked)
            {
                btInput = (Encoding.ASCII.GetBytes("TCP"));
                checkAndSendCommand(0x007A, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            }
            else if (radUDP.Checked)
            {
                btInput = (Encoding.ASCII.GetBytes("UDP"));
                checkAndSendCommand(0x007A, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            }
            // The port goes as ASCII digits in 5 bytes, so 8080 becomes "8080" plus one zero byte.
            btInput = (PadBytes(Encoding.ASCII.GetBytes(numPort1.Text), 5));
            checkAndSendCommand(0x007D, btInput, 5, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // The distance interval is sent unsigned as 4 bytes.
            btInput = BitConverter.GetBytes(Convert.ToUInt32(numDistance.Value));
            checkAndSendCommand(0x00ED, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            if (sendnow) Program.g_ClsGPSLogCOM.sendCommandInBuffer();

        }
        private void btnWriteGPRSTracking_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {
                sendWriteGPRSSettings(true);
            }
        }

        #endregion
        #region Input Settings
        
        private void sendWriteInputSettings(bool sendnow)
        {
            byte[] btInput =(PadBytes(Encoding.ASCII.GetBytes(txtInput1SMS.Text), 16));
            checkAndSendCommand(0x0170, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput1Call.Text), 16));
            checkAndSendCommand(0x0180, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput2SMS.Text), 16));
            checkAndSendCommand(0x0190, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput2Call.Text), 16));
            checkAndSendCommand(0x01A0, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput3SMS.Text), 16));
            checkAndSendCommand(0x01B0, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput3Call.Text), 16));
            checkAndSendCommand(0x01C0, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput1Header.Text), 32));
            checkAndSendCommand(0x0220, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput2Header.Text), 32));
            checkAndSendCommand(0x0240, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = (PadBytes(Encoding.ASCII.GetBytes(txtInput3Header.Text), 32));
            checkAndSendCommand(0x0260, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            if (sendnow) Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }
        
        
        private void btnWriteInputSettings_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {
                sendWriteInputSettings(true);
            }
        }

        #endregion

        #region Authorization
        /// <summary>
        /// Seven flag bytes, each 1 for checked and 0 for unchecked, in a fixed order. The fifth
        /// position is always 0. The external power cut flag is sent on its own at 0x0098.
        /// </summary>
        private void sendWriteAuthSettings(bool sendnow)
        {
            byte[] btInput=new byte[7]{Convert.ToByte(chkCallforSMS.Checked),
                                        Convert.ToByte(chkSMSFormat.Checked),
                                        Convert.ToByte(chkRejectCall.Checked),
                            Convert.ToByte(chkTrackerOn.Checked),0,
                            Convert.ToByte(chkGPSBinding.Checked),Convert.ToByte(chkLEDOff.Checked)};
            checkAndSendCommand(0x0090, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = new byte[1] { Convert.ToByte(chkExtPowerCut.Checked) };
            checkAndSendCommand(0x0098, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);

            if (sendnow) Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }
        
        private void btnWriteAuth_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {
                sendWriteAuthSettings(true);
            }
        }
        #endregion
        #region Geo Fence
        private void sendWriteGeoFence(bool sendnow)
        {
            // Latitude and longitude are scaled by 1,000,000 into signed 32-bit integers, so
            // 22.543210 becomes 22543210 and southern or western values stay negative.
            byte[] btInput=BitConverter.GetBytes(Convert.ToInt32(numLatitude.Value * 1000000));
            checkAndSendCommand(0x10E, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = BitConverter.GetBytes(Convert.ToInt32(numLongitude.Value * 1000000));
            checkAndSendCommand(0x112, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            btInput = BitConverter.GetBytes(Convert.ToUInt32(numRadius.Value));
            checkAndSendCommand(0x116, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            // Bit 0 is the out-of-fence alarm and bit 1 the in-fence alarm, so both checked gives
            // 1 + 2 = 3.
            btInput = new byte[1] { Convert.ToByte(Convert.ToByte(chkOutAlarm.Checked) + Convert.ToByte(chkInAlarm.Checked) * 2) };
            checkAndSendCommand(0x011A, btInput, (ushort)btInput.Length, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            if (sendnow) Program.g_ClsGPSLogCOM.sendCommandInBuffer();
        }
        private void btnWriteGeoFence_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {
                sendWriteGeoFence(true);
            }
        }
        /// <summary>
        /// The request is sent only when the COM object exists and reports a connected device. The
        /// result comes back through SwitchProtocolResponsed.
        /// </summary>
        private void btnSwitchProtocol_Click(object sender, EventArgs e)
        {
            if (!_readingdata)
            {
                if (Program.g_ClsGPSLogCOM != null)
                {
                    if (Program.g_ClsGPSLogCOM.DeviceConnected)
                        Program.g_ClsGPSLogCOM.sendSwitchProtocol(false);
                    else
                        Program.MessageBoxShow(Message.NoFindDevice, Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Program.MessageBoxShow(Message.NoFindDevice, Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion
        /// <summary>
        /// May be called from any thread; off the UI thread, it re-invokes itself through Invoke so
        /// the message boxes and form change run on the UI thread.
        /// </summary>
        public void SwitchProtocolResponsed(bool success)
        {
            if (!this.InvokeRequired)
            {
                if (success)
                {
                    Program.MessageBoxShow(WinFormResource.SwicthProtocolOK,Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Thread.Sleep here runs on the UI thread, so the form stays unresponsive for
                    // two seconds before backToWaitingForm.
                    Thread.Sleep(2000);
                    backToWaitingForm();
                }
                else
                    Program.MessageBoxShow(WinFormResource.SwicthProtocolErr, Program.g_strTitleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                this.Invoke(new DeleSwitchProtocol(this.SwitchProtocolResponsed),
                                 new object[] { success });
        }

        /// <summary>
        /// Builds every group in order: authorization, geofence, GPRS, inputs, main and SMS. Each
        /// group is called with sendnow false, and everything is sent in one final call. Does
        /// nothing while a file is being loaded.
        /// </summary>
        private void writeAllData()
        {
            if (!_readingdata)
            {
                sendWriteAuthSettings(false);
                sendWriteGeoFence(false);
                sendWriteGPRSSettings(false);
                sendWriteInputSettings(false);
                sendWriteMainSettings(false);
                sendWriteSMSSettings(false);
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
            }       
            
        }

        /// <summary>
        /// After the user confirms, sends command 0xC5, which has no data payload, and sends it at
        /// once.
        /// </summary>
        private void btnClearBuffer_Click(object sender, EventArgs e)
        {
            if (Program.MessageBoxShow(Message.SureClearData, Program.g_strTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Information)
                                        == DialogResult.Yes)
            {
                checkAndSendCommand(0xC5, new byte[0], 0, EnumReadWrite.CommandWithOutData, EnumCommandType.WRITE_SETTINGS);
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
            }
        }

        /// <summary>
        /// Same as clearing the buffer, but with command 0xC6 for the flash memory.
        /// </summary>
        private void btnClearFlash_Click(object sender, EventArgs e)
        {
            if (Program.MessageBoxShow(Message.SureClearData, Program.g_strTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Information)
                                        == DialogResult.Yes)
            {
                checkAndSendCommand(0xC6, new byte[0], 0, EnumReadWrite.CommandWithOutData, EnumCommandType.WRITE_SETTINGS);
                Program.g_ClsGPSLogCOM.sendCommandInBuffer();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
