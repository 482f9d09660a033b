// The history queries of the main window through ClsDB.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataStructure;
using GPSLog.DB;
using NUnit.Framework;

namespace GPSLog.Tests
{
    [TestFixture]
    public class DatabaseTests
    {
        ClsDB db;

        /// <summary>
        /// Odometers carries the minute so the assertions can identify records by it. All records
        /// fall on one day at 08:mm.
        /// </summary>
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
            // Tracker A's records are inserted out of time order (10, 5, 30), so the ordering
            // assertions check the query's sort, not the insertion order.
            db.addLocationInfoRecords(new List<ClsLocationInfo> {
                record("A", 10, EnumAlarm.IntervalReport), record("A", 5, EnumAlarm.OverSpeed),
                record("A", 30, EnumAlarm.IntervalReport), record("B", 7, EnumAlarm.IntervalReport) });
        }

        [Test]
        public void RecordsOfOneTrackerWithinTheDatesComeNewestFirst()
        {
            // The window 08:00 to 08:20 drops minute 30. Order 1 gives newest first, so the result
            // is 10 then 5. Tracker B is excluded by IMEI, and -1 applies no event filter. No
            // tracker names were stored, so that list is empty.
            List<ClsLocationInfo> l = db.getLocationInfoRecord(new DateTime(2026, 12, 1, 8, 0, 0), new DateTime(2026, 12, 1, 8, 20, 0), 1, "A", -1);
            CollectionAssert.AreEqual(new uint[] { 10, 5 }, l.ConvertAll(r => r.Odometers));
            CollectionAssert.AreEqual(new[] { "A", "B" }, db.getAllIMEI());
            Assert.AreEqual(0, db.getAllTrackerNames().Count);
        }

        [Test]
        public void OtherOrderListsOldestFirstAndAnEventCodeFilters()
        {
            DateTime from = new DateTime(2026, 12, 1), to = new DateTime(2026, 12, 2);
            // Order 0 over the whole day lists A's records oldest first: 5, 10, 30.
            CollectionAssert.AreEqual(new uint[] { 5, 10, 30 }, db.getLocationInfoRecord(from, to, 0, "A", -1).ConvertAll(r => r.Odometers));
            // Filtering on the OverSpeed code leaves only the minute-5 record.
            CollectionAssert.AreEqual(new uint[] { 5 }, db.getLocationInfoRecord(from, to, 1, "A", (int)EnumAlarm.OverSpeed).ConvertAll(r => r.Odometers));
        }

        [Test]
        public void TheSearchTotalsTheDistanceAndTimeFromTheFirstToTheLastRecord()
        {
            // first is at 08:00 and last, after the additions below, is 2 days 9 hours 30 minutes
            // later. The expected span is therefore "2.09:30:00", and 33400 - 20000 = 13400 shows
            // as "13.400".
            ClsLocationInfo first = record("C", 0, EnumAlarm.IntervalReport), last = record("C", 30, EnumAlarm.IntervalReport);
            first.Odometers = 20000;
            last.Odometers = 33400;
            last.GpsInfo.GPSTime = last.GpsInfo.GPSTime.AddDays(2).AddHours(9);
            db.addLocationInfoRecords(new List<ClsLocationInfo> { first, last });
            // The form reads Program.g_DataBase, so it must be set before the form is constructed.
            Program.g_DataBase = db;
            FrmMainMVT800Jalneria main = new FrmMainMVT800Jalneria();
            // Find searches all descendants. [0] throws if no control has that name.
            Func<string, Control> find = name => main.Controls.Find(name, true)[0];
            ((DateTimePicker)find("dtpAfter")).Value = new DateTime(2026, 12, 1);
            ((DateTimePicker)find("dtpBefore")).Value = new DateTime(2026, 12, 5);
            // ToolStrip items are not controls, so the IMEI box and search button are reached
            // through the bar's Items.
            ToolStrip bar = (ToolStrip)find("toolStrip1");
            ToolStripComboBox imei = (ToolStripComboBox)bar.Items["cmbSearchIMEI"];
            // Add returns the new item's index, so this selects tracker C.
            imei.SelectedIndex = imei.Items.Add(new FrmWaiting.ComboBoxItem { Text = "C", Value = "C" });
            // PerformClick runs the search handler synchronously, so the text boxes are filled
            // when the asserts run.
            bar.Items["butSearch"].PerformClick();
            Assert.AreEqual("13.400", find("txtOdometers").Text);
            Assert.AreEqual("2.09:30:00", find("txtTotalTime").Text);
            main.Dispose();
        }
    }
}
