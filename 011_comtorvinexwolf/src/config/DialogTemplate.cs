using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DialogTemplate stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DialogTemplate
	{
		protected GameConfig root;
		public DialogTemplateTO	dialogTemplateTO;
		
		protected DialogTemplate(GameConfig root, DialogTemplateTO dialogTemplateTO)
		{
			this.root = root;
			this.dialogTemplateTO = dialogTemplateTO;
		}
		
		/// <summary>
		/// Read straight from the record. An absent id reads as "".
		/// </summary>
		public string id
		{
			get { return dialogTemplateTO.id; }
		}
		
		public UnityAsset prefab
		{
			// The record defaults prefab to "", so the null branch is only reached when null is
			// assigned on purpose.
			get { return dialogTemplateTO.prefab == null ? null : root.GetUnityAssetById(dialogTemplateTO.prefab); }
		}
		
		public static DialogTemplate CreateStub(GameConfig root, DialogTemplateTO dialogTemplateTO)
		{
			return new DialogTemplate(root, dialogTemplateTO);
		}
		
		/// <summary>
		/// Only stores the record. There are no references to resolve here, and extensions are read
		/// from dialogTemplateTO.
		/// </summary>
		public void Populate(DialogTemplateTO dialogTemplateTO)
		{
			this.dialogTemplateTO = dialogTemplateTO;
			
		}
	}
#endif

	[global::System.Serializable, ProtoContract(Name = @"DialogTemplateTO")]
	public partial class DialogTemplateTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DialogTemplateTO()
		{
		}
		
		string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		string _prefab = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string prefab
		{
			get { return _prefab; }
			set { _prefab = value; }
		}

		/// <summary>
		/// Each read of extensions copies the list into a new array.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StringKeyStringValuePair> _extensions = new global::System.Collections.Generic.List<StringKeyStringValuePair>();
		[global::ProtoBuf.ProtoMember(3, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions
		{
			get { return (_extensions.Count > 0)? _extensions.ToArray() : new StringKeyStringValuePair[0]; }
			set { _extensions.Clear(); _extensions.AddRange(value); }
		}
		#region IExtensible
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
