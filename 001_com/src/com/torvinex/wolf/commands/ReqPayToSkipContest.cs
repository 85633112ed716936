/*
 * Request that names a contest and the Resource spent, using keys 1 and 3.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqPayToSkipContest : raksha.ProtoItem
{
	public string contestId = string.Empty;
	[DefaultValueAttribute(null)]
	public Resource spent = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.contestId = _input.ReadString();
				break;
			case 3:
				this.spent = (Resource)_input.ReadObject(typeof(Resource));
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// contestId is always written. spent goes under key 3 only when non-null, and ReadKey
		// reads it back from the same key.
		_output.Write(1, this.contestId);
		if (this.spent != null) {
			_output.Write(3, this.spent);
		}
	}
}
}
