using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections.Generic;

#if SERVER
using raksha;
#endif 

namespace raksha {

    public class ProtoInput {

        #region Properties
        
        private const uint INITIAL_BUFFER_SIZE = 16;
        
        public readonly RakshaRoot Root;
      
        #endregion

        #region Constructor, bytes → object (static)

        public ProtoInput(byte[] bytes, RakshaRoot root) {

            if (root == null) // For classes that don't derive RakshaItem and don't need this ...
                this.Root = RakshaItem.DefaultRoot;
            else
                this.Root = root;
          
		    this.ioBuffer = bytes;
		    this.available = this.ioBuffer.Length;
		    this.blockEnd = int.MaxValue;
		    this.wireType = WireType.None;
	    }

        static readonly System.Type DerivedRakshaType = typeof(DerivedRakshaItem);
        
        public static T FromBytes<T>(byte[] bytes, RakshaRoot root = null) where T : ProtoItem {
            
            return FromBytes(bytes, typeof(T), root) as T;
        }

        public static ProtoItem FromBytes(byte[] bytes, Type type, RakshaRoot root) {
            
            
            ProtoInput input = new ProtoInput(bytes, root);
            ProtoItem output = null;

            if (output == null && DerivedRakshaType.IsAssignableFrom(type)) {

                MethodInfo CreateAndRead = type.GetMethod("ReadAndCreate");
                if (CreateAndRead != null) {
                    output = CreateAndRead.Invoke(null, new object[] { input }) as RakshaItem;
                }

            } 

            if (output == null) {

                output = Activator.CreateInstance(type) as ProtoItem;
                output.Read(input);
                
            }

            return output;
        }

        public static T FromStream<T>(Stream stream, RakshaRoot root = null) where T : ProtoItem {
            byte[] bytes = StreamToBytes(stream);
            return FromBytes<T>(bytes, root);
        }

        #endregion
    
        #region IO

        public int BufferGrowMultiplier {
            get {
                return bufferGrowMultiplier;
            }
            set {
                if(value > 1)
                    bufferGrowMultiplier = value;
                else
                    throw new Exception("Must be larger than one.");
            }
        }

		/// <summary>
		/// Reads a field header from the stream, setting the wire type and retuning the field number.
		/// </summary>
		public int ReadFieldHeader() {
			if (blockEnd <= position || wireType == WireType.EndGroup) // wireType==EndGroup for sub-groups, since subtoken doesn't know about them
			    return 0;

		    uint tag;
		    if (TryReadUInt32Varint(out tag)) {
		        
			    wireType = (WireType)(tag & 7);
			    fieldNumber = (int)(tag >> 3);

    			if (fieldNumber < 1) {
    				throw new Exception("Invalid field in source data: " + fieldNumber);
			    }
		    
		    } else {
			    wireType = WireType.None;
			    fieldNumber = 0;
		    }

		    if (wireType == WireType.EndGroup)
		    	return 0;

			return fieldNumber;
		}

        #region Reading

        #region Ints

        /// <summary>
        /// Reads a signed 32-bit integer from the stream, using the Protocol Buffers "zig-zag" encoding
        /// </summary>
        public int ReadIntZ() {
            Hint(WireType.SignedVarint);
            return ReadInt();
        }

        /// <summary>
        /// Reads a signed 32-bit integer from the stream: either Varint or Fixed32
        /// </summary>
        public int ReadInt() {

            switch (wireType) {
                case WireType.Varint: return (int)ReadUInt32Varint(true);
                case WireType.Fixed32:
			        if (available < 4) throw EoF();
			        available -= 4;
			        return ioBuffer[position++] | (ioBuffer[position++] << 8) | (ioBuffer[position++] << 16) | (ioBuffer[position++] << 24);
                case WireType.Fixed64: 
                    long l = ReadLong(); 
                    return checked((int)l);
                case WireType.SignedVarint:
                    return Zag(ReadUInt32Varint(true));
                default:
                    throw CreateWireTypeException();
            }
        }

        /// <summary>
        /// Switches the current wire type to the hinted one when they share the same base wire type
        /// </summary>
        private void Hint(WireType wireType) {
            if (this.wireType != wireType && ((int)wireType & 7) == (int)this.wireType) {
                this.wireType = wireType;
            }
        }

        #endregion

        #region Longs

        /// <summary>
        /// Reads a signed 64-bit integer from the stream, using the Protocol Buffers "zig-zag" encoding
        /// </summary>
        public long ReadLongZ() {
            Hint(WireType.SignedVarint);
            return ReadLong();
        }

        /// <summary>
        /// Reads a signed 64-bit integer from the stream: Varint, Fixed32 or Fixed64
        /// </summary>
        public long ReadLong() {

            switch (wireType) {
                case WireType.Varint: 
                    return (long)ReadUInt64Varint();
                case WireType.Fixed32: 
                    return ReadInt();
                case WireType.Fixed64:
                    if (available < 8) throw EoF();
				    available -= 8;
				    return ioBuffer[position++] | ((long)ioBuffer[position++] << 8) | ((long)ioBuffer[position++] << 16) | ((long)ioBuffer[position++] << 24)
					     | ((long)ioBuffer[position++] << 32) | ((long)ioBuffer[position++] << 40) | ((long)ioBuffer[position++] << 48) | ((long)ioBuffer[position++] << 56);
                case WireType.SignedVarint: 
                    return Zag(ReadUInt64Varint());
                default: 
                    throw CreateWireTypeException();
            }
        }

        #endregion

        #region ulongs

        /// <summary>
        /// Reads an unsigned 64-bit integer from the stream: Varint, Fixed32 or Fixed64
        /// </summary>
        public ulong ReadUlong() {

            switch (wireType) {
                case WireType.Varint: 
                    return ReadUInt64Varint();
                case WireType.Fixed32: 
                    return ReadUint();
                case WireType.Fixed64:
                    if (available < 8) throw EoF();
				    available -= 8;
				    return ioBuffer[position++] | ((ulong)ioBuffer[position++] << 8) | ((ulong)ioBuffer[position++] << 16) | ((ulong)ioBuffer[position++] << 24)
					     | ((ulong)ioBuffer[position++] << 32) | ((ulong)ioBuffer[position++] << 40) | ((ulong)ioBuffer[position++] << 48) | ((ulong)ioBuffer[position++] << 56);
                default: 
                    throw CreateWireTypeException();
            }
        }

        #endregion

        #region uints

        /// <summary>
        /// Reads an unsigned 32-bit integer from the stream: Varint, Fixed32 or Fixed64
        /// </summary>
        public uint ReadUint() {

            switch (wireType) {
                case WireType.Varint: 
                    return ReadUInt32Varint(false);
                case WireType.Fixed32: 
                    if (available < 4) throw EoF();
				    available -= 4;
				    return (uint)(ioBuffer[position++] | (ioBuffer[position++] << 8) | (ioBuffer[position++] << 16) | (ioBuffer[position++] << 24));
                case WireType.Fixed64: 
                    var wideValue = ReadUlong();
                    return checked((uint)wideValue);
                default: 
                    throw CreateWireTypeException();
            }
        }

        #endregion

        #region more varint stuff

        /// <summary>
        /// Reads an unsigned 32-bit integer from the stream's current position
        /// </summary>
        /// <param name="trimNegative">
        /// false: Does not permit the input to use more than 5 bytes - for unsigned data
        /// true: Permits 10 bytes, but negative numbers will be formatted 0xffffffff for compatibility with int32
        /// </param>

        uint ReadUInt32Varint(bool trimNegative) {
            uint value;
            int read = TryReadUInt32VarintWithoutMoving(trimNegative, out value);
		    if (read > 0) {
		    	position += read;
		    	available -= read;
		    	return value;
		    }
		    throw EoF();
        }

        bool TryReadUInt32Varint(out uint value) {
            int read = TryReadUInt32VarintWithoutMoving(false, out value);
            if (read > 0) {
                position += read;
                available -= read;
                return true;
            }
            return false;
        }
		
        internal int TryReadUInt32VarintWithoutMoving(bool trimNegative, out uint value) {
            if (available == 0) {
                value = 0;
                return 0;
            }

            int index = position;
            value = ioBuffer[index++];
            if ((value & 0x80u) == 0) {
                return 1;
            }
            value &= 0x7f;

            if (available == 1)  {
                throw EoF(2);
            }

            uint part;

            part = ioBuffer[index++];
			value |= (part & 0x7fu) << 7;
			if ((part & 0x80u) == 0) {
				return 2;
			}

            if (available == 2)  {
                throw EoF(3);
            }
            
			part = ioBuffer[index++];
			value |= (part & 0x7fu) << 14;
			if ((part & 0x80u) == 0) {
				return 3;
			}

            if (available == 3) {
                throw EoF(4);
            }
			
            part = ioBuffer[index++];
			value |= (part & 0x7fu) << 21;
			if ((part & 0x80u) == 0) {
				return 4;
			}

            if (available == 4)  {
                throw EoF(5);
            }

            // Final four bits of the u32 part of the value
			part = ioBuffer[index];
			value |= (part & 0x0fu) << 28;

            if ((part & 0xf0u) == 0) {
                return 5;
            }

            // Negative int, but not represented in ziggedValue form.
            if (trimNegative && ((part & 0xf0u) == 0xf0) && available >= 10) {
			    if (ioBuffer[++index] == 0xff && ioBuffer[++index] == 0xff && ioBuffer[++index] == 0xff && ioBuffer[++index] == 0xff && ioBuffer[++index] == 0x01) {
                    return 10;
                }
            }

            throw new OverflowException();
        }

        /// <summary>
        /// Reads an unsigned 64-bit integer from the stream's current position
        /// </summary>

        ulong ReadUInt64Varint() {
            ulong value;
            int read = TryReadUInt64VarintWithoutMoving(out value);
		    if (read > 0) {
		    	position += read;
		    	available -= read;
		    	return value;
		    }
		    throw EoF();
        }
		
        int TryReadUInt64VarintWithoutMoving(out ulong value) {
            if (available == 0) {
                value = 0;
                return 0;
            }

            int index = position;
            value = ioBuffer[index++];
            if ((value & 0x80UL) == 0) {
                return 1;
            }
            value &= 0x7fUL;

            if (available == 1)  {
                throw EoF();
            }

            ulong part;

            part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 7;
			if ((part & 0x80UL) == 0) {
				return 2;
			}

            if (available == 2)  {
                throw EoF();
            }
            
			part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 14;
			if ((part & 0x80UL) == 0) {
				return 3;
			}

            if (available == 3) {
                throw EoF();
            }
			
            part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 21;
			if ((part & 0x80UL) == 0) {
				return 4;
			}

            if (available == 4)  {
                throw EoF();
            }

            part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 28;
			if ((part & 0x80UL) == 0) {
				return 5;
			}

            if (available == 5)  {
                throw EoF();
            }

            part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 35;
			if ((part & 0x80UL) == 0) {
				return 6;
			}

            if (available == 6)  {
                throw EoF();
            }

            part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 42;
			if ((part & 0x80UL) == 0) {
				return 7;
			}

            if (available == 7)  {
                throw EoF();
            }

            part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 49;
			if ((part & 0x80UL) == 0) {
				return 8;
			}

            if (available == 8)  {
                throw EoF();
            }

            part = ioBuffer[index++];
			value |= (part & 0x7fUL) << 56;
			if ((part & 0x80UL) == 0) {
				return 9;
			}   

            if (available == 9)  {
                throw EoF();
            }

            part = ioBuffer[index];
            value |= part << 63;
            if ((part & 0xfffffffffffffffe) != 0) {
                    throw new OverflowException();
            }

            return 10;
        }
        #endregion

		#region Float, Double, Bool

		/// <summary>
		/// Reads a float value to the stream; supported wire-types: Fixed32, Fixed64
		/// </summary>
		public float ReadFloat() {
			switch(wireType) {
				case WireType.Fixed32:
					int temp = ReadInt();
					return BitConverter.ToSingle(BitConverter.GetBytes(temp), 0);
				case WireType.Fixed64:
					double td = ReadDouble();
					return (float)td;
				default:
                    throw CreateWireTypeException();
			}
		}

		/// <summary>
		/// Reads a double value to the stream; supported wire-types: Fixed32, Fixed64
		/// </summary>
		public double ReadDouble() {
			switch(wireType) {
				case WireType.Fixed32:
					return ReadFloat();
				case WireType.Fixed64:
					long l = ReadLong();
					return BitConverter.ToDouble(BitConverter.GetBytes(l), 0);
				default:
                    throw CreateWireTypeException();
			}
		}

		/// <summary>
		/// Reads a boolean value from the stream; supported wire types: Varint, Fixed32, Fixed64
		/// </summary>
            public bool ReadBool() {
			uint x = ReadUint();
			switch (x) {
				case 0: return false; 
				case 1: return true; 
                default: 
                    throw new Exception("Unexpected boolean value");
            }
		}

		#endregion
        
        public void Skip() {
            switch (wireType) {
                case WireType.None: throw CreateWireTypeException();
                case WireType.Fixed32:
			        if (available < 4) throw EoF();
			        available -= 4; position += 4;
			        break;
		        case WireType.Fixed64:
			        if (available < 8) throw EoF();
					available -= 8; position += 8;
                    break;  
		        case WireType.String:
			        int len = (int)ReadUInt32Varint(false);
			        if (len <= available) {
					    available -= len;
					    position += len;
			        } else {
					    len -= available;
					    position = available = 0;
			        }
                    break;
                case WireType.Varint: 
                    ReadUInt64Varint();
                    break;
                case WireType.StartGroup:
                    
                    int depth = fieldNumber;
                    while(0 < ReadFieldHeader()) { // ends on end group, and making sure there's no more data.
                        Skip();
                    };

                    if (wireType == WireType.EndGroup && fieldNumber == depth) {
                        wireType = WireType.None;
                    } else {
                        throw CreateWireTypeException();
                    }
                    break;
                default:
                    throw CreateWireTypeException();
            }
        }
        
        #region strings

        public string ReadString() {
            
            if (wireType == WireType.String) {
                
                int length = (int)ReadUInt32Varint(false);

                if (length == 0) {
                    return "";
                }
			    if (available < length) throw EoF(length);
			    
                string value;
                value = encoding.GetString(ioBuffer, position, length);
                if (internStrings) value = Intern(value);
			    
                available -= length;
			    position += length;
			    return value;

            } else {
                
                throw CreateWireTypeException();

            }
            
        }

        private string Intern(string value) {
            if (value == null) return null;
            if (value.Length == 0) return "";
            
            if(stringInterner == null) {
                stringInterner = new Dictionary<string, string>();
                stringInterner.Add(value, value);
            } else {
                string existingValue;
                if(stringInterner.TryGetValue(value, out existingValue)) {
                    value = existingValue;
                } else {
                    stringInterner.Add(value, value);
                }
            }
            return value;
        }
        #endregion



        #region Reference-type, Replacement Values

        public object ReadObject(Type type) {
            var token = StartSubItem();
            var res = (ProtoItem)Activator.CreateInstance(type);
            res.Read(this);
            EndSubItem(token);
            return res;
        }

        public void ReadObject(ProtoItem o) {
            var token = StartSubItem();
            o.Read(this);
            EndSubItem(token);
        }

        #endregion

        public byte[] ReadBytes() {
            if (wireType == WireType.String) {
			    int length = (int)ReadUInt32Varint(false);
                if (length == 0) {
                    return new byte[0];
                }
                if (available < length) throw EoF(length);
			    byte[] value = new byte[length];
			    Array.Copy(ioBuffer, position, value, 0, length);
			    available -= length;
			    position += length;
			    return value;
            } else {
                throw CreateWireTypeException();
            }
        }

        #endregion

        #region collections

		public int[] ReadInts() {
			bufferInts[0] = ReadInt();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferInts.Length <= index) {
					Array.Resize<int>(ref bufferInts, bufferInts.Length * bufferGrowMultiplier);
				}
				bufferInts[index++] = ReadInt();
			}
			
			int[] tmp = new int[index];
			Array.Copy(bufferInts, tmp, index);
			return tmp;
		}

		public int[] ReadIntsZ() {
			bufferInts[0] = ReadIntZ();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferInts.Length <= index) {
					Array.Resize<int>(ref bufferInts, bufferInts.Length * bufferGrowMultiplier);
				}
				bufferInts[index++] = ReadIntZ();
			}
			
			int[] tmp = new int[index];
			Array.Copy(bufferInts, tmp, index);
			return tmp;
		}

		public uint[] ReadUints() {
			bufferUints[0] = ReadUint();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferUints.Length <= index) {
					Array.Resize<uint>(ref bufferUints, bufferUints.Length * bufferGrowMultiplier);
				}
				bufferUints[index++] = ReadUint();
			}
			
			uint[] tmp = new uint[index];
			Array.Copy(bufferUints, tmp, index);
			return tmp;
		}

		public long[] ReadLongs() {
			bufferLongs[0] = ReadLong();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferLongs.Length <= index) {
					Array.Resize<long>(ref bufferLongs, bufferLongs.Length * bufferGrowMultiplier);
				}
				bufferLongs[index++] = ReadLong();
			}
			
			long[] tmp = new long[index];
			Array.Copy(bufferLongs, tmp, index);
			return tmp;
		}

		public long[] ReadLongsZ() {
			bufferLongs[0] = ReadLongZ();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferLongs.Length <= index) {
					Array.Resize<long>(ref bufferLongs, bufferLongs.Length * bufferGrowMultiplier);
				}
				bufferLongs[index++] = ReadLongZ();
			}
			
			long[] tmp = new long[index];
			Array.Copy(bufferLongs, tmp, index);
			return tmp;
		}

		public ulong[] ReadUlongs() {
			bufferUlongs[0] = ReadUlong();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferUlongs.Length <= index) {
					Array.Resize<ulong>(ref bufferUlongs, bufferUlongs.Length * bufferGrowMultiplier);
				}
				bufferUlongs[index++] = ReadUlong();
			}
			
			ulong[] tmp = new ulong[index];
			Array.Copy(bufferUlongs, tmp, index);
			return tmp;
		}

		public float[] ReadFloats() {
			bufferFloats[0] = ReadFloat();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferFloats.Length <= index) {
					Array.Resize<float>(ref bufferFloats, bufferFloats.Length * bufferGrowMultiplier);
				}
				bufferFloats[index++] = ReadFloat();
			}
			
			float[] tmp = new float[index];
			Array.Copy(bufferFloats, tmp, index);
			return tmp;
		}

		public double[] ReadDoubles() {
			bufferDoubles[0] = ReadDouble();

			int index = 1;
			while (TryReadListItem()) {
				if (bufferDoubles.Length <= index) {
					Array.Resize<double>(ref bufferDoubles, bufferDoubles.Length * bufferGrowMultiplier);
				}
				bufferDoubles[index++] = ReadDouble();
			}
			
			double[] tmp = new double[index];
			Array.Copy(bufferDoubles, tmp, index);
			return tmp;
		}

		public string[] ReadStrings() {
			int index = 1;
			bufferStrings[0] = ReadString();

			while (TryReadListItem()) {
				if (bufferStrings.Length <= index) {
					Array.Resize<string>(ref bufferStrings, bufferStrings.Length * bufferGrowMultiplier);
				}
				bufferStrings[index++] = ReadString();
			}
			
			string[] tmp = new string[index];
			Array.Copy(bufferStrings, tmp, index); 
			return tmp;
		}

		public bool[] ReadBools() {
			bufferBools[0] = ReadBool();
            int index = 1;

			while (TryReadListItem()) {
				if (bufferBools.Length <= index) {
					Array.Resize<bool>(ref bufferBools, bufferBools.Length * bufferGrowMultiplier);
				}
				bufferBools[index++] = ReadBool();
			}

			bool[] tmp = new bool[index];
			Array.Copy(bufferBools, tmp, index);
			return tmp;
		}

		public object ReadObjects(Type type) {
            
            List<object> data = new List<object>();
			int field = fieldNumber;
			WireType wire = wireType;
            
            do {
				data.Add(ReadObject(type));
				fieldNumber = field;
				wireType = wire;
			} while (TryReadListItem());

            int length = data.Count;
            object[] tmp = (object[])Array.CreateInstance(type, length);
            for(int d = length -1; d >= 0;d--) {
                tmp[d] = data[d];
            }

            return tmp;
		}

		public object ReadObjects(Type type, Func<ProtoInput, object> reader) {
            List<object> data = new List<object>();
			int field = fieldNumber;
			WireType wire = wireType;

            do {
				data.Add(reader(this));
				fieldNumber = field;
				wireType = wire;
			} while (TryReadListItem());

            int length = data.Count;
            object[] tmp = (object[])Array.CreateInstance(type, length);
            for(int d = length-1; d >= 0;d--) {
                tmp[d] = data[d];
            }

            return tmp; 
		}
        
		private bool TryReadListItem() {
			if (position >= blockEnd) return false;
			uint tag;
			int read = TryReadUInt32VarintWithoutMoving(false, out tag);
			if (read > 0 && (tag >> 3) == fieldNumber) {
				position += read;
				available -= read;
				return true;
			}
			return false;
		}
        #endregion

        #region sub objects

        private SubItemToken StartSubItem() {

        	switch (wireType) {
		        case WireType.StartGroup:
		            wireType = WireType.None;
                    return new SubItemToken(-fieldNumber);
                case WireType.String:
                    int bytesLength = (int)ReadUInt32Varint(false);
                    if(bytesLength < 0) throw new InvalidOperationException();
			        int oldLimit = blockEnd;
			        blockEnd = position + bytesLength;
			        return new SubItemToken(oldLimit);

	            default:
                    if(position == 0) { // root object, read the entire rest of the stream
                        return new SubItemToken(blockEnd);
                    }
			        throw CreateWireTypeException();
	        }	    
        }

        private void EndSubItem(SubItemToken token) {
        	int value = token.lastEnd; 
			switch (wireType) {
		        case WireType.EndGroup:
			        if (value >= 0) throw new ArgumentException("token");
			        if (-value != fieldNumber) { // only sensible way to get the field number is end-group
				        throw new ArgumentException("Wrong group was ended");
                    } else {
                        wireType = WireType.None; // Consume end-group tag
                        break;
                    }
                default:
                    if (value < position) // element was not fully read
				        throw new ArgumentException("Sub-message not read entirely value=" + value + " ioIndex=" + position + " header: " + ReadFieldHeader()); // no need to seek - we've got the data buffered
			        
			        if (blockEnd != position && blockEnd != int.MaxValue) { // temporary limit, and we failed to consume it
				        throw new ArgumentException("Sub-message not read correctly");
                    }
			        blockEnd = value; // position already correct - we've been consuming it
                    break;
        	}
        }

		public CheckpointItem StartCheckPoint() {
			var res = new CheckpointItem();
			res.fieldNumber = fieldNumber;
			res.available = available;
			res.blockEnd = blockEnd;
			res.position = position;
			res.wireType = wireType;
			res.token = StartSubItem();

			return res;
		}

		public void CancelCheckpoint(CheckpointItem checkpoint) {
			// allow for StartSubItem -> EndSubItem without reading
			EndSubItem(checkpoint.token);
		}

		public void RestoreCheckpoint(CheckpointItem checkpoint) {
			available = checkpoint.available;
			blockEnd = checkpoint.blockEnd;
			position = checkpoint.position;
			fieldNumber = checkpoint.fieldNumber;
			wireType = checkpoint.wireType;
		}
        #endregion
  
        #region static

		private static int Zag(uint ziggedValue) {
            int value = (int)ziggedValue;
			return -(value & 1) ^ ((value >> 1) & int.MaxValue);
		}

		private static long Zag(ulong ziggedValue) {
			long l = (long)ziggedValue;
			return -(l & 1L) ^ ((l >> 1) & long.MaxValue);
		}
		
        static EndOfStreamException EoF(int count = 0) {
            return new EndOfStreamException();
        }

        Exception CreateWireTypeException() {
            return new Exception("bad wire");
        }
        #endregion

        /// <summary>
		/// Dumps the contents of an input stream as a byte-array
		/// </summary>
		/// <param name="stream">The data to be dumped</param>
		/// <returns>The contents of the supplied stream</returns>
		/// <remarks>The stream will be read to it's current position (to allow embedded/length-prefixed data), so the
		/// position may not be zero at the end. If you want the entire stream, you must pass it a stream with
		/// Position=0 - or if your stream doesn't support that: CopyTo to a MemoryStream</remarks>
		public static byte[] StreamToBytes(Stream stream) {
			byte[] buffer;
			if (stream.CanSeek) {
				buffer = new byte[stream.Length - stream.Position];
			    int count, index = 0;
			    while ((count = stream.Read(buffer, index, buffer.Length - index)) > 0)
			    {
				    index += count;
			    }
            } else {
				int count;
				byte[] temp = new byte[4096];
				int index = 0;
				while ((count = stream.Read(temp, index, temp.Length - index)) > 0)
				{
					index += count;
					if (index == temp.Length)
					{
						int addend = stream.ReadByte();
						if (addend != -1)
						{
							byte[] tmp = new byte[temp.Length * 2];
							Buffer.BlockCopy(temp, 0, tmp, 0, temp.Length);
							Buffer.SetByte(tmp, index, (byte)addend);
							temp = tmp; index++;
						}
					}
				}
				if (temp.Length != index)
				{
					buffer = new byte[index];
					Buffer.BlockCopy(temp, 0, buffer, 0, index);
				} else
					buffer = temp;
			}
			return buffer;
		}

        #endregion

        public bool internStrings;
		public int fieldNumber;
		public WireType wireType;

        byte[] ioBuffer;
		int position, available, blockEnd; // blockEnd is for sub-items and packed data
        Dictionary<string,string> stringInterner;
        
        private int bufferGrowMultiplier = 4;
        private int[] bufferInts = new int[INITIAL_BUFFER_SIZE];
        private uint[] bufferUints = new uint[INITIAL_BUFFER_SIZE];
		private long[] bufferLongs = new long[INITIAL_BUFFER_SIZE];
		private ulong[] bufferUlongs = new ulong[INITIAL_BUFFER_SIZE];
		private float[] bufferFloats = new float[INITIAL_BUFFER_SIZE];
		private double[] bufferDoubles = new double[INITIAL_BUFFER_SIZE];
		private string[] bufferStrings = new string[INITIAL_BUFFER_SIZE];
		
		private bool[] bufferBools = new bool[INITIAL_BUFFER_SIZE];

        private const long Int64Msb = (((long)(1)) << (64 -1));
		private const Int32 Int32Msb = (1<<(32 -1));

        private static readonly UTF8Encoding encoding = new UTF8Encoding();
    
        public struct SubItemToken {

            internal SubItemToken(int value) {
                this.lastEnd = value;
            }
            
            internal readonly int lastEnd;

        }

        public struct CheckpointItem {
            public int fieldNumber;
            public int position;
            public int available;
            public int blockEnd; 
            public int depth;
            public WireType wireType;
            public SubItemToken token;
        }
    }
}
