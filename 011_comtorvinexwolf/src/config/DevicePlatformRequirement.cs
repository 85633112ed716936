using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DevicePlatformRequirement stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DevicePlatformRequirement : RequirementTemplate
	{
		public DevicePlatformRequirementTO	devicePlatformRequirementTO;
		
		
		/// <summary>
		/// The platform is read from the base record's DevicePlatformRequirement branch during
		/// Populate, not in the constructor.
		/// </summary>
		protected DevicePlatformRequirement(GameConfig root, RequirementTemplateTO _base)
			:base(root, _base)
		{
		}
		
		/// <summary>
		/// Throws before a record carrying this branch has been populated.
		/// </summary>
		public DevicePlatform Platform
		{
			get { return devicePlatformRequirementTO.Platform; }
		}

		public static new DevicePlatformRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new DevicePlatformRequirement(root, _base);
		}
		
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.DevicePlatformRequirement != null)
				Populate(_base.DevicePlatformRequirement);
		}
		
		public void Populate(DevicePlatformRequirementTO devicePlatformRequirementTO)
		{
			this.devicePlatformRequirementTO = devicePlatformRequirementTO;
			
		}
	}
#endif
	
	[global::System.Serializable, ProtoContract(Name = @"DevicePlatformRequirementTO")]
	public partial class DevicePlatformRequirementTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DevicePlatformRequirementTO()
		{}
		
		/// <summary>
		/// UnknownPlatform is the value when the field is absent, so a requirement without a
		/// platform reads as unknown.
		/// </summary>
		DevicePlatform _Platform = DevicePlatform.UnknownPlatform;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(DevicePlatform.UnknownPlatform)]
		public DevicePlatform Platform
		{
			get { return _Platform; }
			set { _Platform = value; }
		}
		#region IExtensible
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
