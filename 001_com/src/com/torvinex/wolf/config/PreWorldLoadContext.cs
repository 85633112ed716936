/*
 * Carries the target world type for a world switch on top of ClientContext, nested under key 6 of
 * the base stream, with _rwself choosing between base keys and this class's key 1.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
/// <summary>
/// 切换world时所需要的数据
/// </summary>
public class PreWorldLoadContext : ClientContext
{
	public PreWorldLoadContext() : base()
	{
	}
	
	public PreWorldLoadContext(RakshaRoot root) : base(root)
	{
	}
	
	/// <summary>
	/// 要加载的目标世界类型
	/// </summary>
	[DefaultValue(WorldType.UnknownWorldType)]
	public WorldType worldType;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: worldType = (WorldType)_input.ReadUint(); break;
		default: _input.Skip(); break;
		}}else if(_key == 6){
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
			_output.Write(6, this);
		_rwself = false;
		}else{
		// UnknownWorldType is the default and is not written, so a missing key 1 reads back as
		// unknown.
		if(worldType!=WorldType.UnknownWorldType){
		_output.Write(1, (uint)worldType);}
		}
	}
}
}
