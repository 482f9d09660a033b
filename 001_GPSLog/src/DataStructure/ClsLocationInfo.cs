/*
 * Holds one location record of a tracker's log: the tracker's IMEI, its GPS fix, the alarm that
 * raised the record and the odometer reading in metres.
 */
namespace DataStructure
{
    using System;

    public class ClsLocationInfo
    {
        public string IMEIID { get; set; } = "";
        public ClsGPSInfo GpsInfo { get; set; } = new ClsGPSInfo();
        public ClsAlarmInfo DeviceState { get; set; } = new ClsAlarmInfo();
        public uint Odometers { get; set; }
    }
}
