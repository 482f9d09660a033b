/*
 * Names the kind of serial operation in progress. Its members take implicit values 0 to 6 in
 * declared order.
 */
namespace GPSLog.SerialPort
{
    public enum EnumReadWrite
    {
        Read,
        Write,
        ReadDeviceInfo,
        CommandWithOutData,
        /// <summary>
        /// 读取设备中存储的位置记录
        /// </summary>
        ReadLogData,
        /// <summary>
        /// 读取设备中存储的OBD故障数据
        /// </summary>
        ReadOBDProblem,
        /// <summary>
        /// 专门读取最高时速数据
        /// </summary>
        ReadSpeedLog,
        

    }
}
