/*
 * Callbacks that ClsGPSLogCOM raises for the forms, with the signatures of the form methods that
 * Program.ResetCOMEvent binds to them.
 */
namespace GPSLog.SerialPort
{
    public delegate void DeleDataReceived(int readed, uint left);
    public delegate void DeleReadPaused();
    public delegate void DeleReadDataCompleted();
    public delegate void DeleDeleteDataResponsed(bool success);
    public delegate void DeleTestDeviceConnected(bool success, bool isIntervalTest);
    public delegate void DeleWriteDataResponsed(bool success);
    public delegate void DeleReadDataResponsed(EnumCommandType cmdtype, ushort offset, byte[] data);
    public delegate void DeleCommandStatus(int commandleft, int total);
    public delegate void DeleDeviceInfoResponsed(byte[] data);
    public delegate void DeleSwitchProtocol(bool success);
}
