/*
 * Request that names one chest by chestId, read from and written to key 1.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqGetPossibleRewards : raksha.ProtoItem
{
	[DefaultValueAttribute("")]
	public string chestId = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.chestId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// An empty or null chestId writes nothing, and a reader that sees no key 1 keeps
		// string.Empty.
		if (!string.IsNullOrEmpty(this.chestId)) {
			_output.Write(1, this.chestId);
		}
	}
}
}
