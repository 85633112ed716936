/*
 * Request with no fields: Write emits nothing and ReadKey passes every key to Skip.
 */
namespace com.torvinex.wolf.commands
{
public class ReqGetWarProgress : raksha.ProtoItem
{
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
	}
}
}
