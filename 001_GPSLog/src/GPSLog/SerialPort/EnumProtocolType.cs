/*
 * Lists the supported tracker protocols: MVT600 is -1, and the others count up from 0.
 */
namespace GPSLog.SerialPort
{
    public enum EnumProtocolType
    {
        MVT600 = -1,
        MT90T1 = 0,
        OBD = 1,
        Jalneria = 2
    }
}
