/*
 * Holds the memory address where each block of tracker settings starts. Values mix decimal and
 * hexadecimal and are not listed in ascending order, so compare them by value when checking where
 * one block ends and the next begins.
 */
namespace GPSLog.SerialPort
{
    public enum EnumOffset
    {
        OFFSET_GPRS = 0,
        OFFSET_GEOFENCE = 256,
        OFFSET_AUTH = 384,
        OFFSET_LISTENING_PHONE_PART = 512,
        OFFSET_DISTANCE_PHONE_PART = 608,
        OFFSET_MAIN = 640,
        OFFSET_DISTANCE_INTERVAL = 652,
        /// <summary>
        /// At 701 this comes after IGNITION_CHECK (696) and PACKAGE (697), though it is declared
        /// before them.
        /// </summary>
        OFFSET_EXT_SETTINGS = 701,
        OFFSET_IGNITION_CHECK = 696,
        OFFSET_PACKAGE = 697,
        OFFSET_INPUTRIGGERMODEL = 729,
        OFFSET_SMS = 768,
        OFFSET_SMS_TIME_INTERVAL = 784,
        OFFSET_SMSSTRING_PART1 = 832,
        OFFSET_SMSSTRING_PART2 = 1024,
        OFFSET_SMSSTRING_PART3 = 1280,
        OFFSET_SMSSTRING_PART4 = 1680,
        /// <summary>
        /// 816 falls between SMS_TIME_INTERVAL (784) and SMSSTRING_PART1 (832).
        /// </summary>
        OFFSET_GPRS_AUTH = 816,
        /// <summary>
        /// 0x750 is 1872, just below SMSUNICODESTRING_PART1 at 1888.
        /// </summary>
        OFFSET_PHOTO_AUTH = 0x750,
        OFFSET_SMSUNICODESTRING_PART1 = 1888,
        OFFSET_SMSUNICODESTRING_PART2 = 2048,
        OFFSET_SMSUNICODESTRING_PART3 = 2304,
        OFFSET_SMSUNICODESTRING_PART4 = 2560,
        /// <summary>
        /// 0xb09 is 2825, above SMSUNICODESTRING_PART4 at 2560.
        /// </summary>
        OFFSET_TRACKERNAME = 0xb09,

        OFFSET_OBD = 0x1000,   //OBDII扩展协议偏移地址
        /// <summary>
        /// 0x01 8位 OBD授权GPRS服务器
        /// </summary>
        OFFSET_OBD_GPRS_AUTH = 0x1020,
        /// <summary>
        /// 0x02 8位 OBD授权短信中心服务器
        /// </summary>
        OFFSET_OBD_SMS_AUTH = 0x1030,
        /// <summary>
        /// 0x03 8位 OBD授权BIP蜂鸣器提示
        /// </summary>
        OFFSET_OBD_BUZZER_AUTH = 0x10B0,
        /// <summary>
        /// 0x07 OBD其他字符串
        /// </summary>
        OFFSET_OBD_STRING = 0x1200,  //4608

    }

  
}
