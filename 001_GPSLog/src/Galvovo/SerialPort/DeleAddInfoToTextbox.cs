/*
 * Callback that passes one message string on for display.
 */
namespace Galvovo.SerialPort
{
    public delegate void DeleAddInfoToText(string info);
}
