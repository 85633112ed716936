/*
 * Request that names a member by clide, with an optional comment.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqKickMember : raksha.ProtoItem
{
	public string clide = string.Empty;
	[DefaultValueAttribute("")]
	public string comment = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.clide = _input.ReadString();
				break;
			case 2:
				this.comment = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// clide is always written under key 1. comment goes under key 2 only when non-empty, so a
		// reader that sees no key 2 keeps an empty comment.
		_output.Write(1, this.clide);
		if (!string.IsNullOrEmpty(this.comment)) {
			_output.Write(2, this.comment);
		}
	}
}
}
