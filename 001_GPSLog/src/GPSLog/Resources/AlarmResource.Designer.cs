namespace GPSLog.Resources
{
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class AlarmResource
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AlarmResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GPSLog.Resources.AlarmResource", typeof(AlarmResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AutoAnswerIncoming { get { return ResourceManager.GetString("AutoAnswerIncoming", resourceCulture); } }
        internal static string AutoAnswerIncoming1 { get { return ResourceManager.GetString("AutoAnswerIncoming1", resourceCulture); } }
        internal static string ButtonB_Pressed_Input2_Active { get { return ResourceManager.GetString("ButtonB_Pressed_Input2_Active", resourceCulture); } }
        internal static string ButtonB_Pressed_Input2_Active1 { get { return ResourceManager.GetString("ButtonB_Pressed_Input2_Active1", resourceCulture); } }
        internal static string ButtonB_Released_Input2_InActive { get { return ResourceManager.GetString("ButtonB_Released_Input2_InActive", resourceCulture); } }
        internal static string ButtonB_Released_Input2_InActive1 { get { return ResourceManager.GetString("ButtonB_Released_Input2_InActive1", resourceCulture); } }
        internal static string ButtonC_Pressed_Input3_Active { get { return ResourceManager.GetString("ButtonC_Pressed_Input3_Active", resourceCulture); } }
        internal static string ButtonC_Pressed_Input3_Active1 { get { return ResourceManager.GetString("ButtonC_Pressed_Input3_Active1", resourceCulture); } }
        internal static string ButtonC_Released_Input3_InActive { get { return ResourceManager.GetString("ButtonC_Released_Input3_InActive", resourceCulture); } }
        internal static string ButtonC_Released_Input3_InActive1 { get { return ResourceManager.GetString("ButtonC_Released_Input3_InActive1", resourceCulture); } }
        internal static string Camera_Err { get { return ResourceManager.GetString("Camera_Err", resourceCulture); } }
        internal static string CoolantTemperatureAlarm { get { return ResourceManager.GetString("CoolantTemperatureAlarm", resourceCulture); } }
        internal static string Crashed { get { return ResourceManager.GetString("Crashed", resourceCulture); } }
        internal static string CurrentLocationReport { get { return ResourceManager.GetString("CurrentLocationReport", resourceCulture); } }
        internal static string CurrentLocationReport1 { get { return ResourceManager.GetString("CurrentLocationReport1", resourceCulture); } }
        internal static string DayDriving_Over_Time { get { return ResourceManager.GetString("DayDriving_Over_Time", resourceCulture); } }
        internal static string DeviceReboot { get { return ResourceManager.GetString("DeviceReboot", resourceCulture); } }
        internal static string DeviceReboot1 { get { return ResourceManager.GetString("DeviceReboot1", resourceCulture); } }
        internal static string DiagnosticAlarm { get { return ResourceManager.GetString("DiagnosticAlarm", resourceCulture); } }
        internal static string DistanceIntervalReport { get { return ResourceManager.GetString("DistanceIntervalReport", resourceCulture); } }
        internal static string DistanceIntervalReport1 { get { return ResourceManager.GetString("DistanceIntervalReport1", resourceCulture); } }
        internal static string EngineOverMaxRPM { get { return ResourceManager.GetString("EngineOverMaxRPM", resourceCulture); } }
        internal static string EngineOverMaxRPMBack { get { return ResourceManager.GetString("EngineOverMaxRPMBack", resourceCulture); } }
        internal static string EnterGeoAlarm { get { return ResourceManager.GetString("EnterGeoAlarm", resourceCulture); } }
        internal static string EnterGeofence { get { return ResourceManager.GetString("EnterGeofence", resourceCulture); } }
        internal static string EnterGeofence1 { get { return ResourceManager.GetString("EnterGeofence1", resourceCulture); } }
        internal static string EnterGPSBlindAlarm { get { return ResourceManager.GetString("EnterGPSBlindAlarm", resourceCulture); } }
        internal static string EnterGPSBlindAlarm1 { get { return ResourceManager.GetString("EnterGPSBlindAlarm1", resourceCulture); } }
        internal static string EnterSleep { get { return ResourceManager.GetString("EnterSleep", resourceCulture); } }
        internal static string EnterSleep1 { get { return ResourceManager.GetString("EnterSleep1", resourceCulture); } }
        internal static string ExitGeoAlarm { get { return ResourceManager.GetString("ExitGeoAlarm", resourceCulture); } }
        internal static string ExitGeofence { get { return ResourceManager.GetString("ExitGeofence", resourceCulture); } }
        internal static string ExitGeofence1 { get { return ResourceManager.GetString("ExitGeofence1", resourceCulture); } }
        internal static string ExitGPSBlindAlarm { get { return ResourceManager.GetString("ExitGPSBlindAlarm", resourceCulture); } }
        internal static string ExitGPSBlindAlarm1 { get { return ResourceManager.GetString("ExitGPSBlindAlarm1", resourceCulture); } }
        internal static string ExitSleep { get { return ResourceManager.GetString("ExitSleep", resourceCulture); } }
        internal static string ExitSleep1 { get { return ResourceManager.GetString("ExitSleep1", resourceCulture); } }
        internal static string External_power_cut_alarm { get { return ResourceManager.GetString("External_power_cut_alarm", resourceCulture); } }
        internal static string External_power_cut_alarm1 { get { return ResourceManager.GetString("External_power_cut_alarm1", resourceCulture); } }
        internal static string ExternalPowerOff { get { return ResourceManager.GetString("ExternalPowerOff", resourceCulture); } }
        internal static string ExternalPowerOff1 { get { return ResourceManager.GetString("ExternalPowerOff1", resourceCulture); } }
        internal static string ExternalPowerOn { get { return ResourceManager.GetString("ExternalPowerOn", resourceCulture); } }
        internal static string ExternalPowerOn1 { get { return ResourceManager.GetString("ExternalPowerOn1", resourceCulture); } }
        internal static string FallDown { get { return ResourceManager.GetString("FallDown", resourceCulture); } }
        internal static string FarAwayRoute { get { return ResourceManager.GetString("FarAwayRoute", resourceCulture); } }
        internal static string FatigueDrivingAlarm { get { return ResourceManager.GetString("FatigueDrivingAlarm", resourceCulture); } }
        internal static string FatigueDrivingAlarm1 { get { return ResourceManager.GetString("FatigueDrivingAlarm1", resourceCulture); } }
        internal static string FatigueDrivingAlarmBack { get { return ResourceManager.GetString("FatigueDrivingAlarmBack", resourceCulture); } }
        internal static string FaultAlarm { get { return ResourceManager.GetString("FaultAlarm", resourceCulture); } }
        internal static string Fuel_Err { get { return ResourceManager.GetString("Fuel_Err", resourceCulture); } }
        internal static string FuelHigh { get { return ResourceManager.GetString("FuelHigh", resourceCulture); } }
        internal static string FuelLow { get { return ResourceManager.GetString("FuelLow", resourceCulture); } }
        internal static string FuelLowAlarm { get { return ResourceManager.GetString("FuelLowAlarm", resourceCulture); } }
        internal static string GeoFenceAlarm { get { return ResourceManager.GetString("GeoFenceAlarm", resourceCulture); } }
        internal static string GeoFenceAlarm1 { get { return ResourceManager.GetString("GeoFenceAlarm1", resourceCulture); } }
        internal static string GetGPSSignal { get { return ResourceManager.GetString("GetGPSSignal", resourceCulture); } }
        internal static string GetGPSSignal1 { get { return ResourceManager.GetString("GetGPSSignal1", resourceCulture); } }
        internal static string GPS_Antenna_Shotted { get { return ResourceManager.GetString("GPS_Antenna_Shotted", resourceCulture); } }
        internal static string GPS_Module_Err { get { return ResourceManager.GetString("GPS_Module_Err", resourceCulture); } }
        internal static string GPSAntennaCut { get { return ResourceManager.GetString("GPSAntennaCut", resourceCulture); } }
        internal static string GPSAntennaCut1 { get { return ResourceManager.GetString("GPSAntennaCut1", resourceCulture); } }
        internal static string HardAccelerationAlarm { get { return ResourceManager.GetString("HardAccelerationAlarm", resourceCulture); } }
        internal static string HeartbeatReport { get { return ResourceManager.GetString("HeartbeatReport", resourceCulture); } }
        internal static string HeartbeatReport1 { get { return ResourceManager.GetString("HeartbeatReport1", resourceCulture); } }
        internal static string IgnitionOffAlarm { get { return ResourceManager.GetString("IgnitionOffAlarm", resourceCulture); } }
        internal static string IgnitionOnAlarm { get { return ResourceManager.GetString("IgnitionOnAlarm", resourceCulture); } }
        internal static string Illegal_ACC { get { return ResourceManager.GetString("Illegal_ACC", resourceCulture); } }
        internal static string Illegal_Moving { get { return ResourceManager.GetString("Illegal_Moving", resourceCulture); } }
        internal static string Impact { get { return ResourceManager.GetString("Impact", resourceCulture); } }
        internal static string Impact1 { get { return ResourceManager.GetString("Impact1", resourceCulture); } }
        internal static string InPolygonGeo { get { return ResourceManager.GetString("InPolygonGeo", resourceCulture); } }
        internal static string Input2Call { get { return ResourceManager.GetString("Input2Call", resourceCulture); } }
        internal static string Input2Call1 { get { return ResourceManager.GetString("Input2Call1", resourceCulture); } }
        internal static string Input3Call { get { return ResourceManager.GetString("Input3Call", resourceCulture); } }
        internal static string Input3Call1 { get { return ResourceManager.GetString("Input3Call1", resourceCulture); } }
        internal static string Input4_Active { get { return ResourceManager.GetString("Input4_Active", resourceCulture); } }
        internal static string Input4_Active1 { get { return ResourceManager.GetString("Input4_Active1", resourceCulture); } }
        internal static string Input4_InActive { get { return ResourceManager.GetString("Input4_InActive", resourceCulture); } }
        internal static string Input4_InActive1 { get { return ResourceManager.GetString("Input4_InActive1", resourceCulture); } }
        internal static string Input4Call { get { return ResourceManager.GetString("Input4Call", resourceCulture); } }
        internal static string Input4Call1 { get { return ResourceManager.GetString("Input4Call1", resourceCulture); } }
        internal static string Input5_Active { get { return ResourceManager.GetString("Input5_Active", resourceCulture); } }
        internal static string Input5_Active1 { get { return ResourceManager.GetString("Input5_Active1", resourceCulture); } }
        internal static string Input5_InActive { get { return ResourceManager.GetString("Input5_InActive", resourceCulture); } }
        internal static string Input5_InActive1 { get { return ResourceManager.GetString("Input5_InActive1", resourceCulture); } }
        internal static string Input5Call { get { return ResourceManager.GetString("Input5Call", resourceCulture); } }
        internal static string Input5Call1 { get { return ResourceManager.GetString("Input5Call1", resourceCulture); } }
        internal static string LCD_Err { get { return ResourceManager.GetString("LCD_Err", resourceCulture); } }
        internal static string Listenin { get { return ResourceManager.GetString("Listenin", resourceCulture); } }
        internal static string Listenin1 { get { return ResourceManager.GetString("Listenin1", resourceCulture); } }
        internal static string LowBattery { get { return ResourceManager.GetString("LowBattery", resourceCulture); } }
        internal static string LowBattery1 { get { return ResourceManager.GetString("LowBattery1", resourceCulture); } }
        internal static string LowExternalPower { get { return ResourceManager.GetString("LowExternalPower", resourceCulture); } }
        internal static string LowExternalPower1 { get { return ResourceManager.GetString("LowExternalPower1", resourceCulture); } }
        internal static string MaintenanceReminder { get { return ResourceManager.GetString("MaintenanceReminder", resourceCulture); } }
        internal static string MovementAlarm { get { return ResourceManager.GetString("MovementAlarm", resourceCulture); } }
        internal static string MovementAlarm1 { get { return ResourceManager.GetString("MovementAlarm1", resourceCulture); } }
        internal static string Moving { get { return ResourceManager.GetString("Moving", resourceCulture); } }
        internal static string NoAlarm { get { return ResourceManager.GetString("NoAlarm", resourceCulture); } }
        internal static string NoAlarm1 { get { return ResourceManager.GetString("NoAlarm1", resourceCulture); } }
        internal static string NoGPSSignal { get { return ResourceManager.GetString("NoGPSSignal", resourceCulture); } }
        internal static string NoGPSSignal1 { get { return ResourceManager.GetString("NoGPSSignal1", resourceCulture); } }
        internal static string OutPolygonGeo { get { return ResourceManager.GetString("OutPolygonGeo", resourceCulture); } }
        internal static string OverSpeed { get { return ResourceManager.GetString("OverSpeed", resourceCulture); } }
        internal static string OverSpeed1 { get { return ResourceManager.GetString("OverSpeed1", resourceCulture); } }
        internal static string Parking { get { return ResourceManager.GetString("Parking", resourceCulture); } }
        internal static string Parking_Over_Time { get { return ResourceManager.GetString("Parking_Over_Time", resourceCulture); } }
        internal static string ParkingNotTurnOffAlarm { get { return ResourceManager.GetString("ParkingNotTurnOffAlarm", resourceCulture); } }
        internal static string ParkingNotTurnOffAlarmBack { get { return ResourceManager.GetString("ParkingNotTurnOffAlarmBack", resourceCulture); } }
        internal static string PictureTaken { get { return ResourceManager.GetString("PictureTaken", resourceCulture); } }
        internal static string PowerOff { get { return ResourceManager.GetString("PowerOff", resourceCulture); } }
        internal static string ReadyStateAlarm { get { return ResourceManager.GetString("ReadyStateAlarm", resourceCulture); } }
        internal static string RejectIncomingCall { get { return ResourceManager.GetString("RejectIncomingCall", resourceCulture); } }
        internal static string RejectIncomingCall1 { get { return ResourceManager.GetString("RejectIncomingCall1", resourceCulture); } }
        internal static string ReportLocationCalling { get { return ResourceManager.GetString("ReportLocationCalling", resourceCulture); } }
        internal static string ReportLocationCalling1 { get { return ResourceManager.GetString("ReportLocationCalling1", resourceCulture); } }
        internal static string RFID { get { return ResourceManager.GetString("RFID", resourceCulture); } }
        internal static string RFID1 { get { return ResourceManager.GetString("RFID1", resourceCulture); } }
        internal static string RouteDriveTimeNotEnoughOrTooLong { get { return ResourceManager.GetString("RouteDriveTimeNotEnoughOrTooLong", resourceCulture); } }
        internal static string SlowDownAccelerationAlarm { get { return ResourceManager.GetString("SlowDownAccelerationAlarm", resourceCulture); } }
        internal static string SOSButton_Pressed_Input1_Active { get { return ResourceManager.GetString("SOSButton_Pressed_Input1_Active", resourceCulture); } }
        internal static string SOSButton_Pressed_Input1_Active1 { get { return ResourceManager.GetString("SOSButton_Pressed_Input1_Active1", resourceCulture); } }
        internal static string SOSButton_Released_Input1_InActive { get { return ResourceManager.GetString("SOSButton_Released_Input1_InActive", resourceCulture); } }
        internal static string SOSButton_Released_Input1_InActive1 { get { return ResourceManager.GetString("SOSButton_Released_Input1_InActive1", resourceCulture); } }
        internal static string SOSCall { get { return ResourceManager.GetString("SOSCall", resourceCulture); } }
        internal static string SOSCall1 { get { return ResourceManager.GetString("SOSCall1", resourceCulture); } }
        internal static string SpeedingBack { get { return ResourceManager.GetString("SpeedingBack", resourceCulture); } }
        internal static string Starting { get { return ResourceManager.GetString("Starting", resourceCulture); } }
        internal static string Stay { get { return ResourceManager.GetString("Stay", resourceCulture); } }
        internal static string Stolen { get { return ResourceManager.GetString("Stolen", resourceCulture); } }
        internal static string TemperatureHigh { get { return ResourceManager.GetString("TemperatureHigh", resourceCulture); } }
        internal static string TemperatureLow { get { return ResourceManager.GetString("TemperatureLow", resourceCulture); } }
        internal static string TimeIntervalReport { get { return ResourceManager.GetString("TimeIntervalReport", resourceCulture); } }
        internal static string TimeIntervalReport1 { get { return ResourceManager.GetString("TimeIntervalReport1", resourceCulture); } }
        internal static string TowAlarm { get { return ResourceManager.GetString("TowAlarm", resourceCulture); } }
        internal static string TowAlarm1 { get { return ResourceManager.GetString("TowAlarm1", resourceCulture); } }
        internal static string TTS_Err { get { return ResourceManager.GetString("TTS_Err", resourceCulture); } }
        internal static string TurnOnAlarm { get { return ResourceManager.GetString("TurnOnAlarm", resourceCulture); } }
        internal static string TurnOnAlarm1 { get { return ResourceManager.GetString("TurnOnAlarm1", resourceCulture); } }
        internal static string Veer_report { get { return ResourceManager.GetString("Veer_report", resourceCulture); } }
        internal static string Veer_report1 { get { return ResourceManager.GetString("Veer_report1", resourceCulture); } }
        internal static string VSS_Err { get { return ResourceManager.GetString("VSS_Err", resourceCulture); } }
        internal static string Warning { get { return ResourceManager.GetString("Warning", resourceCulture); } }
    }
}
