// The device jobs through ClsGPSLogCOM, against the tracker stand-in on a pseudo-terminal.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DataStructure;
using Galvovo.SerialPort;
using GPSLog.DB;
using GPSLog.SerialPort;
using NUnit.Framework;

namespace GPSLog.Tests
{
    /// <summary>
    /// Drives ClsGPSLogCOM over a serial link to a Python tracker script that answers on a
    /// pseudo-terminal, and checks these features: the device test, device info, settings writes
    /// and reads, reading the log into a Jet database, pausing, deleting, and the Jalneria main
    /// window's read and settings file buttons. Each test first calls connect or openWindow, which
    /// fill the fixture's folder, tracker and com fields. TearDown then closes the port and kills
    /// the tracker. Replies arrive on other threads through events, so tests wait on
    /// ManualResetEvents for up to five seconds, or pump the window's messages. All tests share
    /// Program's static database, link and window fields, hence NonParallelizable.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class SerialLinkTests
    {
        /// <summary>
        /// The test's temp folder; the settings file test also looks in it for .mms files.
        /// </summary>
        string dir;
        /// <summary>
        /// The tracker script's process, killed in TearDown.
        /// </summary>
        Process tracker;
        /// <summary>
        /// The link under test; TearDown closes its port when one was made.
        /// </summary>
        ClsGPSLogCOM com;

        /// <summary>
        /// Gives a test a new folder, a database there set up from a copy of gpslog.sql, and a
        /// tracker script playing the given log lines, then opens the port and starts com's timers;
        /// the port open must succeed.
        /// </summary>
        void connect(params string[] log)
        {
            dir = StandIns.NewFolder();
            StandIns.Copy(Path.Combine(StandIns.GPSLogBin, "gpslog.sql"), Path.Combine(dir, "gpslog.sql"));
            // Program.g_DataBase is static, so each connect replaces the database used by every
            // later store and query.
            Program.g_DataBase = new ClsDB("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dir + "\\gpslog.mdb");
            tracker = StandIns.StartTracker(dir, "MVT800Jalneria", log);
            // The tracker is linked as COM7 inside this folder and the port is opened with index
            // 7, so the current directory has to be switched before the open.
            Environment.CurrentDirectory = dir;
            com = new ClsGPSLogCOM(new ClsComSettings { PortIndex = 7, BaudRate = 115200 });
            Assert.IsTrue(com.OpenCOMPort());
            com.startTimers();
        }

        [TearDown]
        public void Stop()
        {
            // com stays null when a test failed before creating it; StandIns.Stop accepts a null
            // tracker as well.
            if (com != null) com.CloseCOMPort();
            StandIns.Stop(tracker);
        }

        /// <summary>
        /// Reads the device info block: the handler stores the payload and signals, the request is
        /// queued and sent, and the handler is removed again so later calls do not fire it.
        /// </summary>
        byte[] deviceInfo()
        {
            byte[] info = null;
            ManualResetEvent got = new ManualResetEvent(false);
            DeleDeviceInfoResponsed h = d => { info = d; got.Set(); };
            com.EvnDeviceInfoResponsed += h;
            com.sendReadDeviceInfo();
            com.sendCommandInBuffer();
            // Fails the test after five seconds without a reply, in which case the handler stays
            // attached.
            Assert.IsTrue(got.WaitOne(5000), "no device info");
            com.EvnDeviceInfoResponsed -= h;
            return info;
        }

        [Test]
        public void FindsTheTrackerAndReadsItsDeviceInfo()
        {
            connect();
            bool connected = false;
            ManualResetEvent tested = new ManualResetEvent(false);
            // Both the event's flag and the DeviceConnected property have to report the tracker as
            // found.
            com.EvnTestDeviceConnected += (ok, interval) => { connected = ok; tested.Set(); };
            com.sendTestDeviceCommand();
            Assert.IsTrue(tested.WaitOne(5000));
            Assert.IsTrue(connected && com.DeviceConnected);

            byte[] info = deviceInfo();
            // The first two bytes, reversed by Program.reverseBytes before BitConverter reads
            // them, give the device type.
            Assert.AreEqual(EnumDeviceTypeForMM.MVT800Jalneria, (EnumDeviceTypeForMM)BitConverter.ToUInt16(Program.reverseBytes(info, 0, 2), 0));
            // From offset 27 to the end the block is read as ASCII text, which must contain the
            // IMEI.
            StringAssert.Contains(StandIns.IMEI, System.Text.Encoding.ASCII.GetString(info, 27, info.Length - 27));
        }

        [Test]
        public void WritesASettingThenReadsItBackWithItsCommandType()
        {
            connect();
            bool written = false;
            byte[] read = null;
            // Starts at WRITE_SETTINGS, so a read reported with the write's type instead of its
            // own fails the check below.
            EnumCommandType type = EnumCommandType.WRITE_SETTINGS;
            List<int> left = new List<int>();
            ManualResetEvent done = new ManualResetEvent(false);
            com.EvnWriteDataResponsed += ok => written = ok;
            com.EvnReadDataResponsed += (t, offset, data) => { type = t; read = data; };
            // Each status report adds its left and total counts as a pair; done is signalled once
            // nothing is left.
            com.EvnCommandStatus += (l, total) => { left.Add(l); left.Add(total); if (l == 0) done.Set(); };
            // Writes the two bytes of "86", length 2, under 186; the read below uses the same 186
            // with length 8.
            com.addCommandToBuffer(186, new byte[] { (byte)'8', (byte)'6' }, 2, EnumReadWrite.Write, EnumCommandType.WRITE_SETTINGS);
            com.sendCommandInBuffer();
            // Queued while the write waits for its reply: the total counts it too.
            com.addCommandToBuffer(186, new byte[0], 8, EnumReadWrite.Read, EnumCommandType.READ_GTVT_MAIN_SETTINGS);
            Assert.IsTrue(done.WaitOne(5000));
            Assert.IsTrue(written);
            Assert.AreEqual(EnumCommandType.READ_GTVT_MAIN_SETTINGS, type);
            // The eight bytes read back are the two written, 0x38 and 0x36, followed by six zeros.
            CollectionAssert.AreEqual(new byte[] { 0x38, 0x36, 0, 0, 0, 0, 0, 0 }, read);
            // As pairs of left and total: after the write, one of two commands is left; after the
            // read, none of two.
            CollectionAssert.AreEqual(new[] { 1, 2, 0, 2 }, left);
        }

        [Test]
        public void ReadsTheLogIntoTheDatabaseAndDeletesItOnTheDevice()
        {
            // The log lines are out of time order: the middle one first, then the earliest, then
            // the latest.
            connect(StandIns.Record("2026-12-01 08:05:00", 22.548, 114.062, 45.5, 37, 104500),
                    StandIns.Record("2026-12-01 08:00:00", -22.5, -114.25, 0, 19, 100000),
                    StandIns.Record("2026-12-01 08:10:00", 22.5525, 114.0701, 61.25, 37, 110250));
            // The device info is read and com.IMEI set before the log read, and the records are
            // then found under that IMEI.
            deviceInfo();
            com.IMEI = StandIns.IMEI;
            List<int> progress = new List<int>();
            ManualResetEvent completed = new ManualResetEvent(false);
            com.EvnDataReceived += (readed, total) => progress.Add(readed);
            com.EvnReadCompleted += () => completed.Set();
            com.addCommandToBuffer(0, new byte[0], 0, EnumReadWrite.ReadLogData, EnumCommandType.READ_EXT_LOG);
            com.sendCommandInBuffer();
            Assert.IsTrue(completed.WaitOne(5000));
            // A single progress report, with all three records read.
            CollectionAssert.AreEqual(new[] { 3 }, progress);
            // ReadingPaused also reads true after a read that ran to completion.
            Assert.IsTrue(com.ReadingPaused);

            // Results come newest first: index 0 is the 08:10 record, 1 the 08:05 one and 2 the
            // 08:00 one.
            List<ClsLocationInfo> records = Program.g_DataBase.getLocationInfoRecord(new DateTime(2026, 12, 1), new DateTime(2026, 12, 2), 1, StandIns.IMEI, -1);
            Assert.AreEqual(3, records.Count);
            Assert.AreEqual(new DateTime(2026, 12, 1, 8, 0, 0), records[2].GpsInfo.GPSTime);
            // The earliest record's negative latitude and longitude must survive the round trip.
            Assert.AreEqual(-22.5, records[2].GpsInfo.Latitude, 1e-9);
            Assert.AreEqual(-114.25, records[2].GpsInfo.Longitude, 1e-9);
            // That record was logged with alarm 19 and must come back as OverSpeed.
            Assert.AreEqual(EnumAlarm.OverSpeed, records[2].DeviceState.Alarm);
            Assert.AreEqual(45.5, records[1].GpsInfo.Speed, 1e-9);
            Assert.AreEqual(110250u, records[0].Odometers);
            // The fresh database lists this IMEI and no other.
            CollectionAssert.AreEqual(new[] { StandIns.IMEI }, Program.g_DataBase.getAllIMEI());

            bool deleted = false;
            ManualResetEvent answered = new ManualResetEvent(false);
            com.EvnDeleteDataResponsed += ok => { deleted = ok; answered.Set(); };
            // Command 0xC6 is sent without data; its reply arrives through EvnDeleteDataResponsed.
            com.addCommandToBuffer(0xC6, new byte[0], 0, EnumReadWrite.CommandWithOutData, EnumCommandType.WRITE_SETTINGS);
            com.sendCommandInBuffer();
            Assert.IsTrue(answered.WaitOne(5000));
            Assert.IsTrue(deleted);
            // A new device info block is read afterwards: its four bytes at offset 19, reversed
            // and read as UInt32, must be zero.
            Assert.AreEqual(0u, BitConverter.ToUInt32(Program.reverseBytes(deviceInfo(), 19, 4), 0));
        }

        // A log of count records a minute apart from 08:00 on 2026-12-01, the odometer counting them.
        static string[] minuteLog(int count)
        {
            string[] log = new string[count];
            // Minute i is written as two digits, so count must stay at most 60 for every time to
            // be valid; the odometer is i, starting at 0.
            for (int i = 0; i < count; i++)
                log[i] = StandIns.Record("2026-12-01 08:" + i.ToString("00") + ":00", 22.5, 114, 10, 37, (uint)i);
            return log;
        }

        // Waits with the window's messages handled, as its replies come through Invoke.
        static bool pump(Func<bool> done)
        {
            // Polls every 100 ms for up to 20 seconds, running queued window messages before each
            // check; returns false on timeout, and callers assert on the state afterwards.
            return StandIns.WaitFor(() => { Application.DoEvents(); return done(); }, 20);
        }

        // A fresh Jalneria window connected to the stand-in, as the waiting window leaves it once it
        // has found a Jalneria tracker, with its settings synced; message boxes stay shut.
        FrmMainMVT800Jalneria openWindow(params string[] log)
        {
            connect(log);
            com.sendTestDeviceCommand();
            // Waits up to five seconds for the link to report the tracker connected.
            Assert.IsTrue(StandIns.WaitFor(() => com.DeviceConnected, 5));
            // Set before the window is built and shown, since it is constructed without arguments.
            Program.g_ClsGPSLogCOM = com;
            Program.g_devicetype = EnumDeviceTypeForMM.MVT800Jalneria;
            Program.g_strLanguage = "";
            Program.g_bolAutoUpgradeSoftware = false;
            Program.g_bolHasModalForm = true;
            FrmMainMVT800Jalneria main = Program.g_frmMainMVT800Jalneria = new FrmMainMVT800Jalneria { Connected = true };
            main.Show();
            Control trackerID = main.Controls.Find("txtTrackerID", true)[0];
            // Showing the window queues its settings reads; the wait ends once the tracker ID box
            // is filled and com's command list is empty, so nothing is still queued when the test
            // begins.
            pump(() => trackerID.Text != "" && com.getCommandListCount() == 0);
            Assert.AreEqual("13912345678", trackerID.Text);
            return main;
        }

        void closeWindow(FrmMainMVT800Jalneria main)
        {
            // Clearing the static form reference and modal flag keeps the next test from seeing
            // this window.
            main.Dispose();
            Program.g_frmMainMVT800Jalneria = null;
            Program.g_bolHasModalForm = false;
        }

        [Test]
        public void OneClickOnTheReadButtonOfAFreshWindowStoresTheWholeLog()
        {
            FrmMainMVT800Jalneria main = openWindow(minuteLog(15));
            try
            {
                ToolStrip bar = (ToolStrip)main.Controls.Find("toolStrip1", true)[0];
                bar.Items["butReadData"].PerformClick();
                ToolStripItem info = ((StatusStrip)main.Controls.Find("statusStrip1", true)[0]).Items["lblInfo"];
                // The read's replies reach the window through Invoke, so the wait pumps messages
                // until the status label reports completion.
                pump(() => info.Text == GPSLog.Resources.Message.ReadingDataComplete);
                Assert.AreEqual(GPSLog.Resources.Message.ReadingDataComplete, info.Text);
                // The window stores the records under the tracker ID shown in its box, not under
                // the IMEI constant.
                Assert.AreEqual(15, Program.g_DataBase.getLocationInfoRecord(new DateTime(2026, 12, 1), new DateTime(2026, 12, 2), 1, "13912345678", -1).Count);
                // The IMEI box of the search offers the new tracker once it drops down.
                ToolStripComboBox imei = (ToolStripComboBox)bar.Items["cmbSearchIMEI"];
                // The item count is checked only after the box is dropped down.
                imei.ComboBox.DroppedDown = true;
                Assert.AreEqual(1, imei.Items.Count);
                Assert.AreEqual("13912345678", imei.Items[0].ToString());
            }
            finally
            {
                closeWindow(main);
            }
        }

        // Answers the next file dialog the window opens: cancels it when path is null, else types
        // the path as its file name and confirms.
        static void answerFileDialog(string path)
        {
            // A WinForms timer ticks on this thread inside the message loop of the modal dialog
            // that PerformClick opens, so it can reach the dialog while the click is still
            // blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = null;
                // The dialog is found by its type name; when several are open, the last one listed
                // is used.
                foreach (Form f in Application.OpenForms) if (f.GetType().Name == "DialogForm") dialog = f;
                if (dialog == null) return;
                // Disposed as soon as a dialog is found, so each call answers only one dialog.
                timer.Dispose();
                if (path == null) { dialog.Close(); return; }
                // Only a plain ComboBox with the editable DropDown style gets the path; the exact
                // type check leaves out subclasses.
                foreach (Control c in all(dialog))
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
                // The confirming button is matched by its English caption, Save or Open.
                foreach (Control c in all(dialog))
                    if (c is Button && (c.Text == "Save" || c.Text == "Open")) ((Button)c).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Yields every descendant of parent, depth first, each control before its own children.
        /// </summary>
        static IEnumerable<Control> all(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in all(c)) yield return child;
            }
        }

        [Test]
        public void SettingsSavedToAFileLoadBackIntoTheWindow()
        {
            FrmMainMVT800Jalneria main = openWindow();
            try
            {
                Button save = (Button)main.Controls.Find("btnSaveSettings", true)[0], load = (Button)main.Controls.Find("btnLoadSettings", true)[0];
                Control country = main.Controls.Find("txtCountryCode", true)[0];
                // Cancelling the save dialog writes nothing, not even under the suggested name.
                answerFileDialog(null);
                save.PerformClick();
                // Any .mms file in the folder fails this check.
                CollectionAssert.IsEmpty(Directory.GetFiles(dir, "*.mms"));

                string file = Path.Combine(dir, "saved.mms");
                country.Text = "86";
                answerFileDialog(file);
                save.PerformClick();
                Assert.IsTrue(File.Exists(file));
                // A file saved before the GPS sleep mode was kept loads all the same.
                File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), "<GPSSleepMode>.*?</GPSSleepMode>", ""));
                country.Text = "";
                Program.g_DateLastMessageTime = DateTime.Now;
                answerFileDialog(file);
                load.PerformClick();
                // Loading the file brings back the country code cleared above.
                Assert.AreEqual("86", country.Text);
            }
            finally
            {
                closeWindow(main);
            }
        }

        [Test]
        public void PauseStopsTheLogReadAfterTheBatchInFlight()
        {
            // Twenty-five records, more than the first batch delivers.
            connect(minuteLog(25));
            com.IMEI = StandIns.IMEI;
            bool completed = false;
            ManualResetEvent paused = new ManualResetEvent(false);
            // Every progress report asks for a pause, so the first batch received triggers it.
            com.EvnDataReceived += (readed, total) => com.sendPause();
            com.EvnPaused += () => paused.Set();
            com.EvnReadCompleted += () => completed = true;
            com.addCommandToBuffer(0, new byte[0], 0, EnumReadWrite.ReadLogData, EnumCommandType.READ_EXT_LOG);
            com.sendCommandInBuffer();
            Assert.IsTrue(paused.WaitOne(5000));
            Assert.IsFalse(completed);
            Assert.IsTrue(com.ReadingPaused);
            // Only the batch in flight when the pause was asked for is stored: 10 of the 25
            // records.
            Assert.AreEqual(10, Program.g_DataBase.getLocationInfoRecord(new DateTime(2026, 12, 1), new DateTime(2026, 12, 2), 1, StandIns.IMEI, -1).Count);
        }

        [Test]
        public void ATrackerThatDoesNotAnswerIsReportedMissing()
        {
            dir = StandIns.NewFolder();
            // A pseudo-terminal whose other end is linked as COM7 but never read or written, so
            // the device test gets no reply; the script lives 60 seconds unless TearDown kills it
            // first.
            tracker = Process.Start(new ProcessStartInfo("python3", "-c \"import os,time; m,s=os.openpty(); os.symlink(os.ttyname(s),'COM7'); time.sleep(60)\"") { UseShellExecute = false, WorkingDirectory = dir });
            StandIns.WaitFor(() => File.Exists(Path.Combine(dir, "COM7")), 10);
            Environment.CurrentDirectory = dir;
            com = new ClsGPSLogCOM(new ClsComSettings { PortIndex = 7, BaudRate = 115200 });
            // Set to 1 before the timers start, so that the unanswered test can end within the
            // five-second wait below.
            com.ReplyTimeout = 1;
            com.OpenCOMPort();
            com.startTimers();
            // Nullable, so that no report at all is told apart from a false one.
            bool? connected = null;
            ManualResetEvent tested = new ManualResetEvent(false);
            com.EvnTestDeviceConnected += (ok, interval) => { connected = ok; tested.Set(); };
            com.sendTestDeviceCommand();
            Assert.IsTrue(tested.WaitOne(5000));
            Assert.IsFalse(connected.Value);
            Assert.IsFalse(com.DeviceConnected);
        }
    }
}
