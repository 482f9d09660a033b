/*
 * Stand-in for the decryption of the customer files cusset.mxml and t.db. Those files hide the
 * program's own names from a reader and are not decoded here: AESDecrypt answers null, so the
 * callers keep their built-in names and title.
 */
namespace MyCryptography
{
    public class AES
    {
        public static string AESDecrypt(string text)
        {
            return null;
        }
    }
}
