/*
 * Request that names a recipe, its completion time and the alchemy workshop building id. The
 * Resource spent is an optional nested object under key 4.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
public class ReqPayToSkipCrafting : raksha.ProtoItem
{
	public string recipeId = string.Empty;
	public long completionTime;
	public int alchemyWorkshopBuildingId;
	[DefaultValueAttribute(null)]
	public Resource spent = null;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.recipeId = _input.ReadString();
				break;
			case 2:
				this.completionTime = _input.ReadLong();
				break;
			case 3:
				this.alchemyWorkshopBuildingId = _input.ReadInt();
				break;
			case 4:
				this.spent = (Resource)_input.ReadObject(typeof(Resource));
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// Keys 1 to 3 are written on every call, even when the values are empty or zero. Only
		// spent is skipped, and only when it is null.
		_output.Write(1, this.recipeId);
		_output.Write(2, this.completionTime);
		_output.Write(3, this.alchemyWorkshopBuildingId);
		if (this.spent != null) {
			_output.Write(4, this.spent);
		}
	}
}
}
