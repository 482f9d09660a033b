/*
 * Conversions shared by the database and the forms.
 */
using System;

namespace GPSLog.DB
{
    public class Common
    {
        /// <summary>
        /// "12345F" gives 0x12 0x34 0x5F; an odd last digit is dropped.
        /// </summary>
        public static byte[] HexStringToBytes(string hex)
        {
            byte[] res = new byte[hex.Length / 2];
            for (int i = 0; i < res.Length; i++)
                res[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return res;
        }
    }
}
