// Rules of Program and its helpers that the device and history jobs rest on.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using DataStructure;
using GPSLog.DB;
using NUnit.Framework;
using ProtocolClass;

namespace GPSLog.Tests
{
    /// <summary>
    /// These tests set Program's static fields and the process-wide current directory, so they
    /// cannot run beside each other.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ProgramTests
    {
        [Test]
        public void AlarmCodesBecomeTheirTextAndUnknownCodesStayNumbers()
        {
            Assert.AreEqual("Over speed", Program.getAlarmStringFromAlarmType(EnumAlarm.OverSpeed));
            // Crashed's text is "Impact". 200 is no alarm value, so it comes back as its decimal
            // number.
            Assert.AreEqual("Impact", Program.getAlarmStringFromAlarmType((uint)EnumAlarm.Crashed));
            Assert.AreEqual("200", Program.getAlarmStringFromAlarmType(200u));
        }

        [Test]
        public void SMSAuthorisationFlagsSurviveTheirByteLayout()
        {
            ClsAuthConfig auth = new ClsAuthConfig { SOS_Enable = true, Exit_Geo_Fence_Enable = true, Tow_Alarm_Enable = true, Listen_in_Enable = true, Auto_Answer_Incoming_Call_Enable = true };
            // The round trip through 12 bytes checks that the five set flags come back and three
            // unset ones stay false. That catches a bit placed differently when packing and
            // unpacking.
            ClsAuthConfig back = Program.bytesToSMSAuth(Program.AuthTo12Bytes(auth));
            Assert.IsTrue(back.SOS_Enable && back.Exit_Geo_Fence_Enable && back.Tow_Alarm_Enable && back.Listen_in_Enable && back.Auto_Answer_Incoming_Call_Enable);
            Assert.IsFalse(back.In2_Enable || back.Enter_Geo_Fence_Enable || back.Call_to_Activate_GPRS);
        }

        [Test]
        public void PortListTakesTheConfiguredPortWhenItExistsAndOnlyCOMNames()
        {
            string dir = StandIns.NewFolder();
            // The configured port is listed only when something of that name exists relative to
            // the current directory. The test fakes it with an empty file named COM12.
            Environment.CurrentDirectory = dir;
            Program.g_strCOMName = "COM12";
            CollectionAssert.DoesNotContain(Program.getPortsNameByOrder(), "COM12");
            File.WriteAllText(Path.Combine(dir, "COM12"), "");
            string[] ports = Program.getPortsNameByOrder();
            CollectionAssert.Contains(ports, "COM12");
            // The list must have no entry without the COM prefix.
            Assert.IsTrue(Array.TrueForAll(ports, p => p.StartsWith("COM")));
        }

        [Test]
        public void APortNameWithoutANumberIsNotOpened()
        {
            // This is reset first so a port object left by another test cannot make the null check
            // pass.
            Program.g_ClsGPSLogCOM = null;
            // "COMX" has no port number, so nothing is opened and false is returned.
            Assert.IsFalse(Program.IniGPSLogCOM("COMX", 115200));
            Assert.IsNull(Program.g_ClsGPSLogCOM);
            Assert.IsTrue(Galvovo.ClsValidate.ValidateNumber("-22.5"));
            // "-22.5" matches. "1.2.3" fails because the pattern allows at most one fractional
            // part.
            Assert.IsFalse(Galvovo.ClsValidate.ValidateNumber("1.2.3"));
        }

        [Test]
        public void TrackerIdIsSentAsHexDigits()
        {
            // "12345" padded with 'F' to 14 characters is "12345FFFFFFFFF". Read two digits at a
            // time, it gives 7 bytes: 12 34 5F FF FF FF FF.
            CollectionAssert.AreEqual(new byte[] { 0x12, 0x34, 0x5F, 0xFF, 0xFF, 0xFF, 0xFF }, Common.HexStringToBytes("12345".PadRight(14, 'F')));
        }

        [Test]
        public void OptionFileGivesTheModuleSettings()
        {
            // The settings are written to a copy so the shipped Option.xml is never changed.
            string file = Path.Combine(StandIns.NewFolder(), "Option.xml");
            StandIns.Copy(Path.Combine(StandIns.GPSLogBin, "Option.xml"), file);
            Program.g_Config = new System.Configuration.MyConfig.ClsConfig(file);
            Program.g_Config.Write("COMName", "COM7");
            Program.g_Config.Write("Skin", "3");
            // GetModuleValueFromXML copies the written values into Program's statics. Skin "3"
            // becomes g_intskin = 3.
            Program.GetModuleValueFromXML();
            Assert.AreEqual("COM7", Program.g_strCOMName);
            Assert.AreEqual(3, Program.g_intskin);
            // The remaining settings come from the shipped file as it is.
            Assert.IsTrue(Program.g_bolAutoUpgradeSoftware && Program.g_bolAutoCheckDeviceConnection);
            Assert.IsFalse(Program.g_bolMVT800ShowJalneria);
        }

        [Test]
        public void ExcelExportAddsOneWorksheetPerBlock()
        {
            string file = Path.Combine(StandIns.NewFolder(), "history.xls");
            for (int i = 0; i < 2; i++)
            {
                DataTable dt = new DataTable("history" + i);
                dt.Columns.Add("SN");
                dt.Rows.Add("imei" + i);
                // The second call loads the file written by the first and appends a second
                // worksheet.
                JExcel.DataTableToExcel(dt, file);
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // XPath finds default-namespace elements only through a mapped prefix, so ss is bound
            // to the spreadsheet URI.
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            XmlNodeList sheets = doc.SelectNodes("//ss:Worksheet", ns);
            Assert.AreEqual(2, sheets.Count);
            Assert.AreEqual("history1", sheets[1].Attributes["ss:Name"].Value);
            // In the second sheet, Data node [0] is the "SN" header and [1] is the row value
            // "imei1".
            Assert.AreEqual("imei1", sheets[1].SelectNodes(".//ss:Data", ns)[1].InnerText);
        }
    }

    [TestFixture]
    public class FrameTests
    {
        [Test]
        public void AFrameIsFoundAfterNoiseAndAFrameWithABadChecksumIsDropped()
        {
            byte[] good = GPSLog.SerialPort.ClsGPSLogCOM.BuildFrame(3, 2825, new byte[] { 1, 2, 3 });
            byte[] bad = GPSLog.SerialPort.ClsGPSLogCOM.BuildFrame(4, 1, new byte[] { 9 });
            // This corrupts one byte of the bad frame so its checksum no longer matches.
            bad[9] ^= 0xFF;
            // Three bytes of noise come before the corrupted frame and then the good one.
            List<byte> buf = new List<byte> { 0x00, 0x24, 0x41 };
            buf.AddRange(bad);
            buf.AddRange(good);
            byte cmd; uint offset;
            // TakeFrame skips the noise and the corrupted frame, returns the first valid payload
            // with its command and offset, and removes everything up to the end of that frame.
            // That is why the buffer ends empty.
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3 }, GPSLog.SerialPort.ClsGPSLogCOM.TakeFrame(buf, out cmd, out offset));
            Assert.AreEqual(3, cmd);
            Assert.AreEqual(2825u, offset);
            Assert.AreEqual(0, buf.Count);
        }

        [Test]
        public void APartFrameWaitsForTheRest()
        {
            byte[] f = GPSLog.SerialPort.ClsGPSLogCOM.BuildFrame(1, 0, new byte[] { 1 });
            List<byte> buf = new List<byte>(f);
            buf.RemoveAt(buf.Count - 1);
            byte cmd; uint offset;
            // A frame missing its last byte yields null and leaves the buffer as it was, so bytes
            // read later can complete it.
            Assert.IsNull(GPSLog.SerialPort.ClsGPSLogCOM.TakeFrame(buf, out cmd, out offset));
            Assert.AreEqual(f.Length - 1, buf.Count);
        }
    }
}
