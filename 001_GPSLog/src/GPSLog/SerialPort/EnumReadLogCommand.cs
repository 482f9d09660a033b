namespace GPSLog.SerialPort
{
    /// <summary>
    /// 当前在读取的日志状态
    /// </summary>
    public enum EnumReadLogCommand
    {
        /// <summary>
        /// 什么都没操作
        /// </summary>
        Nothing =0,
        /// <summary>
        /// 读取日志条数
        /// </summary>
        ReadCount=1,
        /// <summary>
        /// 读取IMEI
        /// </summary>
        ReadIMEI=2,
        /// <summary>
        /// 读取数据
        /// </summary>
        ReadData = 3 ,
        /// <summary>
        /// 格式化日志数据库
        /// </summary>
        FormatData=4
    }
}
