/*
 * Request that carries one promo code under key 1.
 */
namespace com.torvinex.wolf.commands
{
public class ReqRedeemPromoCode : raksha.ProtoItem
{
	public string code = string.Empty;
	
	protected override void ReadKey(int _key, raksha.ProtoInput _input)
	{
		switch(_key) {
			case 1:
				this.code = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
		}
	}
	
	public override void Write(raksha.ProtoOutput _output)
	{
		// The code is written on every call, even when it is empty.
		_output.Write(1, this.code);
	}
}
}
