using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DateTimeRequirement stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DateTimeRequirement : RequirementTemplate
	{
		public DateTimeRequirementTO	dateTimeRequirementTO;
		
		
		/// <summary>
		/// The shared requirement base is passed in. The date fields are read later, from its
		/// DateTimeRequirement branch.
		/// </summary>
		protected DateTimeRequirement(GameConfig root, RequirementTemplateTO _base)
			:base(root, _base)
		{
		}
		
		/// <summary>
		/// Reading this before Populate finds a DateTimeRequirement branch throws a null reference,
		/// because dateTimeRequirementTO is still unset.
		/// </summary>
		public ulong startTime
		{
			get { return dateTimeRequirementTO.startTime; }
		}
		
		public ulong endTime
		{
			get { return dateTimeRequirementTO.endTime; }
		}

		public static new DateTimeRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new DateTimeRequirement(root, _base);
		}
		
		/// <summary>
		/// Runs the base populate first. The specific record is taken only when the base has this
		/// branch, so otherwise the typed record keeps its earlier value.
		/// </summary>
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.DateTimeRequirement != null)
				Populate(_base.DateTimeRequirement);
		}
		
		public void Populate(DateTimeRequirementTO dateTimeRequirementTO)
		{
			this.dateTimeRequirementTO = dateTimeRequirementTO;
			
		}
	}
#endif
	
	[global::System.Serializable, ProtoContract(Name = @"DateTimeRequirementTO")]
	public partial class DateTimeRequirementTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DateTimeRequirementTO()
		{}
		
		/// <summary>
		/// Zero means the field was absent. This type does not give that value any further meaning.
		/// </summary>
		ulong _startTime = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}
		
		ulong _endTime = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}
		#region IExtensible
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
