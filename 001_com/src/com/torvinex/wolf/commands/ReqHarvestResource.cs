/*
 * Request that reports a harvest from one building. It carries the building id, the harvested
 * Resource as a nested object, and the harvest time.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.commands
{
public class ReqHarvestResource : raksha.ProtoItem
{
	[DefaultValueAttribute(null)]
	public Resource harvested = null;
	public int buildingId;
	public long harvestTime;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.buildingId = _input.ReadInt();
				break;
			case 2:
				this.harvested = (Resource)_input.ReadObject(typeof(Resource));
				break;
			case 3:
				this.harvestTime = _input.ReadLong();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		_output.Write(1, this.buildingId);
		// harvested starts as null and is written only when set, so a reader that sees no key 2
		// leaves it null. Keys 1 and 3 are written on every call.
		if (this.harvested != null) {
			_output.Write(2, this.harvested);
		}
		_output.Write(3, this.harvestTime);
	}
}
}
