// Starts the stand-ins and the built programs for the tests, each in a folder of its own.
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using NUnit.Framework;

namespace GPSLog.Tests
{
    /// <summary>
    /// Helpers that give each test its own temp folder, start the Python tracker and update service
    /// scripts or the built program under Mono with their output captured, and poll conditions
    /// against a deadline. Root is found by walking up from the test folder to the one holding
    /// stubs, and the script and program paths are built from it. StartTracker and
    /// StartUpdateService write the script's input file before launching it, then wait for the COM7
    /// link or port the script provides.
    /// </summary>
    static class StandIns
    {
        /// <summary>
        /// Computed once, when the class is first used.
        /// </summary>
        public static readonly string Root = findRoot();
        public static readonly string GPSLogBin = Path.Combine(Root, "001_GPSLog", "bin", "Debug", "net48");
        public const string IMEI = "353451040000001";

        static string findRoot()
        {
            string d = TestContext.CurrentContext.TestDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d);
            return d;
        }

        public static string NewFolder()
        {
            // A GUID in N format, 32 hex digits, makes each folder name unique; nothing here
            // deletes these folders.
            string d = Path.Combine(Path.GetTempPath(), "gpslogtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        public static void CopyFiles(string from, string to)
        {
            // Copies top-level files only, leaving out gpslog.mdb.
            foreach (string f in Directory.GetFiles(from))
                if (Path.GetFileName(f) != "gpslog.mdb")
                    Copy(f, Path.Combine(to, Path.GetFileName(f)));
        }

        // Not File.Copy: under Mono here its sendfile loop can spin forever when a signal cuts a call short.
        public static void Copy(string from, string to)
        {
            File.WriteAllBytes(to, File.ReadAllBytes(from));
        }

        static Process start(string file, string args, string dir)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args);
            // Shell execution must be off for the redirection and environment variables to apply.
            psi.UseShellExecute = false;
            psi.WorkingDirectory = dir;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // MONO_PATH points at the working folder, so assemblies placed there are found.
            psi.EnvironmentVariables["MONO_PATH"] = dir;
            Process p = Process.Start(psi);
            StringBuilder output = new StringBuilder();
            // Registered before reading starts, so OutputOf works at once.
            Output[p] = output;
            // Both streams share one builder; the handlers run on pool threads, so each append
            // takes the lock, and the null that ends each stream adds an empty line.
            DataReceivedEventHandler add = (o, e) => { lock (output) output.AppendLine(e.Data); };
            p.OutputDataReceived += add;
            p.ErrorDataReceived += add;
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>
        /// What each started process has printed so far.
        /// </summary>
        public static readonly ConcurrentDictionary<Process, StringBuilder> Output = new ConcurrentDictionary<Process, StringBuilder>();

        public static string OutputOf(Process p)
        {
            // Locks the same builder the writers use; the indexer throws for a process not started
            // here.
            lock (Output[p]) return Output[p].ToString();
        }

        /// <summary>
        /// The tracker stand-in, linked as dir/COM7; the log lines of its file are written first.
        /// </summary>
        public static Process StartTracker(string dir, string type, params string[] log)
        {
            // With no log lines, log.csv is still created, empty.
            File.WriteAllLines(Path.Combine(dir, "log.csv"), log);
            Process p = start("python3", Path.Combine(Root, "stubs", "Tracker", "tracker_standin.py") + " COM7 " + type + " log.csv", dir);
            // Waits up to ten seconds for the COM7 link and ignores the result, so a script that
            // fails to start shows up later as the port open failing.
            WaitFor(() => File.Exists(Path.Combine(dir, "COM7")), 10);
            return p;
        }

        public static Process StartUpdateService(string folder, params string[] list)
        {
            File.WriteAllLines(Path.Combine(folder, "update.txt"), list);
            Process p = start("python3", Path.Combine(Root, "stubs", "UpdateService", "update_service.py") + " " + folder + " 8731", folder);
            // Polls by connecting to loopback port 8731 until a connection is accepted, for up to
            // ten seconds.
            WaitFor(() => { try { new TcpClient("127.0.0.1", 8731).Close(); return true; } catch (SocketException) { return false; } }, 10);
            return p;
        }

        public static Process StartProgram(string dir, string exe)
        {
            return start("mono", exe, dir);
        }

        public static void Stop(Process p)
        {
            // Accepts null and kills only a process still running, without waiting for it to exit.
            if (p != null && !p.HasExited) p.Kill();
        }

        public static bool WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before any sleep, so one already true returns at once;
            // after that it is polled every 100 ms until the deadline passes.
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public static string Record(string time, double lat, double lng, double speed, int alarm, uint odometer)
        {
            // Invariant culture keeps '.' as the decimal point: Record(t, 22.5, 114, 10, 37, 3)
            // gives "t,22.500000,114.000000,10.00,20,90,37,1,3".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1:0.000000},{2:0.000000},{3:0.00},20,90,{4},1,{5}", time, lat, lng, speed, alarm, odometer);
        }
    }
}
