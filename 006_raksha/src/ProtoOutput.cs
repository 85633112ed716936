/*
 * Serializes items into protocol-buffers wire format in an in-memory byte list. Each Write
 * overload emits a key, which is the field number shifted left by three and OR'd with a wire type,
 * followed by the value. Array overloads repeat the key once per element and write nothing for a
 * null or empty array. A nested ProtoItem writes its body straight into the same buffer, and its
 * length prefix is then inserted in front of that body. ToBytes drives the whole sequence: it
 * creates a writer, lets the item write all its fields, and copies the bytes out.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using JsonFx.Json;

namespace raksha
{
    public class ProtoOutput
    {
        /// <summary>
        /// Nested items are length-prefixed by inserting into this list, so it must be one
        /// contiguous buffer that nothing else writes to while a call is running.
        /// </summary>
        private List<byte> ioBuffer;

        public ProtoOutput(int estimateSize = 128)
        {
            ioBuffer = new List<byte>(estimateSize);
        }

        /// <summary>
        /// Appended after the five low 7-bit groups of a negative int, so the whole value spans ten
        /// bytes.
        /// </summary>
        private static readonly byte[] NEGATIVE_VAR_INT_SUFFIX = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x01 };
        private static readonly System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();

        #region public method
        /// <summary>
        /// Serialize object to byte[].
        /// </summary>
        /// <param name="obj">The object to serialize.</param>
        /// <param name="estimateByteSize"> Estimate byte size of the object that to save a little memory in serialization:
        /// If it can estimate the size, you may set it for a little memory and speed;
        /// Do not worry if it can't, just left it default.
        /// </param>
        /// <returns></returns>
        public static byte[] ToBytes(ProtoItem obj, int estimateByteSize = 128)
        {
            // A fresh writer is made for each call, so no bytes carry over from earlier
            // serializations.
            ProtoOutput output = new ProtoOutput(estimateByteSize);
            obj.Write(output);
            return output.GetBytes();
        }

        /// <summary>
        /// Serialize object to an output stream.
        /// </summary>
        /// <param name="obj">The object to serialize.</param>
        /// <param name="stream">The output stream.</param>
        /// <param name="estimateByteSize"> Estimate byte size of the object that to save a little memory in serialization:
        /// If it can estimate the size, you may set it for a little memory and speed;
        /// Do not worry if it can't, just left it default.
        /// In general, you can Read/Write object and pass the same size to prevent expanding the output stream.
        /// </param>
        public static void ToStream(ProtoItem obj, Stream stream, int estimateByteSize = 128)
        {
            // The whole item is built in memory first and then written in one call; the stream is
            // neither flushed nor closed here.
            byte[] outputBytes = ToBytes(obj);
            stream.Write(outputBytes, 0, outputBytes.Length);
        }

        public byte[] GetBytes()
        {
            // Returns a copy, and the writer keeps its contents, so any later writes extend what a
            // later call returns.
            return ioBuffer.ToArray();
        }
        #endregion

        #region write and convert
        public void Write(uint field, int value)
        {
            // Shifting the field left by three leaves the wire-type bits at 0, which is Varint.
            WriteVarUint(field << 3);
            // Negative ints take the fixed ten-byte form, while non-negative ones use the short
            // varint; for example, 5 becomes the single byte 05.
            if (value < 0)
            {
                WriteNegativeVarInt(value);
            }
            else
            {
                WriteVarUint((uint)value);
            }
        }

        public void Write(uint field, int[] value)
        {
            // Each element gets its own key rather than one packed block, so an empty or null
            // array can't be told apart from an absent field.
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    Write(field, value[i]);
                }
            }
        }

        public void WriteZ(uint field, int value)
        {
            WriteVarUint(field << 3);
            // Zig-zag mapping keeps small negatives short, so they don't take the ten-byte form
            // that Write uses.
            WriteVarUint(Zig(value));
        }

        public void WriteZ(uint field, int[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    WriteZ(field, value[i]);
                }
            }
        }

        public void Write(uint field, uint value)
        {
            WriteVarUint(field << 3);
            WriteVarUint(value);
        }

        public void Write(uint field, uint[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    Write(field, value[i]);
                }
            }
        }

        public void Write(uint field, long value)
        {
            WriteVarUint(field << 3);
            // Same split as the int overload: negatives go through WriteNegativeVarLong.
            if (value < 0)
            {
                WriteNegativeVarLong(value);
            }
            else
            {
                WriteVarUlong((ulong)value);
            }
        }

        public void Write(uint field, long[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    Write(field, value[i]);
                }
            }
        }

        public void WriteZ(uint field, long value)
        {
            WriteVarUint(field << 3);
            WriteVarUlong(Zig(value));
        }

        public void WriteZ(uint field, long[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    WriteZ(field, value[i]);
                }
            }
        }

        public void Write(uint field, ulong value)
        {
            WriteVarUint(field << 3);
            WriteVarUlong(value);
        }

        public void Write(uint field, ulong[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    Write(field, value[i]);
                }
            }
        }

        public void Write(uint field, float value)
        {
            WriteVarUint((field << 3) | (uint)WireType.Fixed32);
            // The float's bits are reinterpreted as an int through BitConverter and written low
            // byte first, four bytes in total.
            WriteInt32(BitConverter.ToInt32(BitConverter.GetBytes(value), 0));
        }

        public void Write(uint field, float[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    Write(field, value[i]);
                }
            }
        }

        public void Write(uint field, double value)
        {
            WriteVarUint((field << 3) | (uint)WireType.Fixed64);
            // The double's bits are reinterpreted as a long and written low byte first, eight
            // bytes in total.
            WriteInt64(BitConverter.ToInt64(BitConverter.GetBytes(value), 0));
        }

        public void Write(uint field, double[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    Write(field, value[i]);
                }
            }
        }

        public void Write(uint field, string value)
        {
            WriteVarUint((field << 3) | (uint)WireType.String);
            // Null and empty strings are written identically, as a key followed by a zero length.
            if (value == null || value.Length == 0)
            {
                WriteVarUint(0);
            }
            else
            {
                byte[] data = encoding.GetBytes(value);
                // The prefix counts UTF-8 bytes, not chars; for example, "é" is one char but two
                // bytes.
                WriteVarUint((uint)data.Length);
                ioBuffer.AddRange(data);
            }
        }

        public void Write(uint field, string[] value)
        {
            if (value != null && value.Length > 0)
            {
                foreach (var s in value)
                {
                    // Null elements are dropped, but empty strings still produce a zero-length
                    // field.
                    if (s != null) { Write(field, s); }
                }
            }
        }

        public void Write(uint field, byte[] value)
        {
            // Laid out exactly like a string: the key, the length, then the raw bytes.
            WriteVarUint((field << 3) | (uint)WireType.String);
            if (value == null || value.Length == 0)
            {
                WriteVarUint(0);
            }
            else
            {
                WriteVarUint((uint)value.Length);
                ioBuffer.AddRange(value);
            }
        }

        public void Write(uint field, bool value)
        {
            WriteVarUint(field << 3);
            // A bool is a one-byte varint, 1 or 0, under a Varint key.
            ioBuffer.Add(value ? (byte)1 : (byte)0);
        }

        public void Write(uint field, bool[] value)
        {
            if (value != null && value.Length > 0)
            {
                for (int i = 0, c = value.Length; i < c; i++)
                {
                    Write(field, value[i]);
                }
            }
        }

        /// <summary>
        /// Don't make a copy as we know how to do it right. So don't modify the child buffer in any way at the same time of this method call.
        /// 直接避免了复制，我们知道自己在做什么。请确保在这次方法调用时，不会同时有其它地方对子对象进行写或读操作。
        /// </summary>
        public void Write(uint field, ProtoItem value)
        {
            WriteVarUint((field << 3) | (uint)WireType.String);

            // The child's length is known only after it has written itself, so the prefix is
            // inserted back at posBefore. Because the count is taken after value.Write returns, it
            // already includes any prefixes that deeper nested items inserted.
            if (value != null)
            {
                int posBefore = ioBuffer.Count;
                value.Write(this);
                InsertVarUint((uint)(ioBuffer.Count - posBefore), posBefore);
            }
            else
            {
                // A null item is still emitted, as an empty length-delimited field.
                WriteVarUint(0);
            }
        }

        private void InsertVarUint(uint value, int index)
        {
            while (true)
            {
                // Produces the same bytes as WriteVarUint but inserts them in order at index,
                // shifting the body right. After the loop, index - 1 is the last inserted byte.
                // For example, 200 inserts C8 then 81, and the 81 becomes 01.
                ioBuffer.Insert(index++, (byte)((value & 0x7F) | 0x80));
                uint newValue = value >> 7;
                if (newValue == 0)
                {
                    break;
                }
                value = newValue;
            }
            ioBuffer[index - 1] &= 0x7F;
        }

        public void Write(uint field, ProtoItem[] value)
        {
            if (value != null && value.Length > 0)
            {
                foreach (var o in value)
                {
                    // Null elements are passed through and each becomes an empty nested field,
                    // unlike string arrays, where nulls are dropped.
                    Write(field, o);
                }
            }
        }

        private void WriteVarUint(uint value)
        {
            while (true)
            {
                // Emits 7 bits at a time, lowest first, with the continuation bit set, then clears
                // that bit on the last byte. For example, 300 gives 0xAC, then 300>>7 = 2 gives
                // 0x82, which is cleared to 0x02. Zero still writes one byte, 00.
                ioBuffer.Add((byte)((value & 0x7F) | 0x80));
                uint newValue = value >> 7;
                if (newValue == 0)
                {
                    ioBuffer[ioBuffer.Count - 1] &= 0x7F;
                    break;
                }
                value = newValue;
            }
        }

        private void WriteNegativeVarInt(int value)
        {
            // Arithmetic shifts fill the top group with copies of the sign bit, and every byte has
            // its continuation bit set so that the suffix completes the value.
            ioBuffer.Add((byte)(value | 0x80));
            ioBuffer.Add((byte)((value >> 7) | 0x80));
            ioBuffer.Add((byte)((value >> 14) | 0x80));
            ioBuffer.Add((byte)((value >> 21) | 0x80));
            ioBuffer.Add((byte)((value >> 28) | 0x80));
            ioBuffer.AddRange(NEGATIVE_VAR_INT_SUFFIX);
        }

        private void WriteVarUlong(ulong value)
        {
            while (true)
            {
                ioBuffer.Add((byte)((value & 0x7F) | 0x80));
                ulong newValue = value >> 7;
                if (newValue == 0)
                {
                    ioBuffer[ioBuffer.Count - 1] &= 0x7F;
                    break;
                }
                value = newValue;
            }
        }

        private void WriteNegativeVarLong(long value)
        {
            // Nine 7-bit groups with continuation set, then a final byte 1, for ten bytes in all;
            // for example, -1 gives nine 0xFF bytes followed by 0x01.
            ioBuffer.Add((byte)(value | 0x80));
            ioBuffer.Add((byte)((value >> 7) | 0x80));
            ioBuffer.Add((byte)((value >> 14) | 0x80));
            ioBuffer.Add((byte)((value >> 21) | 0x80));
            ioBuffer.Add((byte)((value >> 28) | 0x80));
            ioBuffer.Add((byte)((value >> 35) | 0x80));
            ioBuffer.Add((byte)((value >> 42) | 0x80));
            ioBuffer.Add((byte)((value >> 49) | 0x80));
            ioBuffer.Add((byte)((value >> 56) | 0x80));
            ioBuffer.Add(1);
        }

        private void WriteInt32(int value)
        {
            // Little-endian on any platform: 0x01020304 is written as 04 03 02 01.
            ioBuffer.Add((byte)value);
            ioBuffer.Add((byte)(value >> 8));
            ioBuffer.Add((byte)(value >> 16));
            ioBuffer.Add((byte)(value >> 24));
        }

        private void WriteInt64(long value)
        {
            ioBuffer.Add((byte)value);
            ioBuffer.Add((byte)(value >> 8));
            ioBuffer.Add((byte)(value >> 16));
            ioBuffer.Add((byte)(value >> 24));
            ioBuffer.Add((byte)(value >> 32));
            ioBuffer.Add((byte)(value >> 40));
            ioBuffer.Add((byte)(value >> 48));
            ioBuffer.Add((byte)(value >> 56));
        }

        private static uint Zig(int value)
        {
            // value >> 31 is all ones for negatives, so the XOR interleaves signs: 0 maps to 0, -1
            // to 1, 1 to 2, and -2 to 3.
            return (uint)((value << 1) ^ (value >> 31));
        }

        private static ulong Zig(long value)
        {
            // Same interleaving as the int version, using 64-bit shifts.
            return (ulong)((value << 1) ^ (value >> 63));
        }

        #endregion
    }
}
