/*
 * Request that pays for a guardian mode battle. A Resource array goes under key 1, the battle id
 * under key 2 and the stone harvest time under key 3.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqPayForGuardianModeBattle : raksha.ProtoItem
{
	public Resource[] spendResource = (new Resource[0]);
	[DefaultValueAttribute("")]
	public string battleId = string.Empty;
	public long stoneHarvestTime;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.spendResource = (Resource[])_input.ReadObjects(typeof(Resource));
				break;
			case 2:
				this.battleId = _input.ReadString();
				break;
			case 3:
				this.stoneHarvestTime = _input.ReadLong();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		if (this.spendResource != null) {
			_output.Write(1, this.spendResource);
		}
		// An empty battleId writes nothing, and a reader keeps string.Empty. The harvest time
		// below is written even at zero.
		if (!string.IsNullOrEmpty(this.battleId)) {
			_output.Write(2, this.battleId);
		}
		_output.Write(3, this.stoneHarvestTime);
	}
}
}
