namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Transfer object for a camera pan; tags start at 2 and all floats are fixed-size.
	/// </summary>
	public class PanCameraActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PanCameraActionTO(){}
		
		/* Movement/JUMP displacement on the horizontal axis
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x = 0;
		
		/* Movement/JUMP displacement on the vertical axis
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y = 0;
		
		/* Select who is effected by the boost (optional)
		*/
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"selector", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EntitySelectorTO selector = null;
		
		/* total seconds to move, 0 JUMP instantly
		*/
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float seconds = 0;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
