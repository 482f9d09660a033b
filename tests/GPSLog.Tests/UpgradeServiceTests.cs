// The calls of the update web service proxy, against the update service stand-in.
using System.Diagnostics;
using System.IO;
using NUnit.Framework;

namespace GPSLog.Tests
{
    /// <summary>
    /// Starts the update service script over a folder holding one five-byte file and lines naming a
    /// version, a main program, that file and one SQL statement. It then points the web service
    /// proxy at the script and checks what each call returns. The file line's pipe-separated fields
    /// come back split across the out arrays, and size is the file's byte count.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class UpgradeServiceTests
    {
        Process service;

        [TearDown]
        public void Stop() { StandIns.Stop(service); }

        [Test]
        public void TheServiceNamesTheNewVersionItsFilesAndItsDatabaseStatements()
        {
            string files = StandIns.NewFolder();
            // Five bytes, so the size reported below is 5.
            File.WriteAllText(Path.Combine(files, "a.dll"), "12345");
            service = StandIns.StartUpdateService(files, "Version=2.1.0.0", "MainApplication=GPSLog.exe",
                "File=a.dll|\\lib\\|true|false|-x|1.0.0.0", "Sql=ALTER TABLE GPSLog ADD Note TEXT");
            MMUpgradeService.Service1 s = new MMUpgradeService.Service1 { Url = "http://127.0.0.1:8731/MMUpgradeService/Service.asmx" };
            Assert.AreEqual("2.1.0.0", s.GetLastSoftwareVersion());
            Assert.AreEqual("GPSLog.exe", s.GetMainApplicationName());
            string[] uri, name, path, param, from; bool[] regist, run; long size;
            Assert.IsTrue(s.GetDownloadFileInfo("1.0.0.0", out uri, out name, out path, out regist, out run, out param, out from, out size));
            // The download address comes back without a scheme.
            CollectionAssert.AreEqual(new[] { "127.0.0.1:8731/files/a.dll" }, uri);
            CollectionAssert.AreEqual(new[] { "\\lib\\" }, path);
            // The third field, true, becomes regist.
            CollectionAssert.AreEqual(new[] { true }, regist);
            CollectionAssert.AreEqual(new[] { "-x" }, param);
            Assert.AreEqual(5, size);
            string[] sql;
            Assert.IsTrue(s.GetDatabaseUpgradeString(out sql));
            CollectionAssert.AreEqual(new[] { "ALTER TABLE GPSLog ADD Note TEXT" }, sql);
        }
    }
}
