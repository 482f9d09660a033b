/*
 * The main windows of the other device families. Each is the MVT800 Jalneria main window under
 * the family's name, which FrmWaiting.showFormByDeviceType opens and Program.ResetCOMEvent binds.
 * The T1 YueNan window adds the speed-log read and the OBD window the fault read, each handled as
 * the window handles its log read.
 */
using System.Windows.Forms;

namespace GPSLog
{
    public partial class FrmMainMVT800Jalneria
    {
        /// <summary>
        /// Fills the geofence fields with the circle picked on the map page.
        /// </summary>
        public void setGeoFenceCallbackValue(double lat, double lng, int radius)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Galvovo.WebServer.DeleCircleGeoFence(setGeoFenceCallbackValue), new object[] { lat, lng, radius });
                return;
            }
            setValueToNumberField(numLatitude, (decimal)lat);
            setValueToNumberField(numLongitude, (decimal)lng);
            setValueToNumberField(numRadius, radius);
        }
    }

    public class FrmMainMT90 : FrmMainMVT800Jalneria { }
    public class FrmMainT1 : FrmMainMVT800Jalneria { }
    public class FrmMainMVT800Zalrotro : FrmMainMVT800Jalneria { }
    public class FrmMainTC68S : FrmMainMVT800Jalneria { }
    public class FrmMainT311 : FrmMainMVT800Jalneria { }

    public class FrmMainT1YueNan : FrmMainMVT800Jalneria
    {
        public void showSpeedLogProgress(int readed, uint left) { showProgress(readed, left); }
        public void speedLogPaused() { dataPaused(); }
        public void readSpeedLogCompleted() { readCompleted(); }
    }

    public class FrmMainOBD : FrmMainMVT800Jalneria
    {
        public void showFaultProgress(int readed, uint left) { showProgress(readed, left); }
        public void dataOBDPaused() { dataPaused(); }
        public void readOBDCompleted() { readCompleted(); }
    }
}
