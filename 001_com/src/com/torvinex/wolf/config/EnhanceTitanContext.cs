/*
 * Carries one enhance-titan flag on top of ClientContext, nested under key 10 of the base stream,
 * with _rwself choosing between the base keys and this class's key 1.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
/// <summary>
/// 所需要的数据
/// </summary>
public class EnhanceTitanContext : ClientContext
{
	public EnhanceTitanContext() : base()
	{
	}
	
	public EnhanceTitanContext(RakshaRoot root) : base(root)
	{
	}
	
	/// <summary>
	/// 能否点击强化
	/// </summary>
	[DefaultValue(BooleanOrDontCare.False)]
	public BooleanOrDontCare canClickEnhance;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: canClickEnhance = (BooleanOrDontCare)_input.ReadUint(); break;
		default: _input.Skip(); break;
		}}else if(_key == 10){
		_rwself = true;
		_input.ReadObject(this);
		_rwself = false;}else{
		base.ReadKey(_key, _input);
		}
	}
	
	public override void Write(ProtoOutput _output)
	{
		if(!_rwself){
		base.Write(_output);
		_rwself = true;
			_output.Write(10, this);
		_rwself = false;
		}else{
		// Only a value other than False is written, so a missing key 1 reads back as the False
		// default.
		if(canClickEnhance!=BooleanOrDontCare.False){
		_output.Write(1, (uint)canClickEnhance);}
		}
	}
}
}
