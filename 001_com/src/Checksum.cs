/*
 * Builds an uppercase hex MD5 digest from a timestamp. The timestamp's remainder within an hour
 * seeds a JavaRng, its millisecond part (raised to at least 100) bounds NextInt, and that number
 * is appended to a fixed prefix and hashed.
 */
using System.Security.Cryptography;
using System.Text;

class Checksum
{
    public static string Generate(long timestamp)
    {
        long epochTime = timestamp % 3600000L;
        // A non-positive remainder, such as an exact hour, becomes 10.
        if (epochTime <= 0)
            epochTime = 10;

        int epochMilliseconds = (int)(timestamp % 1000);
        if (epochMilliseconds < 0x64)
            epochMilliseconds = 0x64;

        JavaRng rng = new JavaRng(epochTime);

        string hash = "CHECKSUM_SALT_PLACEHOLDER" + rng.NextInt(epochMilliseconds);
        UTF8Encoding encoder = new UTF8Encoding();
        byte[] dataToHash = encoder.GetBytes(hash);
        MD5 hasher = MD5.Create();
        byte[] hashedBytes = hasher.ComputeHash(dataToHash); 

        StringBuilder stringBuilder = new StringBuilder();
        for (int i = 0; i < hashedBytes.Length; i++)
        {
          stringBuilder.Append(hashedBytes[i].ToString("X2"));
        }

        return stringBuilder.ToString();
    }
	
}
