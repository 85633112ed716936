using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DialogTypeContext stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DialogTypeContext : ClientContext
	{
		public DialogTypeContextTO	dialogTypeContextTO;

		protected DialogTypeContext(GameConfig root, ClientContextTO _base)
			:base(root, _base)
		{
		}

		public string dialogClass
		{
			get { return dialogTypeContextTO.dialogClass; }
		}

		/// <summary>
		/// The setter writes into the shared record, so every holder of the same
		/// DialogTypeContextTO sees the change. It throws if no branch has been populated yet.
		/// </summary>
		public string content
		{
			get { return dialogTypeContextTO.content; }
			set { dialogTypeContextTO.content = value; }
		}

		public static new DialogTypeContext CreateStub(GameConfig root, ClientContextTO _base)
		{
			return new DialogTypeContext(root, _base);
		}

		/// <summary>
		/// Goes through the base-typed Populate, so the base fields and this branch are both
		/// filled.
		/// </summary>
		public static DialogTypeContext CreateAndPopulate(GameConfig root, ClientContextTO _base)
        {
            var dialogTypeContext = new DialogTypeContext (root, _base);
            dialogTypeContext.Populate(_base);
            return dialogTypeContext;
		}

		/// <summary>
		/// Base first. The typed record is kept only when the base carries a DialogTypeContext
		/// branch.
		/// </summary>
		public override void Populate(ClientContextTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.DialogTypeContext != null)
				Populate(_base.DialogTypeContext);
		}

		public void Populate(DialogTypeContextTO dialogTypeContextTO)
		{
			this.dialogTypeContextTO = dialogTypeContextTO;

		}
	}
#endif

	[global::System.Serializable, ProtoContract(Name = @"DialogTypeContextTO")]
	public partial class DialogTypeContextTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DialogTypeContextTO()
		{}

		string _dialogClass = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dialogClass", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string dialogClass
		{
			get { return _dialogClass; }
			set { _dialogClass = value; }
		}

		string _content = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		#region IExtensible

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
