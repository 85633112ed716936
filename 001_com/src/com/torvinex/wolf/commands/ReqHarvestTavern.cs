/*
 * Request with a harvest time and an array of TarventHarvestFriendTO entries, using keys 2 and 3
 * in both ReadKey and Write.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
public class ReqHarvestTavern : raksha.ProtoItem
{
	public long harvestTime;
	public TarventHarvestFriendTO[] collected = (new TarventHarvestFriendTO[0]);
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 2:
				this.collected = (TarventHarvestFriendTO[])_input.ReadObjects(typeof(TarventHarvestFriendTO));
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
		// Only a null array is skipped. The initial empty array still reaches the output under key
		// 2.
		if (this.collected != null) {
			_output.Write(2, this.collected);
		}
		_output.Write(3, this.harvestTime);
	}
}
}
