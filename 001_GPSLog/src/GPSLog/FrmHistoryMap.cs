/*
 * Shows the chosen location records on the history map page that Program's loopback HTTP server
 * serves.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DataStructure;

namespace GPSLog
{
    public class FrmHistoryMap : Form
    {
        public List<ClsLocationInfo> TrackerInfoAL = new List<ClsLocationInfo>();
        private WebBrowser m_browser = new WebBrowser();

        public FrmHistoryMap()
        {
            Text = Program.g_strTitleName;
            Width = 640;
            Height = 680;
            m_browser.Dock = DockStyle.Fill;
            Controls.Add(m_browser);
            Load += delegate { m_browser.Navigate(MapUrl); };
        }

        /// <summary>
        /// The map page's address with the records as "lat,lng" pairs joined by ';'.
        /// </summary>
        public string MapUrl
        {
            get
            {
                StringBuilder points = new StringBuilder();
                foreach (ClsLocationInfo info in TrackerInfoAL)
                    points.Append(string.Format(CultureInfo.InvariantCulture, "{0:0.000000},{1:0.000000};", info.GpsInfo.Latitude, info.GpsInfo.Longitude));
                return "http://127.0.0.1:" + Program.g_intHttpPort + "/map.html?points=" + points;
            }
        }
    }
}
