/*
 * Talks to the tracker over one serial port. Every message, both ways, is one frame:
 *   '$' '$' | command (1) | offset (4) | data length (2) | data | CRC-16/CCITT (2) | CR LF
 * with numbers big-endian and the CRC taken over command, offset, length and data. Commands are
 * queued as ClsMLGCommand and sent one at a time: each reply raises the event of its kind and
 * sends the next command. A log read asks for the records from an index, stores each batch in
 * Program.g_DataBase under the tracker's IMEI, and asks for the next batch until none are left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DataStructure;
using Galvovo.SerialPort;

namespace GPSLog.SerialPort
{
    /// <summary>
    /// Three threads meet here: readLoop on its own thread, onTimer on thread-pool threads, and the
    /// forms' calls. m_lock guards the queue, the waiting command, the receive buffer and the
    /// timestamps. Events are raised outside the lock on whichever thread saw the reply or the
    /// timeout.
    /// </summary>
    public class ClsGPSLogCOM
    {
        /// <summary>
        /// The command byte goes in frame byte 2, and onFrame routes each reply on the same byte,
        /// so a reply must carry its request's command.
        /// </summary>
        public const byte CMD_TEST = 1, CMD_DEVICE_INFO = 2, CMD_READ = 3, CMD_WRITE = 4, CMD_COMMAND = 5,
                          CMD_READ_LOG = 6, CMD_PAUSE = 7, CMD_SWITCH_PROTOCOL = 8, CMD_READ_OBD = 9, CMD_READ_SPEEDLOG = 10;
        /// <summary>
        /// Bytes of one log record: time (Unix seconds), latitude and longitude (millionths of a
        /// degree), speed (hundredths), altitude, direction, event code, GPS valid, odometer.
        /// </summary>
        public const int RECORD_SIZE = 24;

        /// <summary>
        /// Each row's three events serve the plain log, OBD fault and speed-log reads in that
        /// order; onLogBatch picks one by the reply's command byte.
        /// </summary>
        public event DeleDataReceived EvnDataReceived, EvnSpeedLogReceived, EvnOBDFaultReceived;
        public event DeleReadPaused EvnPaused, EvnSpeedLogPaused, EvnOBDFaultPaused;
        public event DeleReadDataCompleted EvnReadCompleted, EvnSpeedLogCompleted, EvnOBDFaultCompleted;
        public event DeleDeleteDataResponsed EvnDeleteDataResponsed;
        public event DeleTestDeviceConnected EvnTestDeviceConnected;
        public event DeleWriteDataResponsed EvnWriteDataResponsed;
        public event DeleReadDataResponsed EvnReadDataResponsed;
        public event DeleCommandStatus EvnCommandStatus;
        public event DeleDeviceInfoResponsed EvnDeviceInfoResponsed;
        public event DeleSwitchProtocol EvnSwitchProtocol;

        public System.IO.Ports.SerialPort COMClass;
        public EnumProtocolType DeviceType = EnumProtocolType.MVT600;
        /// <summary>
        /// Every record parsed during a log read is stored under this value exactly as it stands,
        /// so it must be set before the read starts.
        /// </summary>
        public string IMEI = "";
        public string SN = "";
        /// <summary>
        /// False while a log read runs; the forms queue no commands until it is true again.
        /// </summary>
        public bool ReadingPaused = true;
        /// <summary>
        /// Any test reply sets this true, and a failed test or CloseCOMPort sets it false; the
        /// background test only runs while it is true.
        /// </summary>
        public bool DeviceConnected = false;

        /// <summary>
        /// The head stays in the list while it waits for its reply and only finishCommand removes
        /// it, so Count includes the command in flight.
        /// </summary>
        private readonly List<ClsMLGCommand> m_commands = new List<ClsMLGCommand>();
        /// <summary>
        /// Progress total: 0 when idle, raised to the queue length at each send, and bumped when
        /// commands are added mid-run. For example, with five queued, after three replies
        /// EvnCommandStatus gets (2, 5).
        /// </summary>
        private int m_total;
        /// <summary>
        /// Non-null while a sent command awaits its reply; this is what keeps a single queued
        /// command on the wire at a time.
        /// </summary>
        private ClsMLGCommand m_waiting;
        /// <summary>
        /// m_testing means a test frame is out, m_intervalTest that it was the background test,
        /// m_check enables that test, and m_pausing ends a log read after its current batch.
        /// </summary>
        private bool m_testing, m_intervalTest, m_check, m_pausing;
        /// <summary>
        /// m_sent is when the last frame went out, used for timeouts; m_lastTraffic is when bytes
        /// last arrived or the last background test began, used for the five-second quiet check.
        /// </summary>
        private DateTime m_sent, m_lastTraffic = DateTime.Now;
        /// <summary>
        /// Holds bytes read but not yet taken as frames, including a partial frame across reads.
        /// </summary>
        private readonly List<byte> m_received = new List<byte>();
        private System.Threading.Timer m_timer;
        private Thread m_reader;
        private readonly object m_lock = new object();
        /// <summary>
        /// Seconds a reply may take before the command counts as failed.
        /// </summary>
        public int ReplyTimeout = 3;

        public ClsGPSLogCOM(ClsComSettings settings)
        {
            COMClass = new System.IO.Ports.SerialPort("COM" + settings.PortIndex, settings.BaudRate);
            // A 100 ms read timeout makes Read return regularly, so readLoop rechecks IsOpen and
            // ends soon after the port closes.
            COMClass.ReadTimeout = 100;
        }

        public bool IsPortOpen
        {
            get { return COMClass.IsOpen; }
        }

        public bool OpenCOMPort()
        {
            COMClass.Open();
            m_reader = new Thread(readLoop);
            // A background thread, so it does not keep the process alive.
            m_reader.IsBackground = true;
            m_reader.Start();
            return COMClass.IsOpen;
        }

        public void CloseCOMPort()
        {
            // Stops timeouts and background tests; the reader thread ends by itself once IsOpen is
            // false or Read throws.
            if (m_timer != null) m_timer.Dispose();
            DeviceConnected = false;
            if (COMClass.IsOpen) COMClass.Close();
        }

        /// <summary>
        /// Starts the once-a-second check for replies that are overdue and, while startCheck is
        /// on, the connection test after five quiet seconds.
        /// </summary>
        public void startTimers()
        {
            // First tick after one second, then every second, on thread-pool threads, so onTimer
            // may run at the same time as readLoop.
            m_timer = new System.Threading.Timer(onTimer, null, 1000, 1000);
        }

        /// <summary>
        /// m_check only gates the background test; overdue replies are still detected while it is
        /// off.
        /// </summary>
        public void startCheck() { m_check = true; }
        public void stopCheck() { m_check = false; }

        public void sendTestDeviceCommand()
        {
            // The flags are set before the frame goes out, so an immediate reply finds m_testing
            // set. The test bypasses the queue, and m_intervalTest false makes its success
            // reported.
            lock (m_lock) { m_testing = true; m_intervalTest = false; }
            sendFrame(CMD_TEST, 0, new byte[0]);
        }

        public void sendReadDeviceInfo()
        {
            addCommandToBuffer(0, new byte[0], 0, EnumReadWrite.ReadDeviceInfo, EnumCommandType.READ_ALL_MAIN_SETTINGS);
        }

        public void addCommandToBuffer(uint offset, byte[] data, ushort len, EnumReadWrite readwrite, EnumCommandType cmdtype)
        {
            lock (m_lock)
            {
                m_commands.Add(new ClsMLGCommand(offset, data, len, readwrite, cmdtype));
                // Grows the total only during a run; when idle, the next send sets it from the
                // queue length.
                if (m_total > 0) m_total++;
            }
        }

        public int getCommandListCount()
        {
            lock (m_lock) return m_commands.Count;
        }

        public void clearCommandList()
        {
            // Dropping m_waiting as well makes onFrame ignore a reply still on its way, except
            // test and protocol replies.
            lock (m_lock) { m_commands.Clear(); m_waiting = null; m_total = 0; }
        }

        /// <summary>
        /// Sends the first queued command unless one is already waiting for its reply.
        /// </summary>
        public void sendCommandInBuffer()
        {
            ClsMLGCommand cmd;
            lock (m_lock)
            {
                // Returns at once when busy or empty, so callers may call it after every enqueue.
                if (m_waiting != null || m_commands.Count == 0) return;
                // For example, if five commands are queued and m_total is 0, it becomes 5.
                if (m_total < m_commands.Count) m_total = m_commands.Count;
                // The command is peeked, not dequeued; it leaves the list in finishCommand.
                cmd = m_waiting = m_commands[0];
            }
            switch (cmd.ReadWrite)
            {
                // Read carries the wanted length as two big-endian data bytes; for example, 300
                // gives 0x01 0x2C.
                case EnumReadWrite.Read: sendFrame(CMD_READ, cmd.Offset, lengthBytes(cmd.Len)); break;
                case EnumReadWrite.Write: sendFrame(CMD_WRITE, cmd.Offset, cmd.Data); break;
                case EnumReadWrite.ReadDeviceInfo: sendFrame(CMD_DEVICE_INFO, 0, new byte[0]); break;
                case EnumReadWrite.CommandWithOutData: sendFrame(CMD_COMMAND, cmd.Offset, new byte[0]); break;
                // Cleared before sending, so the forms see a read as running from the first
                // request.
                case EnumReadWrite.ReadLogData: ReadingPaused = false; sendFrame(CMD_READ_LOG, cmd.Offset, new byte[0]); break;
                case EnumReadWrite.ReadOBDProblem: ReadingPaused = false; sendFrame(CMD_READ_OBD, cmd.Offset, new byte[0]); break;
                case EnumReadWrite.ReadSpeedLog: ReadingPaused = false; sendFrame(CMD_READ_SPEEDLOG, cmd.Offset, new byte[0]); break;
            }
        }

        /// <summary>
        /// Stops a running log read after the batch in flight; EvnPaused follows its reply.
        /// </summary>
        public void sendPause()
        {
            // Only a flag, and nothing is sent. onLogBatch checks it when the next batch arrives
            // and clears it when it stops the read.
            m_pausing = true;
        }

        public void sendSwitchProtocol(bool back)
        {
            // Sent directly, not queued. The data byte is 0 to go back, otherwise the Jalneria
            // value cast to a byte; the reply raises EvnSwitchProtocol.
            sendFrame(CMD_SWITCH_PROTOCOL, 0, new byte[] { (byte)(back ? 0 : EnumProtocolType.Jalneria) });
        }

        private static byte[] lengthBytes(ushort len)
        {
            return new byte[] { (byte)(len >> 8), (byte)len };
        }

        public static ushort Crc16(byte[] buf, int start, int count)
        {
            // CRC-16/CCITT-FALSE: start 0xFFFF, polynomial 0x1021, MSB first, no reflection and no
            // final XOR.
            ushort crc = 0xFFFF;
            for (int i = start; i < start + count; i++)
            {
                crc ^= (ushort)(buf[i] << 8);
                for (int b = 0; b < 8; b++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        public static byte[] BuildFrame(byte cmd, uint offset, byte[] data)
        {
            // The 13 overhead bytes are 2 start, 1 command, 4 offset, 2 length, 2 CRC and CR LF,
            // so empty data gives a 13-byte frame.
            byte[] f = new byte[data.Length + 13];
            f[0] = f[1] = (byte)'$';
            f[2] = cmd;
            // Program.reverseBytes puts BitConverter's output into the frame's big-endian order;
            // for example, offset 258 goes out as 00 00 01 02.
            Array.Copy(Program.reverseBytes(BitConverter.GetBytes(offset), 0, 4), 0, f, 3, 4);
            Array.Copy(lengthBytes((ushort)data.Length), 0, f, 7, 2);
            Array.Copy(data, 0, f, 9, data.Length);
            // The CRC covers bytes 2 to 8 + len, that is from the command to the end of the data,
            // not the '$' marks or the CR LF.
            ushort crc = Crc16(f, 2, data.Length + 7);
            f[data.Length + 9] = (byte)(crc >> 8);
            f[data.Length + 10] = (byte)crc;
            f[data.Length + 11] = 13;
            f[data.Length + 12] = 10;
            return f;
        }

        /// <summary>
        /// Takes the first whole frame out of buf: its command, offset and data. Bytes before a
        /// frame start, and frames whose CRC does not match, are dropped. Null while no whole
        /// frame has arrived.
        /// </summary>
        public static byte[] TakeFrame(List<byte> buf, out byte cmd, out uint offset)
        {
            cmd = 0; offset = 0;
            while (buf.Count >= 2 && (buf[0] != '$' || buf[1] != '$')) buf.RemoveAt(0);
            if (buf.Count < 13) return null;
            byte[] head = buf.GetRange(0, 9).ToArray();
            // The length sits big-endian in bytes 7 and 8; for example, 0x00 0x1C gives 28, so the
            // frame needs 41 bytes.
            int len = (head[7] << 8) | head[8];
            // A partial frame stays in buf untouched for the next read.
            if (buf.Count < len + 13) return null;
            byte[] f = buf.GetRange(0, len + 13).ToArray();
            // The frame is removed before the check, so a bad frame is dropped rather than
            // re-examined.
            buf.RemoveRange(0, len + 13);
            // On a mismatch it recurses to try the next frame in what is left. The CR LF bytes are
            // never checked.
            if (Crc16(f, 2, len + 7) != (ushort)((f[len + 9] << 8) | f[len + 10]))
                return TakeFrame(buf, out cmd, out offset);
            cmd = f[2];
            offset = BitConverter.ToUInt32(Program.reverseBytes(f, 3, 4), 0);
            byte[] data = new byte[len];
            Array.Copy(f, 9, data, 0, len);
            return data;
        }

        /// <summary>
        /// One log record as the tracker stores it, under the IMEI given.
        /// </summary>
        public static ClsLocationInfo ParseRecord(byte[] d, int at, string imei)
        {
            ClsLocationInfo info = new ClsLocationInfo();
            info.IMEIID = imei;
            // Unix seconds give a DateTime of Unspecified kind; no time-zone conversion is
            // applied.
            info.GpsInfo.GPSTime = new DateTime(1970, 1, 1).AddSeconds(BitConverter.ToUInt32(Program.reverseBytes(d, at, 4), 0));
            // Signed, so south and west come out negative; for example, 22543096 gives 22.543096.
            info.GpsInfo.Latitude = BitConverter.ToInt32(Program.reverseBytes(d, at + 4, 4), 0) / 1000000.0;
            info.GpsInfo.Longitude = BitConverter.ToInt32(Program.reverseBytes(d, at + 8, 4), 0) / 1000000.0;
            // For example, 6050 gives 60.5.
            info.GpsInfo.Speed = BitConverter.ToUInt16(Program.reverseBytes(d, at + 12, 2), 0) / 100.0;
            info.GpsInfo.Altitude = BitConverter.ToInt16(Program.reverseBytes(d, at + 14, 2), 0);
            info.GpsInfo.Direction = BitConverter.ToInt16(Program.reverseBytes(d, at + 16, 2), 0);
            // A single byte, so codes above 255 cannot occur; unnamed codes keep their number.
            info.DeviceState.Alarm = (EnumAlarm)d[at + 18];
            info.GpsInfo.GPSValid = d[at + 19] != 0;
            info.Odometers = BitConverter.ToUInt32(Program.reverseBytes(d, at + 20, 4), 0);
            return info;
        }

        private void sendFrame(byte cmd, uint offset, byte[] data)
        {
            byte[] f = BuildFrame(cmd, offset, data);
            // Stamped for every frame, including tests and batch requests, so each batch restarts
            // the reply timeout.
            lock (m_lock) m_sent = DateTime.Now;
            try
            {
                // Write errors only go to debug output; a queued command then stays waiting until
                // onTimer times it out.
                COMClass.Write(f, 0, f.Length);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        private void readLoop()
        {
            byte[] buf = new byte[1024];
            while (COMClass.IsOpen)
            {
                int n;
                // A read timeout just loops again; any other exception, such as the port closing,
                // ends the thread.
                try { n = COMClass.Read(buf, 0, buf.Length); }
                catch (TimeoutException) { continue; }
                catch (Exception) { break; }
                byte cmd; uint offset; byte[] data;
                lock (m_lock)
                {
                    for (int i = 0; i < n; i++) m_received.Add(buf[i]);
                    // Any bytes, noise included, postpone the background test.
                    m_lastTraffic = DateTime.Now;
                }
                while (true)
                {
                    // Frames are taken under the lock but handled outside it, so the timer thread
                    // is not blocked while handlers run.
                    lock (m_lock) data = TakeFrame(m_received, out cmd, out offset);
                    if (data == null) break;
                    onFrame(cmd, offset, data);
                }
            }
        }

        private void onTimer(object state)
        {
            bool timedOut, testFailed = false, interval = false;
            ClsMLGCommand cmd;
            lock (m_lock)
            {
                // With ReplyTimeout 3, a frame sent at t = 0 fails on the first tick after 3 s, so
                // 3 to 4 s later.
                timedOut = (m_testing || m_waiting != null) && (DateTime.Now - m_sent).TotalSeconds > ReplyTimeout;
                cmd = m_waiting;
                // A test timeout takes precedence; a waiting command that is also overdue is
                // handled on a later tick.
                if (timedOut && m_testing) { testFailed = true; interval = m_intervalTest; m_testing = false; }
            }
            if (testFailed)
            {
                DeviceConnected = false;
                // Failure is reported for background tests too, with interval true, while
                // background successes stay silent.
                if (EvnTestDeviceConnected != null) EvnTestDeviceConnected(false, interval);
            }
            else if (timedOut)
            {
                // A timed-out command is dropped like an answered one so the queue moves on; only
                // writes report the failure.
                finishCommand();
                if (cmd.ReadWrite == EnumReadWrite.Write && EvnWriteDataResponsed != null) EvnWriteDataResponsed(false);
                sendCommandInBuffer();
            }
            else if (m_check && DeviceConnected && cmd == null && (DateTime.Now - m_lastTraffic).TotalSeconds > 5)
            {
                // Resetting m_lastTraffic makes the next test wait another five quiet seconds.
                lock (m_lock) { m_testing = true; m_intervalTest = true; m_lastTraffic = DateTime.Now; }
                sendFrame(CMD_TEST, 0, new byte[0]);
            }
        }

        /// <summary>
        /// Drops the command that was answered and reports how many are left.
        /// </summary>
        private void finishCommand()
        {
            int left, total;
            lock (m_lock)
            {
                if (m_waiting != null) m_commands.Remove(m_waiting);
                m_waiting = null;
                left = m_commands.Count;
                total = m_total;
                // The progress total resets only once the queue is empty.
                if (left == 0) m_total = 0;
            }
            if (EvnCommandStatus != null) EvnCommandStatus(left, total);
        }

        private void onFrame(byte cmd, uint offset, byte[] data)
        {
            ClsMLGCommand waiting;
            lock (m_lock) waiting = m_waiting;
            switch (cmd)
            {
                // Test and protocol replies are handled with or without a waiting command and
                // never touch the queue.
                case CMD_TEST:
                    bool interval;
                    lock (m_lock) { m_testing = false; interval = m_intervalTest; }
                    DeviceConnected = true;
                    if (!interval && EvnTestDeviceConnected != null) EvnTestDeviceConnected(true, false);
                    return;
                case CMD_SWITCH_PROTOCOL:
                    if (EvnSwitchProtocol != null) EvnSwitchProtocol(data.Length > 0 && data[0] == 1);
                    return;
            }
            // Other replies that arrive with no command waiting, such as after clearCommandList or
            // a timeout, are dropped.
            if (waiting == null) return;
            switch (cmd)
            {
                case CMD_DEVICE_INFO:
                    if (EvnDeviceInfoResponsed != null) EvnDeviceInfoResponsed(data);
                    break;
                case CMD_READ:
                    if (EvnReadDataResponsed != null) EvnReadDataResponsed(waiting.CommandType, (ushort)offset, data);
                    break;
                case CMD_WRITE:
                    if (EvnWriteDataResponsed != null) EvnWriteDataResponsed(data.Length > 0 && data[0] == 1);
                    break;
                case CMD_COMMAND:
                    if (EvnDeleteDataResponsed != null) EvnDeleteDataResponsed(data.Length > 0 && data[0] == 1);
                    break;
                case CMD_READ_LOG:
                case CMD_READ_OBD:
                case CMD_READ_SPEEDLOG:
                    // onLogBatch finishes the command itself, so onFrame must not finish it again.
                    if (onLogBatch(cmd, offset, data)) return;
                    break;
            }
            finishCommand();
            sendCommandInBuffer();
        }

        /// <summary>
        /// A batch is the total record count (4 bytes) followed by the records from offset on.
        /// Returns true while more batches are asked for.
        /// </summary>
        private bool onLogBatch(byte cmd, uint offset, byte[] data)
        {
            // For example, 76 data bytes give a 4-byte total and (76 - 4) / 24 = 3 records; a
            // trailing partial record is ignored.
            uint total = BitConverter.ToUInt32(Program.reverseBytes(data, 0, 4), 0);
            int count = (data.Length - 4) / RECORD_SIZE;
            List<ClsLocationInfo> records = new List<ClsLocationInfo>();
            for (int i = 0; i < count; i++)
                records.Add(ParseRecord(data, 4 + i * RECORD_SIZE, IMEI));
            if (cmd == CMD_READ_LOG && records.Count > 0)
                Program.g_DataBase.addLocationInfoRecords(records);
            // For example, offset 100 with 3 records gives 103, the index asked for next.
            uint next = offset + (uint)count;
            DeleDataReceived received = cmd == CMD_READ_LOG ? EvnDataReceived : cmd == CMD_READ_OBD ? EvnOBDFaultReceived : EvnSpeedLogReceived;
            if (received != null) received((int)next, total);
            // The read stops on an empty batch, when next reaches total, or on a pause.
            if (count > 0 && next < total && !m_pausing)
            {
                // The next request goes out directly, not through the queue; the command stays
                // waiting and m_sent restarts its timeout.
                sendFrame(cmd, next, new byte[0]);
                return true;
            }
            ReadingPaused = true;
            finishCommand();
            if (m_pausing)
            {
                m_pausing = false;
                DeleReadPaused paused = cmd == CMD_READ_LOG ? EvnPaused : cmd == CMD_READ_OBD ? EvnOBDFaultPaused : EvnSpeedLogPaused;
                if (paused != null) paused();
            }
            else
            {
                DeleReadDataCompleted completed = cmd == CMD_READ_LOG ? EvnReadCompleted : cmd == CMD_READ_OBD ? EvnOBDFaultCompleted : EvnSpeedLogCompleted;
                if (completed != null) completed();
            }
            sendCommandInBuffer();
            // Always true here, because the command is already finished on this path too.
            return true;
        }
    }
}
