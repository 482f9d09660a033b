/*
 * Holds one authorisation slot: a phone number and the alarm and report flags that Program packs
 * into and unpacks from the device's bit-flag bytes (AuthTo12Bytes, bytesToSMSAuth and their
 * kin). Every flag is a plain settable bool that starts as false.
 */
namespace DataStructure
{
    using System;

    /// <summary>
    /// A plain data holder with no methods and no checks: one instance stands for one authorisation
    /// slot, and setting a flag here changes nothing on the device until the object is packed into
    /// bytes and written.
    /// </summary>
    public class ClsAuthConfig
    {
        /// <summary>
        /// Starts as an empty string rather than null, so code that reads or measures the number
        /// before one is assigned gets length 0; nothing here checks its format or length.
        /// </summary>
        public string Phone_Number { get; set; } = "";

        /// <summary>
        /// There is no In1_Enable; going by EnumAlarm, where code 1 is the SOS button and input 1
        /// together, SOS_Enable covers input 1's active edge.
        /// </summary>
        public bool SOS_Enable { get; set; }
        public bool In2_Enable { get; set; }
        public bool In3_Enable { get; set; }
        public bool In4_Enable { get; set; }
        public bool In5_Enable { get; set; }
        /// <summary>
        /// The inactive-edge flags cover all five inputs, In1 to In5, while the active-edge set
        /// above has SOS for input 1 and In2 to In5 for the rest.
        /// </summary>
        public bool In1_Inac_Enable { get; set; }
        public bool In2_Inac_Enable { get; set; }
        public bool In3_Inac_Enable { get; set; }
        public bool In4_Inac_Enable { get; set; }
        public bool In5_Inac_Enable { get; set; }
        public bool Low_Battery_Enable { get; set; }
        public bool Low_External_Power_Enable { get; set; }
        public bool Speeding_Enable { get; set; }
        public bool Enter_Geo_Fence_Enable { get; set; }
        public bool Exit_Geo_Fence_Enable { get; set; }
        public bool External_Power_On_Enable { get; set; }
        public bool External_Power_Off_Enable { get; set; }
        public bool No_GPS_Signal_Enable { get; set; }
        public bool Get_GPS_Signal_Enable { get; set; }
        public bool Enter_Sleep_Enable { get; set; }
        public bool Exit_Sleep_Enable { get; set; }
        public bool GPS_Antenna_Cut_Enable { get; set; }
        public bool Device_Reboot_Enable { get; set; }
        public bool Impact_Enable { get; set; }
        public bool Heartbeat_Report_Enable { get; set; }
        public bool Heading_Change_Report_Enable { get; set; }
        public bool Distance_Interval_Report_Enable { get; set; }
        public bool Current_Location_Report_Enable { get; set; }
        public bool Time_Interval_Report_Enable { get; set; }
        public bool Tow_Alarm_Enable { get; set; }
        public bool RFID_Enable { get; set; }
        public bool FALL_DOWN_Enable { get; set; }
        /// <summary>
        /// These four have no _Enable suffix but are settable bools like every other flag here.
        /// </summary>
        public bool OilSteal { get; set; }
        public bool Arm { get; set; }
        public bool Disarm { get; set; }
        public bool Stealing { get; set; }
        public bool TC68S_IgnitionOn { get; set; }
        public bool TC68S_IgnitionOff { get; set; }
        /// <summary>
        /// The call flags are a separate set from the alarm flags: each input's alarm flag and call
        /// flag are set independently.
        /// </summary>
        public bool In1_Call_Enable { get; set; }
        public bool In2_Call_Enable { get; set; }
        public bool In3_Call_Enable { get; set; }
        public bool In4_Call_Enable { get; set; }
        public bool In5_Call_Enable { get; set; }
        public bool Reject_Incoming_Call_Enable { get; set; }
        public bool Report_Location_after_Calling_in_Enable { get; set; }
        public bool Auto_Answer_Incoming_Call_Enable { get; set; }
        public bool Listen_in_Enable { get; set; }
        public bool Call_to_Activate_GPRS { get; set; }

        // OBD flags
        public bool Coolant_Temperature_Alarm { get; set; }
        /// <summary>
        /// Several flags have a _Back twin. Each twin is its own bool, so setting one leaves the
        /// other as it was.
        /// </summary>
        public bool Engine_Over_Max_RPM { get; set; }
        public bool Engine_Over_Max_RPM_Back { get; set; }
        public bool Fatigue_Driving_Alarm { get; set; }
        public bool Fatigue_Driving_Alarm_Back { get; set; }
        public bool Hard_Acceleration_Alarm { get; set; }
        public bool Slow_Down_Acceleration_Alarm { get; set; }
        public bool Speeding_Alarm_Back { get; set; }
        public bool Parking_Not_Turn_Off_Alarm { get; set; }
        public bool Parking_Not_Turn_Off_Alarm_Back { get; set; }
        public bool Maintenance_Reminder { get; set; }
        public bool Fault_Alarm { get; set; }
        public bool Ready_State_Alarm { get; set; }
        public bool Diagnostic_Alarm { get; set; }
        public bool Low_Fuel_Alarm { get; set; }
        /// <summary>
        /// These are separate from TC68S_IgnitionOn and TC68S_IgnitionOff above; the two pairs are
        /// stored and set independently.
        /// </summary>
        public bool Ignition_On { get; set; }
        public bool Ignition_Off { get; set; }
        public bool Starting { get; set; }
        public bool Parking { get; set; }
    }
}
