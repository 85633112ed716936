/*
 * Request for one building, identified by id, with an optional upgrade target template id and the
 * Resource spent.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqPayToSkipBuilding : raksha.ProtoItem
{
	public int buildingId;
	[DefaultValueAttribute("")]
	public string upgradeTargetTemplateId = string.Empty;
	[DefaultValueAttribute(null)]
	public Resource spent = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.buildingId = _input.ReadInt();
				break;
			case 2:
				this.upgradeTargetTemplateId = _input.ReadString();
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
		// buildingId is always written, even at zero. The template id is written only when
		// non-empty and spent only when non-null; otherwise a reader keeps string.Empty and null.
		_output.Write(1, this.buildingId);
		if (!string.IsNullOrEmpty(this.upgradeTargetTemplateId)) {
			_output.Write(2, this.upgradeTargetTemplateId);
		}
		if (this.spent != null) {
			_output.Write(3, this.spent);
		}
	}
}
}
