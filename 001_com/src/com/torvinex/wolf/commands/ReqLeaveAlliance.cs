/*
 * Request to leave an alliance, optionally naming newKing under key 1.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqLeaveAlliance : raksha.ProtoItem
{
	[DefaultValueAttribute("")]
	public string newKing = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.newKing = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// An empty newKing writes nothing, and a reader that sees no key 1 keeps string.Empty.
		if (!string.IsNullOrEmpty(this.newKing)) {
			_output.Write(1, this.newKing);
		}
	}
}
}
