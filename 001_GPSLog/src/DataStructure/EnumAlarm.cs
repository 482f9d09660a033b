/*
 * The event code a location record carries; Program.getAlarmStringFromAlarmType turns it into text.
 */
namespace DataStructure
{
    /// <summary>
    /// The uint base lets values cast straight in. ClsDB casts a ToUInt32 column, and
    /// ClsGPSLogCOM.ParseRecord casts a single record byte, so codes read from a tracker's log lie
    /// in 0 to 255.
    /// </summary>
    public enum EnumAlarm : uint
    {
        NoAlarm = 0,
        SOSButton_Pressed_Input1_Active = 1,
        ButtonB_Pressed_Input2_Active = 2,
        ButtonC_Pressed_Input3_Active = 3,
        Input4_Active = 4,
        Input5_Active = 5,
        /// <summary>
        /// Each released or inactive code is its active code plus 8: input 1 is 1 and 9, input 5 is
        /// 5 and 13. The codes skip some numbers; a cast of an unnamed number still yields an
        /// EnumAlarm that holds that number.
        /// </summary>
        SOSButton_Released_Input1_InActive = 9,
        ButtonB_Released_Input2_InActive = 10,
        ButtonC_Released_Input3_InActive = 11,
        Input4_InActive = 12,
        Input5_InActive = 13,
        LowBattery = 17,
        Low_External_Power = 18,
        OverSpeed = 19,
        GeoFenceInAlarm = 20,
        GeoFenceOutAlarm = 21,
        External_Power_On = 22,
        External_Power_Off = 23,
        EnterGPSBlindAlarm = 24,
        ExitGPSBlindAlarm = 25,
        TurnOnAlarm = 26,
        EnterSleep = 28,
        ExitSleep = 29,
        Crashed = 32,
        HeartBeat = 33,
        Veer_report = 34,
        DistanceReport = 35,
        DemondReport = 36,
        IntervalReport = 37,
        Tow = 38,
        RFID = 39,
        TemperatureHigh = 40,
        TemperatureLow = 41
    }
}
