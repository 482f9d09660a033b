/*
 * Finds a free local network port by trying candidates from 5000 upward and returning the first
 * one no process is using. For each candidate, a fresh snapshot is taken from IPGlobalProperties,
 * covering the ports of active TCP listeners, UDP listeners and local ends of TCP connections. A
 * port counts as free when it appears in none of these.
 */
using System.Collections.Generic;
using System.Collections;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;

namespace GPSLog
{
    #region 获取指定范围内的可用端口类
    /// <summary>
    /// 获取指定范围内的可用端口
    /// </summary>
    class ClsGetUseablePort
    {
        #region Private Method
        /// <summary>
        /// 获取默认的可用端口
        /// </summary>
        /// <returns></returns>
        public static int GetFirstAvailablePort()
        {
            int MAX_PORT = 65535;//系统tcp/udp端口数最大为65535
            int BEGIN_PORT = 5000;//我们取消暂用一下端口
            // Each candidate takes a new snapshot, so the result reflects the system state at the
            // moment it is checked; if every candidate is in use, the method returns -1.
            for (int i = BEGIN_PORT; i < MAX_PORT; i++)
            {
                if (PortIsAvailable(i)) return i;
            }

            return -1;
        }

        /// <summary>
        /// 已经使用的端口列表
        /// </summary>
        /// <returns>端口列表集合</returns>
        public static IList PortIsUsed()
        {
            // Evaluate current system tcp connections.
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();

            IPEndPoint[] ipEndPointsTcp = ipGlobalProperties.GetActiveTcpListeners();
            IPEndPoint[] ipEndPointsUdp = ipGlobalProperties.GetActiveUdpListeners();

            TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();


            // A port can appear more than once, for example as both a TCP listener and a
            // connection's local end; duplicates do not change the result.
            IList portUsed = new ArrayList();
            foreach (IPEndPoint endPoint in ipEndPointsTcp)
            {
                portUsed.Add(endPoint.Port);
            }

            foreach (IPEndPoint endPoint in ipEndPointsUdp)
            {
                portUsed.Add(endPoint.Port);
            }

            foreach (TcpConnectionInformation conn in tcpConnInfoArray)
            {
                portUsed.Add(conn.LocalEndPoint.Port);
            }

            return portUsed;
        }

        /// <summary>
        /// 判断当前端口是否已经使用
        /// </summary>
        /// <param name="port">传入的端口</param>
        /// <returns>true:表示没有使用，false：表示已经使用</returns>
        public static bool PortIsAvailable(int port)
        {
            // A linear search through the boxed ints; the first match marks the port as used.
            bool flag = true;
            IList portUsed = PortIsUsed();
            foreach (int p in portUsed)
            {
                if (p == port)
                {
                    flag = false; break;
                }
            }
            return flag;
        }

        #endregion
    }
    #endregion
}
