// The loopback HTTP server that serves the history map and takes the map's geofence callback.
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Galvovo.WebServer;
using NUnit.Framework;

namespace GPSLog.Tests
{
    /// <summary>
    /// Starts the program's own HTTP listening loop once for the whole fixture, on a free port.
    /// Against it, the tests fetch the history map page for two records, open the map from a
    /// history grid double-click and check the 404 for an unknown path. The geofence callback is
    /// instead sent to a ClsClient on a listener the test opens itself.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class WebServerTests
    {
        [OneTimeSetUp]
        public void Start()
        {
            Program.g_intHttpPort = ClsGetUseablePort.GetFirstAvailablePort();
            // The program's own listening loop, on a background thread so that the test run can end.
            new Thread(Program.HttpServerListening) { IsBackground = true }.Start();
            // Waits up to five seconds for the loop to publish its listener before any test sends
            // a request.
            StandIns.WaitFor(() => Program.g_HttpServerTcpListener != null, 5);
        }

        static string get(string path)
        {
            using (WebClient c = new WebClient())
                return c.DownloadString("http://127.0.0.1:" + Program.g_intHttpPort + path);
        }

        [Test]
        public void TheMapPageDrawsTheChosenRecords()
        {
            FrmHistoryMap map = new FrmHistoryMap();
            map.TrackerInfoAL.Add(new DataStructure.ClsLocationInfo());
            map.TrackerInfoAL[0].GpsInfo.Latitude = 22.5;
            map.TrackerInfoAL[0].GpsInfo.Longitude = 114.1;
            map.TrackerInfoAL.Add(new DataStructure.ClsLocationInfo());
            map.TrackerInfoAL[1].GpsInfo.Latitude = 22.6;
            map.TrackerInfoAL[1].GpsInfo.Longitude = 114.0;
            string page = new WebClient().DownloadString(map.MapUrl);
            StringAssert.Contains("<polyline", page);
            // The two points are fitted into 20 to 580 with north up: the first, at the lower
            // latitude and higher longitude, lands at 580,580 and the second at 20,20.
            StringAssert.Contains("points=\"580.0,580.0 20.0,20.0 \"", page);
            StringAssert.Contains("2 points", page);
        }

        [Test]
        public void DoubleClickedHistoryRowsOpenTheMap()
        {
            FrmMainMVT800Jalneria main = Program.g_frmMainMVT800Jalneria = new FrmMainMVT800Jalneria();
            System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)main.Controls.Find("grvDataInfo", true)[0];
            grid.Rows.Add("2026-12-24 10:00:00", "123456", "22.5", "114.1", "30", "20", "90", "", "", "1");
            grid.Rows[0].Selected = true;
            // OnDoubleClick is protected, so reflection raises the double-click the grid's handler
            // listens for.
            typeof(System.Windows.Forms.Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { System.EventArgs.Empty });
            // The map opens as a form owned by the main window; Find returns null if there is
            // none.
            FrmHistoryMap map = (FrmHistoryMap)System.Array.Find(main.OwnedForms, f => f is FrmHistoryMap);
            Assert.AreEqual(22.5, map.TrackerInfoAL[0].GpsInfo.Latitude);
            // The URL carries each coordinate with six decimals, with a semicolon closing each
            // point.
            StringAssert.Contains("22.500000,114.100000;", map.MapUrl);
            map.Close();
            main.Dispose();
        }

        [Test]
        public void AnUnknownPageIsNotFound()
        {
            WebException e = Assert.Throws<WebException>(() => get("/nothing"));
            Assert.AreEqual(HttpStatusCode.NotFound, ((HttpWebResponse)e.Response).StatusCode);
        }

        [Test]
        public void TheGeofenceCallbackHandsTheCircleOn()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            double lat = 0, lng = 0; int radius = 0;
            Thread t = new Thread(() =>
            {
                // Accepts exactly one connection and lets ClsClient handle its request on this
                // thread.
                ClsClient client = new ClsClient(l.AcceptSocket());
                client.EvnCircleGeoFence += (a, b, r) => { lat = a; lng = b; radius = r; };
                client.ReceiveData();
            });
            t.Start();
            Assert.AreEqual("OK", new WebClient().DownloadString("http://127.0.0.1:" + port + "/geofence?lat=22.54&lng=-114.05&radius=300"));
            // Joining ensures the handler has written the values before the asserts read them.
            t.Join();
            l.Stop();
            Assert.AreEqual(22.54, lat);
            Assert.AreEqual(-114.05, lng);
            Assert.AreEqual(300, radius);
        }
    }
}
