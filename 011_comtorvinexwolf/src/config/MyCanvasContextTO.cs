/*
 * Protobuf-net message for the canvas context: an edit flag, a tri-state selection, a nested
 * building selector and a tab number at tags 2 to 5, each with an initializer default.
 */
namespace com.torvinex.wolf.config
{
	public class MyCanvasContextTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public MyCanvasContextTO(){}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"edit_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool editMode = false;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"selected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BooleanOrDontCare selected = BooleanOrDontCare.False;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buildingSelectedTest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BuildingSelectorTO buildingSelectedTest = null;
		
		/// <summary>
		/// TwosComplement writes negative ints as ten-byte varints, so a negative tab number still
		/// round-trips.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"context_tab", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int contextTab = 0;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
