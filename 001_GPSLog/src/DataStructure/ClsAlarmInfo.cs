/*
 * Holds one alarm record: code, data text, location, GPS fix, base ID, alarm kind, tracker ID and
 * name, and a completed flag. All fields are plain get/set properties with no checks. The
 * constructor gives code, data and base ID empty strings and creates a new ClsGPSInfo.
 */
namespace DataStructure
{
    using System;

    public class ClsAlarmInfo
    {
        private string m_code;
        private string m_data;
        private string m_location;
        private ClsGPSInfo m_GPSInfo;
        private string m_baseid;
        private EnumAlarm m_alarm;
        private string m_trackerId;

        public String TrackerId
        {
            get { return m_trackerId; }
            set { m_trackerId = value; }
        }
        public EnumAlarm Alarm
        {
            get { return m_alarm; }
            set { m_alarm = value; }
        }
        /// <summary>
        /// Not set by the constructor, so a new record starts as false.
        /// </summary>
        private bool m_completed;

        public bool Completed
        {
            get { return m_completed; }
            set { m_completed = value; }
        }
        private string m_trackerName;

        public string TrackerName
        {
            get { return m_trackerName; }
            set { m_trackerName = value; }
        }
        public string Code
        {
            get
            {
                return this.m_code;
            }
            set
            {
                this.m_code = value;
            }
        }

        public string Data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                this.m_data = value;
            }
        }

        public string Location
        {
            get
            {
                return this.m_location;
            }
            set
            {
                this.m_location = value;
            }
        }

        public ClsGPSInfo GPSInfo
        {
            get
            {
                return this.m_GPSInfo;
            }
            set
            {
                this.m_GPSInfo = value;
            }
        }

        public string BaseID
        {
            get
            {
                return this.m_baseid;
            }
            set
            {
                this.m_baseid = value;
            }
        }
        /// <summary>
        /// Code, Data and BaseID start as empty strings, and GPSInfo starts as a new object rather
        /// than null. Location, TrackerId and TrackerName stay null until set, and Alarm keeps the
        /// enum's default.
        /// </summary>
        public ClsAlarmInfo()
        {
            this.m_code = "";
            this.m_data = "";
            this.m_baseid = "";
            this.m_GPSInfo = new ClsGPSInfo();
        }
    }
}
