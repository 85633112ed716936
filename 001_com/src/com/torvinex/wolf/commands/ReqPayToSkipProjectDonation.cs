/*
 * Request that names a project template and the Resource spent, under keys 1 and 2.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqPayToSkipProjectDonation : raksha.ProtoItem
{
	public string projectTemplateId = string.Empty;
	[DefaultValueAttribute(null)]
	public Resource spent = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.projectTemplateId = _input.ReadString();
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
		// The template id is always written. spent is written only when non-null, so a reader that
		// sees no key 2 leaves it null.
		_output.Write(1, this.projectTemplateId);
		if (this.spent != null) {
			_output.Write(2, this.spent);
		}
	}
}
}
