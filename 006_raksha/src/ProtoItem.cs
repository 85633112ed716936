using System;
using System.IO;

#if SERVER
using raksha;
#endif 

namespace raksha {
    public abstract class ProtoItem {

        protected abstract void ReadKey(int _k, ProtoInput _input);
		public abstract void Write(ProtoOutput output);

        protected ProtoItem() {
            
        }

        public virtual void Read(ProtoInput input) {
            while(true) {
                int key = input.ReadFieldHeader();
                if(key == 0) {
                    break;
                }
                ReadKey(key, input);
            }
        }

        public byte[] ToBytes(int estimateByteSize = 128) {
			return ProtoOutput.ToBytes(this, estimateByteSize);
        }
    

		public void ToStream(Stream stream, int estimateByteSize = 128) {
			ProtoOutput.ToStream(this, stream, estimateByteSize);
        }

        public static T FromBytes<T>(byte[] bytes, RakshaRoot root = null) where T : ProtoItem {
            return ProtoInput.FromBytes<T>(bytes, root);
        }

        public static ProtoItem FromBytes(byte[] bytes, Type type, RakshaRoot root = null) {
            return ProtoInput.FromBytes(bytes, type, root);
        }

        public static T FromStream<T>(Stream stream, RakshaRoot root = null) where T : ProtoItem {
            return ProtoInput.FromStream<T>(stream, root);
        }
        
        public virtual ProtoItem DeepCopy() {
            return ProtoItem.FromBytes(this.ToBytes(), this.GetType());
        }

    }
}
