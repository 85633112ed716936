using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DemonstrateDragAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DemonstrateDragAction : BaseAction
	{
		public DemonstrateDragActionTO	demonstrateDragActionTO;

		/// <summary>
		/// These are kept in fields rather than resolved per read, because each DragPoint is built
		/// and populated once, in Populate.
		/// </summary>
		DragPoint _start;
		DragPoint _finish;

		protected DemonstrateDragAction(GameConfig root, BaseActionTO _base)
			:base(root, _base)
		{
		}

		public DragPoint start
		{
			get { return this._start; }
		}

		public DragPoint finish
		{
			get { return this._finish; }
		}

		public ScalingSprite sprite
		{
			// The record defaults sprite to "", so the null check is rarely met and an unset
			// sprite gets looked up with an empty id.
			get { return demonstrateDragActionTO.sprite == null ? null : root.GetScalingSpriteById(demonstrateDragActionTO.sprite); }
		}

		public static new DemonstrateDragAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new DemonstrateDragAction(root, _base);
		}

		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.DemonstrateDragAction != null)
				Populate(_base.DemonstrateDragAction);
		}

		/// <summary>
		/// All stubs are created before any is populated. start and finish stay null when the
		/// record omits them, and a previous value is not cleared.
		/// </summary>
		public void Populate(DemonstrateDragActionTO demonstrateDragActionTO)
		{
			this.demonstrateDragActionTO = demonstrateDragActionTO;
			if (demonstrateDragActionTO.start != null)
				this._start = DragPoint.CreateStub(root, demonstrateDragActionTO.start);
			if (demonstrateDragActionTO.finish != null)
				this._finish = DragPoint.CreateStub(root, demonstrateDragActionTO.finish);

			// A DragPointTO that is not null always gives a stub from CreateStub, so these checks
			// just repeat the ones above.
			if (this._start != null)
				this._start.Populate(demonstrateDragActionTO.start);

			if (this._finish != null)
				this._finish.Populate(demonstrateDragActionTO.finish);

		}
	}
#endif

	[global::System.Serializable, ProtoContract(Name = @"DemonstrateDragActionTO")]
	public partial class DemonstrateDragActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DemonstrateDragActionTO()
		{
		}

		DragPointTO _start = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public DragPointTO start
		{
			get { return _start; }
			set { _start = value; }
		}

		DragPointTO _finish = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finish", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public DragPointTO finish
		{
			get { return _finish; }
			set { _finish = value; }
		}

		string _sprite = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string sprite
		{
			get { return _sprite; }
			set { _sprite = value; }
		}
		#region IExtensible

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
