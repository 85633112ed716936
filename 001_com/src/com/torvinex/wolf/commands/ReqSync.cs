//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with five optional settings on keys 2 to 6: a tutorial group override, a
	/// variant override, a country code, a config-as-bytes flag and a device platform. Write checks
	/// each one and leaves out any that is 0, empty, false or the zero enum value, so a freshly
	/// constructed instance writes no keys.
	/// </summary>
	public class ReqSync
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(0)] 
		public int overrideTutorialGroup = 0;
		[System.ComponentModel.DefaultValue("")] 
		public string overrideVariant = string.Empty;
		[System.ComponentModel.DefaultValue("")] 
		public string countryCode = string.Empty;
		[System.ComponentModel.DefaultValue(false)] 
		public bool configAsBytes = false;
		[System.ComponentModel.DefaultValue(com.torvinex.wolf.config.DevicePlatform.UnknownPlatform)] 
		public com.torvinex.wolf.config.DevicePlatform platform = (com.torvinex.wolf.config.DevicePlatform) 0;
		
		public ReqSync()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 2:
					this.overrideTutorialGroup = _input.ReadInt();
					break;
				case 3:
					this.overrideVariant = _input.ReadString();
					break;
				case 4:
					this.countryCode = _input.ReadString();
					break;
				case 5:
					this.configAsBytes = _input.ReadBool();
					break;
				case 6:
					// The platform is cast through int from the unsigned value that was read, and
					// Write casts it back to UInt32.
					this.platform = (com.torvinex.wolf.config.DevicePlatform)(int)_input.ReadUint();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (this.overrideTutorialGroup != 0)
			{
				_output.Write(2, (Int32)this.overrideTutorialGroup);
			}
			if (!string.IsNullOrEmpty(this.overrideVariant))
			{
				_output.Write(3, this.overrideVariant);
			}
			if (!string.IsNullOrEmpty(this.countryCode))
			{
				_output.Write(4, this.countryCode);
			}
			// The flag is written only when true; false is the field's starting value, so leaving
			// the key out reads back as false.
			if (this.configAsBytes)
			{
				_output.Write(5, this.configAsBytes);
			}
			if (this.platform != (com.torvinex.wolf.config.DevicePlatform) 0)
			{
				_output.Write(6, (UInt32)this.platform);
			}
		}
	}
}
