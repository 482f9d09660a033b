// The built programs started as a person would, under Xvfb, with the stand-ins.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NUnit.Framework;

namespace GPSLog.Tests
{
    /// <summary>
    /// windows() reads the whole display's window tree and xdotool types into whichever window has
    /// focus, so programs from another test running at once would disturb the checks.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ProgramRunTests
    {
        /// <summary>
        /// These are fields rather than locals so TearDown can stop whatever a test started, even
        /// when an assert fails midway.
        /// </summary>
        Process program, tracker, service, restarted;

        [TearDown]
        public void Stop()
        {
            StandIns.Stop(program);
            StandIns.Stop(tracker);
            StandIns.Stop(service);
            StandIns.Stop(restarted);
        }

        [Test]
        public void GPSLogOpensItsDatabaseOnlyWithOptionXml()
        {
            string dir = StandIns.NewFolder();
            StandIns.CopyFiles(StandIns.GPSLogBin, dir);
            // Without Option.xml the database must not be created. An absence cannot be waited
            // for, so a fixed pause is used before checking.
            File.Delete(Path.Combine(dir, "Option.xml"));
            program = StandIns.StartProgram(dir, "GPSLog.exe");
            Thread.Sleep(4000);
            Assert.IsFalse(File.Exists(Path.Combine(dir, "gpslog.mdb")));
            // The first instance is stopped before the same folder is reused.
            StandIns.Stop(program);

            StandIns.Copy(Path.Combine(StandIns.GPSLogBin, "Option.xml"), Path.Combine(dir, "Option.xml"));
            program = StandIns.StartProgram(dir, "GPSLog.exe");
            Assert.IsTrue(StandIns.WaitFor(() => File.Exists(Path.Combine(dir, "gpslog.mdb")), 20));
        }

        [Test]
        public void GPSLogEndsOnceItHasToldThatItsDatabaseCannotBeOpened()
        {
            string dir = StandIns.NewFolder();
            StandIns.CopyFiles(StandIns.GPSLogBin, dir);
            // No gpslog.mdb and nothing to create it from.
            File.Delete(Path.Combine(dir, "gpslog.sql"));
            program = StandIns.StartProgram(dir, "GPSLog.exe");
            // xwininfo prints each window name in quotes followed by a colon, so "\"OK\":" matches
            // the message box's OK button.
            Assert.IsTrue(StandIns.WaitFor(() => windows().Contains("\"OK\":"), 20), "no error box");
            // Return presses the focused OK button. The program must then exit on its own.
            Process.Start("xdotool", "key Return").WaitForExit();
            Assert.IsTrue(program.WaitForExit(10000), "GPSLog kept running");
        }

        [Test]
        public void GPSLogFindsTheTrackerAndItsMainWindowReadsTheSettings()
        {
            string dir = StandIns.NewFolder();
            StandIns.CopyFiles(StandIns.GPSLogBin, dir);
            // These two replacements are the only changes to the shipped Option.xml: the port COM7
            // and automatic upgrade off.
            File.WriteAllText(Path.Combine(dir, "Option.xml"), File.ReadAllText(Path.Combine(dir, "Option.xml"))
                .Replace("<COMName>COM1", "<COMName>COM7").Replace("<AutoUpgrade>True", "<AutoUpgrade>False"));
            // The trailing space in the expected "command 3 offset 266 " keeps an offset such as
            // 2660 from matching.
            tracker = StandIns.StartTracker(dir, "MVT800Jalneria");
            program = StandIns.StartProgram(dir, "GPSLog.exe");
            // The Jalneria block at 266 is read only by the MVT800 Jalneria window's settings sync.
            Assert.IsTrue(StandIns.WaitFor(() => StandIns.OutputOf(tracker).Contains("command 3 offset 266 "), 40), StandIns.OutputOf(tracker));
        }

        [Test]
        public void GPSLogAsksTheUpdateServiceAndOffersOnlyANewerVersion()
        {
            // One version is older and one newer than the built program. Only the newer one should
            // bring up the offer.
            foreach (string version in new[] { "0.0.0.1", "9.0.0.0" })
            {
                // The previous iteration's processes must end here, because TearDown runs only
                // once the whole test is over.
                Stop();
                string dir = StandIns.NewFolder();
                StandIns.CopyFiles(StandIns.GPSLogBin, dir);
                File.WriteAllText(Path.Combine(dir, "Option.xml"), File.ReadAllText(Path.Combine(dir, "Option.xml")).Replace("<COMName>COM1", "<COMName>COM7"));
                // The service is given an empty folder, so it has nothing to download. Only its
                // version answer matters here.
                service = StandIns.StartUpdateService(StandIns.NewFolder(), "Version=" + version, "MainApplication=GPSLog.exe");
                tracker = StandIns.StartTracker(dir, "MVT800Jalneria");
                program = StandIns.StartProgram(dir, "GPSLog.exe");
                // This waits until the service has written at least two line breaks.
                Assert.IsTrue(StandIns.WaitFor(() => StandIns.OutputOf(service).Split('\n').Length > 2, 40), StandIns.OutputOf(service));
                Thread.Sleep(3000);
                // The offer is a Yes/No box titled with the program's name.
                Assert.AreEqual(version == "9.0.0.0", windows().Contains("\" GPS Log\""), version);
            }
        }

        static string windows()
        {
            // Redirecting output needs UseShellExecute false. ReadToEnd returns once xwininfo
            // closes its output.
            Process tree = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
            return tree.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// This builds an installed GPSLog folder and a separate folder served by the update
        /// service, which lists four files under the given version and main program name. It
        /// returns the installed folder.
        /// </summary>
        string upgraderFolder(string version, string main = "GPSLog.exe")
        {
            // The upgrader ships in GPSLog's folder, which GPSLog starts it from.
            string dir = StandIns.NewFolder(), files = StandIns.NewFolder();
            StandIns.CopyFiles(StandIns.GPSLogBin, dir);
            StandIns.Copy(Path.Combine(StandIns.GPSLogBin, "GPSLog.exe"), Path.Combine(files, "GPSLog.exe"));
            File.WriteAllText(Path.Combine(files, "notes.txt"), "new notes");
            // A zero-length file checks that an empty download is written, not skipped. The check
            // is the length assert in the test below.
            File.WriteAllText(Path.Combine(files, "empty.txt"), "");
            // A small console program of Mono's, run from the sub-folder it is installed in.
            StandIns.Copy(Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "genxs.exe"), Path.Combine(files, "setup.exe"));
            // setup.exe is the only entry whose fourth field is true. notes.txt and empty.txt go
            // under \docs\ and setup.exe under \tools\.
            service = StandIns.StartUpdateService(files, "Version=" + version, "MainApplication=" + main,
                "File=GPSLog.exe|\\|false|false||1.0.0.0", "File=notes.txt|\\docs\\|false|false||1.0.0.0",
                "File=empty.txt|\\docs\\|false|false||1.0.0.0", "File=setup.exe|\\tools\\|false|true||1.0.0.0");
            return dir;
        }

        [Test]
        public void TheUpgraderDownloadsANewerVersionAndStartsTheProgram()
        {
            string dir = upgraderFolder("2.0.0.0");
            program = StandIns.StartProgram(dir, "MMOnlineUpgrade.exe");
            Assert.IsTrue(program.WaitForExit(40000), "the upgrader did not finish");
            // The downloaded files must land under their listed sub-folders, and the temp folder
            // must be gone afterwards.
            Assert.AreEqual("new notes", File.ReadAllText(Path.Combine(dir, "docs", "notes.txt")));
            Assert.AreEqual(0, new FileInfo(Path.Combine(dir, "docs", "empty.txt")).Length);
            Assert.IsFalse(Directory.Exists(Path.Combine(dir, "temp")));
            // /proc/<pid>/cmdline holds a process's arguments. The match looks for the
            // backslash-joined path the upgrader started GPSLog with. Processes that end or cannot
            // be read count as no match.
            restarted = Array.Find(Process.GetProcesses(), p =>
            {
                try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(dir + "\\GPSLog.exe"); } catch (Exception) { return false; }
            });
            Assert.IsNotNull(restarted, "GPSLog was not started");
        }

        [Test]
        public void TheUpgraderLeavesTheNewestVersionAlone()
        {
            // System.Memory.dll is at 4.6.31308.1, newer than 4.6.4000.0 part by part.
            foreach (string[] offer in new[] { new[] { "1.0.0.0", "GPSLog.exe" }, new[] { "4.6.4000.0", "System.Memory.dll" } })
            {
                Stop();
                string dir = upgraderFolder(offer[0], offer[1]);
                program = StandIns.StartProgram(dir, "MMOnlineUpgrade.exe");
                Assert.IsTrue(program.WaitForExit(20000), offer[1]);
                // No docs folder means no file was downloaded for either offer.
                Assert.IsFalse(Directory.Exists(Path.Combine(dir, "docs")), offer[1]);
            }
        }
    }
}
