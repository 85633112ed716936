// Small working replacement for bsdiff.net's patch side (BsDiff): applies a BSDIFF40 patch (bzip2-compressed control, diff and extra blocks) over SharpZipLib's BZip2.
using System;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

namespace BsDiff
{
	public static class BinaryPatchUtility
	{
		const long c_fileSignature = 0x3034464649445342L; // "BSDIFF40", little-endian
		const int c_headerSize = 32;

		/// <summary>
		/// Writes to output the new file made from input (the old file, which must be seekable) and the patch.
		/// openPatchStream is called once for each of the patch's three blocks and must return a readable,
		/// seekable stream over the whole patch each time.
		/// </summary>
		public static void Apply(Stream input, Func<Stream> openPatchStream, Stream output)
		{
			if (input == null) throw new ArgumentNullException("input");
			if (openPatchStream == null) throw new ArgumentNullException("openPatchStream");
			if (output == null) throw new ArgumentNullException("output");

			// Header: signature, length of the compressed control block, length of the compressed diff block, new file size.
			long controlLength, diffLength, newSize;
			using (Stream patchStream = openPatchStream())
			{
				if (!patchStream.CanRead) throw new ArgumentException("Patch stream must be readable.", "openPatchStream");
				if (!patchStream.CanSeek) throw new ArgumentException("Patch stream must be seekable.", "openPatchStream");

				byte[] header = ReadExactly(patchStream, c_headerSize);
				long signature = ReadInt64(header, 0);
				if (signature != c_fileSignature) throw new InvalidOperationException("Corrupt patch.");
				controlLength = ReadInt64(header, 8);
				diffLength = ReadInt64(header, 16);
				newSize = ReadInt64(header, 24);
				if (controlLength < 0 || diffLength < 0 || newSize < 0) throw new InvalidOperationException("Corrupt patch.");
			}

			const int c_bufferSize = 1048576;
			byte[] newData = new byte[c_bufferSize];
			byte[] oldData = new byte[c_bufferSize];

			using (Stream compressedControlStream = openPatchStream())
			using (Stream compressedDiffStream = openPatchStream())
			using (Stream compressedExtraStream = openPatchStream())
			{
				compressedControlStream.Seek(c_headerSize, SeekOrigin.Current);
				compressedDiffStream.Seek(c_headerSize + controlLength, SeekOrigin.Current);
				compressedExtraStream.Seek(c_headerSize + controlLength + diffLength, SeekOrigin.Current);

				using (var controlStream = new BZip2InputStream(compressedControlStream))
				using (var diffStream = new BZip2InputStream(compressedDiffStream))
				using (var extraStream = new BZip2InputStream(compressedExtraStream))
				{
					controlStream.IsStreamOwner = false;
					diffStream.IsStreamOwner = false;
					extraStream.IsStreamOwner = false;

					long[] control = new long[3];
					byte[] buffer = new byte[8];

					int oldPosition = 0;
					int newPosition = 0;
					while (newPosition < newSize)
					{
						// Each control triple: bytes to add from diff onto old, bytes to copy from extra, seek in old.
						for (int i = 0; i < 3; i++)
						{
							ReadExactly(controlStream, buffer, 0, 8);
							control[i] = ReadInt64(buffer, 0);
						}

						if (newPosition + control[0] > newSize) throw new InvalidOperationException("Corrupt patch.");

						input.Position = oldPosition;

						int bytesToCopy = (int)control[0];
						while (bytesToCopy > 0)
						{
							int actualBytesToCopy = Math.Min(bytesToCopy, c_bufferSize);

							ReadExactly(diffStream, newData, 0, actualBytesToCopy);

							int availableInputBytes = Math.Min(actualBytesToCopy, (int)(input.Length - input.Position));
							if (availableInputBytes < 0) availableInputBytes = 0;
							ReadExactly(input, oldData, 0, availableInputBytes);

							for (int index = 0; index < availableInputBytes; index++)
								newData[index] += oldData[index];

							output.Write(newData, 0, actualBytesToCopy);

							newPosition += actualBytesToCopy;
							oldPosition += actualBytesToCopy;
							bytesToCopy -= actualBytesToCopy;
						}

						if (newPosition + control[1] > newSize) throw new InvalidOperationException("Corrupt patch.");

						bytesToCopy = (int)control[1];
						while (bytesToCopy > 0)
						{
							int actualBytesToCopy = Math.Min(bytesToCopy, c_bufferSize);

							ReadExactly(extraStream, newData, 0, actualBytesToCopy);
							output.Write(newData, 0, actualBytesToCopy);

							newPosition += actualBytesToCopy;
							bytesToCopy -= actualBytesToCopy;
						}

						oldPosition = (int)(oldPosition + control[2]);
					}
				}
			}
		}

		/// <summary>Reads an offset in the bsdiff form: eight little-endian bytes, the top bit of the last one the sign.</summary>
		static long ReadInt64(byte[] buf, int offset)
		{
			long value = buf[offset + 7] & 0x7F;
			for (int index = 6; index >= 0; index--)
			{
				value *= 256;
				value += buf[offset + index];
			}
			if ((buf[offset + 7] & 0x80) != 0) value = -value;
			return value;
		}

		static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			ReadExactly(stream, buffer, 0, count);
			return buffer;
		}

		static void ReadExactly(Stream stream, byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int bytesRead = stream.Read(buffer, offset, count);
				if (bytesRead == 0) throw new EndOfStreamException();
				offset += bytesRead;
				count -= bytesRead;
			}
		}
	}
}
