/*
 * Marks a confuse effect that carries no data: reading skips every key and writing emits nothing.
 */
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
public class ConfuseTargetEffect : RakshaItem
{
	public ConfuseTargetEffect() : base()
	{
	}
	
	public ConfuseTargetEffect(RakshaRoot root) : base(root)
	{
	}
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		switch(_key)
		{
		default: _input.Skip(); break;
		}
	}
	
	public override void Write(ProtoOutput _output)
	{
	}
}
}
