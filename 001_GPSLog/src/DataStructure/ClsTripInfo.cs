/*
 * Holds one trip's summary as plain settable properties: IMEI, start and end times, start and end
 * odometer counts, average speed and an end-found flag. Each property reads and writes its own
 * backing field, with no checks or derived values.
 */
namespace DataStructure
{
    using System;

    internal class ClsTripInfo
    {
        private string _imei;
        private DateTime _beginTime;
        private DateTime _endTime;
        private uint _beginOdos;
        private uint _endOdos;
        private double _averageSpeed;
        private bool _foundEnd;

        public string IMEI
        {
            get => _imei;
            set => _imei = value;
        }

        public DateTime BeginTime
        {
            get => _beginTime;
            set => _beginTime = value;
        }

        public DateTime EndTime
        {
            get => _endTime;
            set => _endTime = value;
        }

        /// <summary>
        /// Unsigned, so an odometer value cannot be negative; a new instance starts at 0.
        /// </summary>
        public uint BeginOdometers
        {
            get => _beginOdos;
            set => _beginOdos = value;
        }

        public uint EndOdometers
        {
            get => _endOdos;
            set => _endOdos = value;
        }

        public double AverageSpeed
        {
            get => _averageSpeed;
            set => _averageSpeed = value;
        }

        /// <summary>
        /// Stays false until set. Unset times likewise stay DateTime.MinValue, and the IMEI stays
        /// null.
        /// </summary>
        public bool foundEnd
        {
            get => _foundEnd;
            set => _foundEnd = value;
        }
    }
}
