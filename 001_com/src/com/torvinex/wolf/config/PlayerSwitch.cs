/*
 * Holds a switch id and two flags, all read by field key. The id is always written, and each flag
 * is written only when it is true.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	
	public class PlayerSwitch : RakshaItem
	{
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool serverAwarded;
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool canBeRemoved;
		public string id = string.Empty;
		public PlayerSwitch() { }
		public PlayerSwitch(RakshaRoot root) : base(root) { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PlayerSwitchFields.IdKey: id = _input.ReadString(); break;
				case (int)PlayerSwitchFields.ServerAwardedKey: serverAwarded = _input.ReadBool(); break;
				case (int)PlayerSwitchFields.CanBeRemovedKey: canBeRemoved = _input.ReadBool(); break;
				// Unknown keys are skipped, so extra fields do not stop the read.
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write((uint)PlayerSwitchFields.IdKey, id);
			if(serverAwarded)	{ _output.Write((uint)PlayerSwitchFields.ServerAwardedKey, serverAwarded); }
			if(canBeRemoved)	{ _output.Write((uint)PlayerSwitchFields.CanBeRemovedKey, canBeRemoved); }
		}
	}
}
