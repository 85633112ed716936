/*
 * Protobuf-net message with a single required enum field, dialog (tag 1), encoded as a varint and
 * initialised to DialogChoice.NoDialog.
 */
namespace com.torvinex.wolf.config
{
	public class OpenDialogActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public OpenDialogActionTO(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dialog", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public DialogChoice dialog = DialogChoice.NoDialog;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
