/*
 * Request that lists battle ids as a string array under key 1.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
public class ReqReconcileAttacks : raksha.ProtoItem
{
	public string[] battleIds = (new string[0]);
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.battleIds = _input.ReadStrings();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// The array is written with no null check, unlike the object arrays in the other requests.
		_output.Write(1, this.battleIds);
	}
}
}
