/*
 * The device families by the two-byte type code a tracker reports in its device-info reply.
 */
namespace GPSLog.SerialPort
{
    public enum EnumDeviceTypeForMM : ushort
    {
        MT90EN = 1,
        MT90CH = 2,
        T1 = 3,
        T1RFID = 4,
        MVT600 = 5,
        MVT600A1 = 6,
        MVT600A2 = 7,
        T1YUENAN = 8,
        TC68EN = 9,
        TC68CH = 10,
        MVT800Zalrotro = 11,
        MVT800Jalneria = 12,
        TC68SEN = 13,
        TC68SCN = 14
    }
}
