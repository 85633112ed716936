/*
 * Holds one friend entry and converts it to and from keyed fields: ReadKey assigns each known key
 * to its field, and Write emits the same keys in ascending order. Write leaves out any field still
 * at its empty or zero default except clide. A reader that never sees a key keeps the field's
 * initializer, so a round trip returns the same values.
 */
using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	public class FriendTO : ProtoItem
	{
		/// <summary>
		/// The only field Write emits unconditionally, under key 1, even when it is empty.
		/// </summary>
		public string clide = string.Empty;
		[DefaultValueAttribute("")]
		public string name = string.Empty;
		[DefaultValueAttribute("")]
		public string facebookId = string.Empty;
		[DefaultValueAttribute("")]
		public string facebookName = string.Empty;
		[DefaultValueAttribute(0)]
		public int castleLevel = 0;
		[DefaultValueAttribute((object)null)]
		public PersonalFlag flag = null;
		[DefaultValueAttribute(0)]
		public long lastHarvestTime = 0;
		[DefaultValueAttribute(0)]
		public long lastOnlineTime = 0;
		[DefaultValueAttribute(0)]
		public long lastChecked = 0;

		public FriendTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				clide = _input.ReadString();
				return;
			case 2:
				name = _input.ReadString();
				return;
			case 3:
				facebookId = _input.ReadString();
				return;
			case 4:
				facebookName = _input.ReadString();
				return;
			case 5:
				castleLevel = _input.ReadInt();
				return;
			case 6:
				flag = (PersonalFlag) _input.ReadObject(typeof(PersonalFlag));
				return;
			case 7:
				lastHarvestTime = _input.ReadLong();
				return;
			case 8:
				lastOnlineTime = _input.ReadLong();
				return;
			case 9:
				lastChecked = _input.ReadLong();
				return;
			// Keys outside 1 to 9 go to Skip, so a payload that carries extra fields still loads
			// the known ones.
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, clide);
			if(!string.IsNullOrEmpty(name)) _output.Write(2, name);
			if(!string.IsNullOrEmpty(facebookId)) _output.Write(3, facebookId);
			if(!string.IsNullOrEmpty(facebookName)) _output.Write(4, facebookName);
			if(castleLevel != 0) _output.Write(5, castleLevel);
			// flag is written as a nested object only when it is set, and on read ReadObject
			// rebuilds it for the PersonalFlag type.
			if(flag != null) _output.Write(6, flag);
			if(lastHarvestTime != 0) _output.Write(7, lastHarvestTime);
			if(lastOnlineTime != 0) _output.Write(8, lastOnlineTime);
			if(lastChecked != 0) _output.Write(9, lastChecked);
		}
	}
}
