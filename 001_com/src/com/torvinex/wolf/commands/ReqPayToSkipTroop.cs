/*
 * Request that names a troop by id along with the Resource spent, under keys 1 and 2.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqPayToSkipTroop : raksha.ProtoItem
{
	public string troopId = string.Empty;
	[DefaultValueAttribute(null)]
	public Resource spent = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.troopId = _input.ReadString();
				break;
			case 2:
				this.spent = (Resource)_input.ReadObject(typeof(Resource));
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// troopId goes out every time, even when empty. spent is written only when non-null;
		// otherwise a reader keeps null.
		_output.Write(1, this.troopId);
		if (this.spent != null) {
			_output.Write(2, this.spent);
		}
	}
}
}
