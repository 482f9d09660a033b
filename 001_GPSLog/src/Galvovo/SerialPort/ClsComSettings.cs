/*
 * The serial port to open: its number, as in COM7, and its baud rate.
 */
namespace Galvovo.SerialPort
{
    public class ClsComSettings
    {
        public int PortIndex { get; set; }
        public int BaudRate { get; set; }
    }
}
