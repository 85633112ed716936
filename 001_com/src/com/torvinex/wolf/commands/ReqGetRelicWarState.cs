/*
 * Request that carries a single relicId under key 1.
 */
namespace com.torvinex.wolf.commands
{
public class ReqGetRelicWarState : raksha.ProtoItem
{
	public string relicId = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.relicId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// relicId is written even when empty, unlike the optional strings in the other requests.
		_output.Write(1, this.relicId);
	}
}
}
