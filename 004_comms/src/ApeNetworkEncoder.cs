/*
 * Builds one outgoing frame as a length header followed by the payload, in the layout
 * ApeNetworkDecoder reads.
 */
using System;

namespace comms
{
    public class ApeNetworkEncoder
    {

        private int frameLengthSize;

        public ApeNetworkEncoder(int _frameLengthSize)
        {
            frameLengthSize = _frameLengthSize;
        }


        public byte[] Encode(byte[] payload)
        {
            // A 3-byte payload with the default size of 4 gives 7 bytes: 00 00 00 03, then the
            // payload.
            byte[] buffer = new byte[frameLengthSize + payload.Length];
            byte[] lenbuf = NetTestUtils.intToByteArray(payload.Length);

            Buffer.BlockCopy(lenbuf, 0, buffer, 0, lenbuf.Length);
            Buffer.BlockCopy(payload, 0, buffer, lenbuf.Length, payload.Length);
            return buffer;
        }
    }
}
