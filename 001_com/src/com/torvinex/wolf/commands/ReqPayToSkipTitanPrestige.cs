/*
 * Request that names a titan by id along with the Resource spent, under keys 1 and 2.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqPayToSkipTitanPrestige : raksha.ProtoItem
{
	public string titanId = string.Empty;
	[DefaultValueAttribute(null)]
	public Resource spent = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.titanId = _input.ReadString();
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
		// titanId is always written. A null spent writes nothing and decodes back to null.
		_output.Write(1, this.titanId);
		if (this.spent != null) {
			_output.Write(2, this.spent);
		}
	}
}
}
