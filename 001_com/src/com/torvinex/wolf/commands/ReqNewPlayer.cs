/*
 * Request that creates a player from a village template id and a village name, with an optional
 * PersonalFlag sent as a nested object.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands
{
public class ReqNewPlayer : raksha.ProtoItem
{
	public string villageTemplateId = string.Empty;
	public string villageName = string.Empty;
	[DefaultValueAttribute(null)]
	public PersonalFlag flag = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.villageTemplateId = _input.ReadString();
				break;
			case 2:
				this.villageName = _input.ReadString();
				break;
			case 3:
				this.flag = (PersonalFlag)_input.ReadObject(typeof(PersonalFlag));
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// The template id and name are always written. The flag goes under key 3 only when
		// non-null, and a reader that sees no key 3 leaves flag null.
		_output.Write(1, this.villageTemplateId);
		_output.Write(2, this.villageName);
		if (this.flag != null) {
			_output.Write(3, this.flag);
		}
	}
}
}
