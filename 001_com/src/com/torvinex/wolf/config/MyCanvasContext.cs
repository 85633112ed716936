/*
 * Holds the MyCanvas world's edit mode, a building selector, a selection flag and a tab index on
 * top of ClientContext, nested under key 1 of the base stream. The _rwself flag chooses whether
 * keys are read as base keys or as this class's keys 1 to 4.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
/// <summary>
/// mycanvas的世界界面所用数据
/// </summary>
public class MyCanvasContext : ClientContext
{
	public MyCanvasContext() : base()
	{
	}
	
	public MyCanvasContext(RakshaRoot root) : base(root)
	{
	}
	
	/// <summary>
	/// 玩家编辑模式开关
	/// </summary>
	[DefaultValue(false)]
	public bool editMode;
	[DefaultValue(null)]
	public BuildingSelector buildingSelectedTest;
	[DefaultValue(BooleanOrDontCare.False)]
	public BooleanOrDontCare selected;
	[DefaultValue(0)]
	public int contextTab;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: editMode = _input.ReadBool(); break;
		case 2: buildingSelectedTest = (BuildingSelector)_input.ReadObject(typeof(BuildingSelector)); break;
		case 3: selected = (BooleanOrDontCare)_input.ReadUint(); break;
		case 4: contextTab = _input.ReadIntZ(); break;
		default: _input.Skip(); break;
		}}else if(_key == 1){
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
			_output.Write(1, this);
		_rwself = false;
		}else{
		if(editMode){
		_output.Write(1, editMode);}
	if(buildingSelectedTest != null){
		_output.Write(2, buildingSelectedTest);}
	if(selected!=BooleanOrDontCare.False){
		_output.Write(3, (uint)selected);}
	if(contextTab!=0){
		_output.WriteZ(4, contextTab);}
	}}
}
}
