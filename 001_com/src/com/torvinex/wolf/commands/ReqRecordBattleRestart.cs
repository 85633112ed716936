/*
 * Request that records a battle restart, with the battle id, the battle type and an optional
 * restart cost given as a Resource.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqRecordBattleRestart : raksha.ProtoItem
{
	[DefaultValueAttribute(null)]
	public Resource restartCost = null;
	public string battleId = string.Empty;
	/// <summary>
	/// The default here is BTPvP, not BTUnknown. Write leaves out key 2 for PvP, and a reader that
	/// sees no key 2 keeps BTPvP.
	/// </summary>
	[DefaultValueAttribute(BattleType.BTPvP)]
	public BattleType battleType = BattleType.BTPvP;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.battleId = _input.ReadString();
				break;
			case 2:
				this.battleType = (BattleType)_input.ReadUint();
				break;
			case 3:
				this.restartCost = (Resource)_input.ReadObject(typeof(Resource));
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// The battle id is always written. The restart cost goes under key 3 only when non-null.
		_output.Write(1, this.battleId);
		if (this.battleType != BattleType.BTPvP) {
			_output.Write(2, (uint)this.battleType);
		}
		if (this.restartCost != null) {
			_output.Write(3, this.restartCost);
		}
	}
}
}
