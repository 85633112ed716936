/*
 * Pairs an honour count with an avatar id. The AvatarTemplate is resolved lazily from GameConfig
 * and cached until _IsPropertyDirty flags it as stale for avatar_id.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;

	public class PersonalFlag : RakshaItem
	{
		private AvatarTemplate _avatar;
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int honour;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string avatar_id = string.Empty;
		public PersonalFlag() { }
		public PersonalFlag(RakshaRoot root) : base(root) { }

		[JsonFx.Json.JsonIgnore]
		public AvatarTemplate avatar
		{
			get
			{
				if (_IsPropertyDirty(_avatar, avatar_id))
				{
					_avatar = GetDb<GameConfig>().GetAvatarById(avatar_id);
				}
				return _avatar;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PersonalFlagFields.Avatar_idKey: avatar_id = _input.ReadString(); break;
				case (int)PersonalFlagFields.HonourKey: honour = _input.ReadIntZ(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(avatar_id))	{ _output.Write((uint)PersonalFlagFields.Avatar_idKey, avatar_id); }
			// honour goes through WriteZ, matching ReadIntZ. A value of zero is left out and reads
			// back as zero.
			if(honour != 0)	{ _output.WriteZ((uint)PersonalFlagFields.HonourKey, honour); }
		}
	}
}
