/*
 * Holds one circular geofence slot: centre, radius in metres, the in and out alarm flags, and
 * whether the slot has been set for the SMS or the GPRS channel.
 */
namespace DataStructure
{
    using System;

    public class ClsGeoFence
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public uint Radius { get; set; }
        public bool InAlarm { get; set; }
        public bool OutAlarm { get; set; }
        public bool inSetSMS { get; set; }
        public bool inSetGPRS { get; set; }
    }
}
