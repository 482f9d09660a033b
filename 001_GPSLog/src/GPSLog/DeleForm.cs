/*
 * Callbacks the main forms use to re-enter their own methods on the UI thread.
 */
namespace GPSLog
{
    public delegate void DeleNothing();
    public delegate void DeleShowInfoInStatus(string info);
    public delegate void DeleTestDeviceConnectCallback(bool success, bool isIntervalTest);
    public delegate void AsyncEventHandler(bool inOldTellUs);
}
