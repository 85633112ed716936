/*
 * Converts between an int and big-endian bytes, for frame headers and message ids.
 */
namespace comms
{
	public class NetTestUtils
	{
	    public static byte[] intToByteArray(int len)
	    {
	        byte[] bytes = new byte[4];
	        bytes[0] = (byte) (len >> 24);
	        bytes[1] = (byte) (len >> 16);
	        bytes[2] = (byte) (len >> 8);
	        bytes[3] = (byte) len;
	        return bytes;
	    }

	    /// <summary>
	    /// Accepts any array length. For example, 00 00 01 2C gives 300; with more than four bytes,
	    /// the leading ones are shifted out.
	    /// </summary>
	    public static int byteArrayToInt(byte[] data)
	    {
	        int value = 0;
	        for (int i = 0; i < data.Length; i++)
	        {
	            value = (value << 8) + (data[i] & 255);
	        }
	        return value;
		}

	}
}
