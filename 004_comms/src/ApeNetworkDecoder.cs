/*
 * Reads length-prefixed frames from a stream in a loop and passes each complete payload to a
 * StreamReadListener. ReadMessageContinuously fills a header of frameLengthSize bytes and decodes
 * it as a big-endian length. ReadMessageBodyRecursive then keeps reading until the body is full.
 * Close only sets a flag that is checked between reads, so a blocked Read must return first, and
 * errors raised after Close are not reported.
 */
using System.IO;
using System.Security;
using System;

namespace comms
{
    public class ApeNetworkDecoder
    {
        private Stream stream;
        private int frameLengthSize;
        public StreamReadListener listener;

        /// <summary>
        /// Shared between the reader thread and Close; once it is true, no further frames are
        /// delivered.
        /// </summary>
        private bool isStopped = false;

        public ApeNetworkDecoder(Stream _stream, StreamReadListener _listener, int _frameLengthSize)
        {
            stream = _stream;
            listener = _listener;
            frameLengthSize = _frameLengthSize;
        }
        public void Close()
        {
            isStopped = true;
        }

        public void ReadMessageContinuously()
        {

			byte[] lengthBuffer = new byte[frameLengthSize];
			int bytesRead = 0;
			while (isStopped == false)
			{
				try
				{
					bytesRead = 0;
					// Read may return fewer bytes than asked for, so the header is filled in
					// pieces; a return of 0 means the stream ended.
					while (bytesRead < frameLengthSize)
					{
						int n = stream.Read(lengthBuffer, bytesRead, frameLengthSize - bytesRead);
						if (n == 0)
							break;
						bytesRead += n;
					}
				}
				catch (Exception e)
				{
                    if (isStopped == false)
                    {
                        listener.OnEndWithError(e);
                        isStopped = true;
                    }
					return;
				}

				// A header cut short by end of stream is reported as an empty payload rather than
				// as an error, and then reading stops.
				if (bytesRead < frameLengthSize)
				{
					listener.OnPayLoadReceived(new byte[0]);
					isStopped = true;
					return;
				}
				else
				{
                    // With the default size of 4, header bytes 00 00 01 00 give a length of 256.
                    int messageLength = NetTestUtils.byteArrayToInt(lengthBuffer);
                    byte[] payload;
                    try
                    {
                        if (messageLength < 0)
                            throw new InvalidDataException("Invalid frame length " + messageLength);
                        payload = new byte[messageLength];
                    }
                    catch (Exception e)
                    {
                        if (isStopped == false)
                        {
                            listener.OnEndWithError(e);
                            isStopped = true;
                        }
                        return;
                    }
                    ReadMessageBodyRecursive(payload, 0);
				}
			}

        }

        private void ReadMessageBodyRecursive(byte[] buffer, int bytesRead)
        {
            if (isStopped)
                return;

			int messageLength = buffer.Length;
			try
			{
				int read = stream.Read(buffer, bytesRead, messageLength - bytesRead);
				// A zero read while bytes are still missing means the peer closed in the middle of
				// a frame; a zero-length frame skips this check and is delivered as an empty
				// array.
				if (read == 0 && messageLength > 0)
				{
					if (isStopped == false)
					{
						listener.OnEndWithError(new EndOfStreamException());
						isStopped = true;
					}
					return;
				}
				bytesRead += read;
			}
			catch (Exception e)
			{
                if (isStopped == false)
                {
                    listener.OnEndWithError(e);
                }
				return;
			}

			// Each call reads once and recurses with the new offset; a 1000-byte body that arrives
			// as 600 and then 400 bytes takes two calls.
			if (bytesRead < messageLength)
			{
				ReadMessageBodyRecursive(buffer, bytesRead);
			}
			else
			{
				listener.OnPayLoadReceived(buffer);
			}
        }
    }
}
