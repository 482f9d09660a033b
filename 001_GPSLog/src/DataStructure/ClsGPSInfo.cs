/*
 * Holds one GPS fix: time, validity, position in degrees, speed, altitude in metres and heading.
 */
namespace DataStructure
{
    using System;

    public class ClsGPSInfo
    {
        public DateTime GPSTime { get; set; }
        public bool GPSValid { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Speed { get; set; }
        public int Altitude { get; set; }
        public short Direction { get; set; }
    }
}
