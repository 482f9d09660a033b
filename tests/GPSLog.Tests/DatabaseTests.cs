// The history queries of the main window through ClsDB.
using System;
using System.Collections.Generic;
using System.IO;
using DataStructure;
using GPSLog.DB;
using NUnit.Framework;

namespace GPSLog.Tests
{
    [TestFixture]
    public class DatabaseTests
    {
        ClsDB db;

        static ClsLocationInfo record(string imei, int minute, EnumAlarm alarm)
        {
            ClsLocationInfo info = new ClsLocationInfo { IMEIID = imei, Odometers = (uint)minute };
            info.GpsInfo.GPSTime = new DateTime(2026, 12, 1, 8, minute, 0);
            info.DeviceState.Alarm = alarm;
            return info;
        }

        [SetUp]
        public void Fill()
        {
            string dir = StandIns.NewFolder();
            StandIns.Copy(Path.Combine(StandIns.GPSLogBin, "gpslog.sql"), Path.Combine(dir, "gpslog.sql"));
            db = new ClsDB("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dir + "\\gpslog.mdb");
            db.addLocationInfoRecords(new List<ClsLocationInfo> {
                record("A", 10, EnumAlarm.IntervalReport), record("A", 5, EnumAlarm.OverSpeed),
                record("A", 30, EnumAlarm.IntervalReport), record("B", 7, EnumAlarm.IntervalReport) });
        }

        [Test]
        public void RecordsOfOneTrackerWithinTheDatesComeInTimeOrder()
        {
            List<ClsLocationInfo> l = db.getLocationInfoRecord(new DateTime(2026, 12, 1, 8, 0, 0), new DateTime(2026, 12, 1, 8, 20, 0), 1, "A", -1);
            CollectionAssert.AreEqual(new uint[] { 5, 10 }, l.ConvertAll(r => r.Odometers));
            CollectionAssert.AreEqual(new[] { "A", "B" }, db.getAllIMEI());
            Assert.AreEqual(0, db.getAllTrackerNames().Count);
        }

        [Test]
        public void OtherOrderListsNewestFirstAndAnEventCodeFilters()
        {
            DateTime from = new DateTime(2026, 12, 1), to = new DateTime(2026, 12, 2);
            CollectionAssert.AreEqual(new uint[] { 30, 10, 5 }, db.getLocationInfoRecord(from, to, 0, "A", -1).ConvertAll(r => r.Odometers));
            CollectionAssert.AreEqual(new uint[] { 5 }, db.getLocationInfoRecord(from, to, 1, "A", (int)EnumAlarm.OverSpeed).ConvertAll(r => r.Odometers));
        }
    }
}
