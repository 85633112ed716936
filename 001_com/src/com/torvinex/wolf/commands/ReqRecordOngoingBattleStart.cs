/*
 * Request that records the start of a battle by id, with an optional BattleReplayTO nested object
 * and the battle type.
 */
using System.ComponentModel;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.commands
{
public class ReqRecordOngoingBattleStart : raksha.ProtoItem
{
	public string battleId = string.Empty;
	[DefaultValueAttribute(null)]
	public BattleReplayTO battleReplay = null;
	[DefaultValueAttribute(BattleType.BTPvP)]
	public BattleType battleType = BattleType.BTPvP;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.battleId = _input.ReadString();
				break;
			case 2:
				this.battleReplay = (BattleReplayTO)_input.ReadObject(typeof(BattleReplayTO));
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
		// The replay goes under key 2 only when non-null, and a reader that sees no key 2 leaves
		// battleReplay null.
		if (this.battleReplay != null) {
			_output.Write(2, this.battleReplay);
		}
		// BTPvP is left out of the output, and the reader's field initializer restores it when key
		// 3 is absent.
		if (this.battleType != BattleType.BTPvP) {
			_output.Write(3, (uint)this.battleType);
		}
	}
}
}
