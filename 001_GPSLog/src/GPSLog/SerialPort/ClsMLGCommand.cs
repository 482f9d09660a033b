/*
 * Holds one command waiting to be sent: its function type, start address, payload bytes, length
 * per transfer and read or write direction. The constructor sets all five fields through the
 * properties, which store and return values with no checks.
 */
using System.Windows.Forms;

namespace GPSLog.SerialPort
{
    /// <summary>
    /// 命令存储，方便发送带回复命令。
    /// </summary>
    class ClsMLGCommand
    {
        EnumCommandType commandType;//命令功能类型
        uint offset;//起始地址
        byte[] bytCommand;//命令内容
        EnumReadWrite read_write;//命令方向,读或者写
        /// <summary>
        /// Length for each transfer, as given to the constructor.
        /// </summary>
        ushort len;
        #region public property
        public EnumCommandType CommandType
        {
            set { commandType = value; }
            get { return commandType; }
        }
        public uint Offset
        {
            set { offset = value; }
            get { return offset; }
        }

        public byte[] Data
        {
            set { bytCommand = value; }
            get { return bytCommand; }
        }
        public EnumReadWrite ReadWrite
        {
            set { read_write = value; }
            get { return read_write; }
        }
        public ushort Len
        {
            set { len = value; }
            get { return len; }
        }
        #endregion
        #region public method
        /// <param name="offset">起始地址</param>
        /// <param name="pcommand">命令内容</param>
        /// <param name="len">每次长度</param>
        /// <param name="readwrite">命令方向,读或者写</param>
        /// <param name="cmdtype">命令类型</param>
        public ClsMLGCommand(uint offset, byte[] pcommand, ushort len, EnumReadWrite readwrite, EnumCommandType cmdtype)
        {
            this.Offset = offset;
            // The array is stored as passed, so later changes by the caller show up in Data.
            this.Data = pcommand;
            this.ReadWrite = readwrite;
            this.CommandType = cmdtype;
            this.Len = len;
        }
        #endregion
    }
}
