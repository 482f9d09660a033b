/*
 * Callback that reports the serial port state as one flag.
 */
namespace Galvovo.SerialPort
{
    public delegate void DelePortStatusChanged(bool portstatus);
}
