/*
 * Answers one connection to Program's loopback HTTP server. GET /map.html?points=lat,lng;... gives
 * the history map page, which draws the points as a track; GET /geofence?lat=..&lng=..&radius=..
 * is the callback of the map's geofence tool and raises EvnCircleGeoFence with those values.
 * Anything else is 404.
 */
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Web;

namespace Galvovo.WebServer
{
    /// <summary>
    /// Each instance serves one request only. ReceiveData reads it, writes a single HTTP/1.0
    /// response and closes the socket, whether the request succeeded or threw.
    /// </summary>
    public class ClsClient
    {
        /// <summary>
        /// The accepted connection. This object owns it, and ReceiveData closes it in its finally
        /// block.
        /// </summary>
        private readonly Socket m_socket;
        /// <summary>
        /// Raised synchronously inside ReceiveData before any response bytes are sent, so a slow
        /// handler delays the caller's "OK".
        /// </summary>
        public event DeleCircleGeoFence EvnCircleGeoFence;

        public ClsClient(Socket socket)
        {
            m_socket = socket;
        }

        public void ReceiveData()
        {
            try
            {
                byte[] buf = new byte[8192];
                // Only what this one Receive returns is parsed, at most 8192 bytes.
                int n = m_socket.Receive(buf);
                // Splitting the raw text on spaces puts the method in [0] and the target in [1].
                // For example, "GET /map.html?points=1,2 HTTP/1.0" gives "GET" and
                // "/map.html?points=1,2".
                string[] request = Encoding.ASCII.GetString(buf, 0, n).Split(' ');
                // These defaults make a non-GET request, a malformed first line or an unknown path
                // a 404 with an empty text body.
                string status = "404 Not Found", type = "text/plain", body = "";
                if (request.Length > 1 && request[0] == "GET")
                {
                    // The split uses a count of 2, so only the first '?' separates path from
                    // query, and any later '?' stays in the query.
                    string[] parts = request[1].Split(new char[] { '?' }, 2);
                    // ParseQueryString URL-decodes the values. With no query the collection is
                    // empty, so query["points"] is null, which the ?? below turns into "".
                    var query = HttpUtility.ParseQueryString(parts.Length > 1 ? parts[1] : "");
                    if (parts[0] == "/map.html")
                    {
                        status = "200 OK"; type = "text/html; charset=utf-8";
                        body = MapPage(query["points"] ?? "");
                    }
                    else if (parts[0] == "/geofence")
                    {
                        // The status is set before the values are parsed. If lat or lng is missing
                        // or unparsable, the parse throws, the catch logs it, and nothing is sent
                        // before the socket closes.
                        status = "200 OK"; body = "OK";
                        if (EvnCircleGeoFence != null)
                            EvnCircleGeoFence(double.Parse(query["lat"], CultureInfo.InvariantCulture),
                                              double.Parse(query["lng"], CultureInfo.InvariantCulture),
                                              int.Parse(query["radius"]));
                    }
                }
                // Content-Length must count UTF-8 bytes rather than characters, so it is taken
                // from the encoded array.
                byte[] content = Encoding.UTF8.GetBytes(body);
                // Connection: close together with an exact Content-Length tells the client the
                // body ends where the socket closes.
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                m_socket.Send(head);
                m_socket.Send(content);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the client sees a dropped connection instead of an
                // error status.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            finally
            {
                // This runs on every path, so the socket never outlives the request.
                m_socket.Close();
            }
        }

        /// <summary>
        /// The track as an SVG polyline scaled to the points' bounds, with north up; points is
        /// "lat,lng" pairs joined by ';'.
        /// </summary>
        public static string MapPage(string points)
        {
            StringBuilder svg = new StringBuilder();
            double minx = double.MaxValue, maxx = double.MinValue, miny = double.MaxValue, maxy = double.MinValue;
            string[] pts = points.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // p[i,0] holds x (longitude) and p[i,1] holds y (latitude). The input gives latitude
            // first, so the pair is swapped on the way in.
            double[,] p = new double[pts.Length, 2];
            for (int i = 0; i < pts.Length; i++)
            {
                string[] ll = pts[i].Split(',');
                // For "22.5,114.1", p[i,1] = 22.5 (latitude) and p[i,0] = 114.1 (longitude).
                p[i, 1] = double.Parse(ll[0], CultureInfo.InvariantCulture);
                p[i, 0] = double.Parse(ll[1], CultureInfo.InvariantCulture);
                minx = Math.Min(minx, p[i, 0]); maxx = Math.Max(maxx, p[i, 0]);
                miny = Math.Min(miny, p[i, 1]); maxy = Math.Max(maxy, p[i, 1]);
            }
            // One scale for both axes keeps the track's shape. It fits the larger span into 560
            // px, leaving a 20 px margin inside the 600 px box. The floor avoids division by zero
            // for a single point; with no points, both spans are negative infinity, so the floor
            // is taken, the loops do nothing, and the polyline is empty. Example: spans of 0.02
            // and 0.01 give 560 / 0.02 = 28000.
            double scale = 560 / Math.Max(Math.Max(maxx - minx, maxy - miny), 0.000001);
            for (int i = 0; i < pts.Length; i++)
                svg.Append(string.Format(CultureInfo.InvariantCulture, "{0:0.0},{1:0.0} ", 20 + (p[i, 0] - minx) * scale, 20 + (maxy - p[i, 1]) * scale));
            return "<html><head><title>History</title></head><body><svg width=\"600\" height=\"600\">"
                 + "<polyline fill=\"none\" stroke=\"blue\" stroke-width=\"3\" points=\"" + svg + "\"/></svg>"
                 + "<p>" + pts.Length + " points</p></body></html>";
        }
    }
}
