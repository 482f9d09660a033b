/*
 * Reads and writes the location history in gpslog.mdb through ADO.NET. The provider is named by
 * the DbProvider setting in the program's .config (System.Data.OleDb for Jet); the connection
 * string is the one Program.Main builds. Every value goes in as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using DataStructure;

namespace GPSLog.DB
{
    public class ClsDB
    {
        private readonly DbProviderFactory m_factory;
        private readonly string m_connstr;

        /// <summary>
        /// Opens and closes one connection at once, so a missing or unreadable database stops
        /// Main with its DatabaseError message.
        /// </summary>
        public ClsDB(string connstr)
        {
            m_factory = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["DbProvider"] ?? "System.Data.OleDb");
            m_connstr = connstr;
            using (DbConnection conn = open()) { }
        }

        private DbConnection open()
        {
            DbConnection conn = m_factory.CreateConnection();
            conn.ConnectionString = m_connstr;
            conn.Open();
            return conn;
        }

        private DbCommand command(DbConnection conn, string sql, params object[] values)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (object v in values)
            {
                DbParameter p = cmd.CreateParameter();
                p.Value = v;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public List<string> getAllIMEI()
        {
            List<string> l = new List<string>();
            using (DbConnection conn = open())
            using (DbDataReader r = command(conn, "SELECT DISTINCT IMEI FROM GPSLog ORDER BY IMEI").ExecuteReader())
                while (r.Read()) l.Add(r.GetString(0));
            return l;
        }

        public Dictionary<string, string> getAllTrackerNames()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            using (DbConnection conn = open())
            using (DbDataReader r = command(conn, "SELECT IMEI, TrackerName FROM Tracker").ExecuteReader())
                while (r.Read()) d[r.GetString(0)] = r.IsDBNull(1) ? "" : r.GetString(1);
            return d;
        }

        /// <summary>
        /// Records of one IMEI between two times. order 1 lists them newest first, any other
        /// value oldest first; alarm -1 takes every record, any other value only that event code.
        /// </summary>
        public List<ClsLocationInfo> getLocationInfoRecord(DateTime from, DateTime to, int order, string imei, int alarm)
        {
            List<ClsLocationInfo> l = new List<ClsLocationInfo>();
            string sql = "SELECT IMEI, GPSTime, GPSValid, Latitude, Longitude, Speed, Altitude, Direction, Alarm, Odometers FROM GPSLog"
                       + " WHERE IMEI = ? AND GPSTime >= ? AND GPSTime <= ? AND (? < 0 OR Alarm = ?) ORDER BY GPSTime" + (order == 1 ? " DESC" : "");
            using (DbConnection conn = open())
            using (DbDataReader r = command(conn, sql, imei, from, to, alarm, alarm).ExecuteReader())
                while (r.Read())
                {
                    ClsLocationInfo info = new ClsLocationInfo();
                    info.IMEIID = r.GetString(0);
                    info.GpsInfo.GPSTime = Convert.ToDateTime(r.GetValue(1));
                    info.GpsInfo.GPSValid = Convert.ToBoolean(r.GetValue(2));
                    info.GpsInfo.Latitude = Convert.ToDouble(r.GetValue(3));
                    info.GpsInfo.Longitude = Convert.ToDouble(r.GetValue(4));
                    info.GpsInfo.Speed = Convert.ToDouble(r.GetValue(5));
                    info.GpsInfo.Altitude = Convert.ToInt32(r.GetValue(6));
                    info.GpsInfo.Direction = Convert.ToInt16(r.GetValue(7));
                    info.DeviceState.Alarm = (EnumAlarm)Convert.ToUInt32(r.GetValue(8));
                    info.Odometers = Convert.ToUInt32(r.GetValue(9));
                    l.Add(info);
                }
            return l;
        }

        /// <summary>
        /// Stores the records read from a tracker's log.
        /// </summary>
        public void addLocationInfoRecords(List<ClsLocationInfo> records)
        {
            using (DbConnection conn = open())
                foreach (ClsLocationInfo info in records)
                    command(conn, "INSERT INTO GPSLog (IMEI, GPSTime, GPSValid, Latitude, Longitude, Speed, Altitude, Direction, Alarm, Odometers) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                            info.IMEIID, info.GpsInfo.GPSTime, info.GpsInfo.GPSValid, info.GpsInfo.Latitude, info.GpsInfo.Longitude,
                            info.GpsInfo.Speed, info.GpsInfo.Altitude, (int)info.GpsInfo.Direction, (int)info.DeviceState.Alarm, (int)info.Odometers).ExecuteNonQuery();
        }
    }
}
