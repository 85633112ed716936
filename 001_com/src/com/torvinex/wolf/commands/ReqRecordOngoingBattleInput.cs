/*
 * Request that records an array of PlayerInputTO entries for a battle id, along with the battle
 * type.
 */
using raksha;
using com.torvinex.wolf.model;
using System.ComponentModel;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.commands
{
public class ReqRecordOngoingBattleInput : raksha.ProtoItem
{
	public string battleId = string.Empty;
	public PlayerInputTO[] inputs = (new PlayerInputTO[0]);
	[DefaultValueAttribute(BattleType.BTPvP)]
	public BattleType battleType = BattleType.BTPvP;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.battleId = _input.ReadString();
				break;
			case 2:
				this.inputs = (PlayerInputTO[])_input.ReadObjects(typeof(PlayerInputTO));
				break;
			case 3:
				this.battleType = (BattleType)_input.ReadUint();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		_output.Write(1, this.battleId);
		// inputs is skipped only when null, so an empty array is still written under key 2.
		if (this.inputs != null) {
			_output.Write(2, this.inputs);
		}
		// PvP is the default type and writes nothing; a reader that sees no key 3 keeps BTPvP. Any
		// other type goes out as its uint value.
		if (this.battleType != BattleType.BTPvP) {
			_output.Write(3, (uint)this.battleType);
		}
	}
}
}
