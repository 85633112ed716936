using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DeviceConfig stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DeviceConfig
	{
		protected GameConfig root;
		public DeviceConfigTO	deviceConfigTO;
		
		protected DeviceConfig(GameConfig root, DeviceConfigTO deviceConfigTO)
		{
			this.root = root;
			this.deviceConfigTO = deviceConfigTO;
		}
		
		/// <summary>
		/// Plain pass-through properties. The defaults live on DeviceConfigTO.
		/// </summary>
		public int unloadAssetsAtIosMemMb
		{
			get { return deviceConfigTO.unloadAssetsAtIosMemMb; }
		}
		
		public int unloadAssetsAtAndroidMemMb
		{
			get { return deviceConfigTO.unloadAssetsAtAndroidMemMb; }
		}
		
		public uint androidLowMemoryThresholdMb
		{
			get { return deviceConfigTO.androidLowMemoryThresholdMb; }
		}
		
		public uint iosLowMemoryThresholdMb
		{
			get { return deviceConfigTO.iosLowMemoryThresholdMb; }
		}
		
		public uint androidLowLodGraphicsMemory
		{
			get { return deviceConfigTO.androidLowLodGraphicsMemory; }
		}
		
		public uint androidLowLodSystemMemory
		{
			get { return deviceConfigTO.androidLowLodSystemMemory; }
		}

		public static DeviceConfig CreateStub(GameConfig root, DeviceConfigTO deviceConfigTO)
		{
			return new DeviceConfig(root, deviceConfigTO);
		}

		/// <summary>
		/// Populate only stores the record, so this matches CreateStub except for the one extra
		/// assignment.
		/// </summary>
		public static DeviceConfig CreateAndPopulate(GameConfig root, DeviceConfigTO deviceConfigTO)
        {
            var deviceConfig = new DeviceConfig (root, deviceConfigTO);
            deviceConfig.Populate(deviceConfigTO);
            return deviceConfig;
		}
		
		public void Populate(DeviceConfigTO deviceConfigTO)
		{
			this.deviceConfigTO = deviceConfigTO;
			
		}
	}
#endif
	
	[global::System.Serializable, ProtoContract(Name = @"DeviceConfigTO")]
	public partial class DeviceConfigTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DeviceConfigTO()
		{
		}
		
		/// <summary>
		/// When the field is absent the default is 80 MB for iOS and 100 MB for Android.
		/// DefaultValue must match the initializer, or protobuf-net will skip writing a real value.
		/// </summary>
		int _unloadAssetsAtIosMemMb = 80;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unloadAssetsAtIosMemMb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(80)]
		public int unloadAssetsAtIosMemMb
		{
			get { return _unloadAssetsAtIosMemMb; }
			set { _unloadAssetsAtIosMemMb = value; }
		}
		
		int _unloadAssetsAtAndroidMemMb = 100;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unloadAssetsAtAndroidMemMb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(100)]
		public int unloadAssetsAtAndroidMemMb
		{
			get { return _unloadAssetsAtAndroidMemMb; }
			set { _unloadAssetsAtAndroidMemMb = value; }
		}
		
		/// <summary>
		/// The low-memory thresholds are uint and the unload limits are int. Keep the types apart
		/// when comparing them.
		/// </summary>
		uint _androidLowMemoryThresholdMb = 1000;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"androidLowMemoryThresholdMb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)1000)]
		public uint androidLowMemoryThresholdMb
		{
			get { return _androidLowMemoryThresholdMb; }
			set { _androidLowMemoryThresholdMb = value; }
		}
		
		uint _iosLowMemoryThresholdMb = 512;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iosLowMemoryThresholdMb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)512)]
		public uint iosLowMemoryThresholdMb
		{
			get { return _iosLowMemoryThresholdMb; }
			set { _iosLowMemoryThresholdMb = value; }
		}
		
		/// <summary>
		/// These two have no Mb suffix, unlike the other fields. The defaults are 640 and 1800, and
		/// the units are not stated here.
		/// </summary>
		uint _androidLowLodGraphicsMemory = 640;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"androidLowLodGraphicsMemory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)640)]
		public uint androidLowLodGraphicsMemory
		{
			get { return _androidLowLodGraphicsMemory; }
			set { _androidLowLodGraphicsMemory = value; }
		}
		
		uint _androidLowLodSystemMemory = 1800;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"androidLowLodSystemMemory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)1800)]
		public uint androidLowLodSystemMemory
		{
			get { return _androidLowLodSystemMemory; }
			set { _androidLowLodSystemMemory = value; }
		}
		#region IExtensible
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
