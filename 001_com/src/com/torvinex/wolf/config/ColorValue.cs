/*
 * Holds a named RGBA color and serializes it field by field under keys 1 to 5, with no nesting.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
/// <summary>
/// 颜色
/// </summary>
public partial class ColorValue : RakshaItem
{
	public ColorValue() : base()
	{
	}
	
	public ColorValue(RakshaRoot root) : base(root)
	{
	}
	
	/// <summary>
	/// 颜色名称
	/// </summary>
	[DefaultValue("")]
	public string name = string.Empty;
	/// <summary>
	/// 红色数值0-1
	/// </summary>
	[DefaultValue(0f)]
	public float red;
	/// <summary>
	/// 绿色数值0-1
	/// </summary>
	[DefaultValue(0f)]
	public float green;
	/// <summary>
	/// 蓝色数值0-1
	/// </summary>
	[DefaultValue(0f)]
	public float blue;
	/// <summary>
	/// 透明度数值0-1
	/// </summary>
	[DefaultValue(1f)]
	public float alpha = 1f;
	
	/// <summary>
	/// Unknown keys are skipped, so data carrying extra fields still loads.
	/// </summary>
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		switch(_key)
		{
		case 1: name = _input.ReadString(); break;
		case 2: red = _input.ReadFloat(); break;
		case 3: green = _input.ReadFloat(); break;
		case 4: blue = _input.ReadFloat(); break;
		case 5: alpha = _input.ReadFloat(); break;
		default: _input.Skip(); break;
		}
	}
	
	public override void Write(ProtoOutput _output)
	{
		if(!string.IsNullOrEmpty(name)){
		_output.Write(1, name);}
	if(red!=0f){
		_output.Write(2, red);}
	if(green!=0f){
		_output.Write(3, green);}
	if(blue!=0f){
		_output.Write(4, blue);}
	// Alpha defaults to 1, so an opaque color omits key 5 and reads back opaque from the
	// initializer. For example, red 0.5 with alpha 1 writes only key 2, and the other channels
	// come back as 0.
	if(alpha!=1f){
		_output.Write(5, alpha);}
	}
}
}
