/*
 * Adds alliance-map throne-room state to ClientContext and stores it as a nested message under key
 * 7 of the base stream. The _rwself flag decides whether ReadKey and Write handle the base keys or
 * this class's own keys. throneRoomRole resolves throneRoomRole_id through the GameConfig
 * database.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;
using UnityEngine;

namespace com.torvinex.wolf.config
{
public class AllianceMapContext : ClientContext
{
	public AllianceMapContext() : base()
	{
	}
	
	public AllianceMapContext(RakshaRoot root) : base(root)
	{
	}
	
	[JsonIgnore]
	public AllianceRole throneRoomRole
	{
		get
		{
			// Looks the role up again only when _IsPropertyDirty reports the cached value stale
			// for the current id; otherwise the cached object is returned.
			if(_IsPropertyDirty(_throneRoomRole, throneRoomRole_id)){
			_throneRoomRole = GetDb<GameConfig>().GetAllianceRoleConfigById(throneRoomRole_id);}
			return _throneRoomRole;
		}
		}
	private AllianceRole _throneRoomRole;
	
	[DefaultValue(BooleanOrDontCare.False)]
	public BooleanOrDontCare throneRoomOpen;
	[DefaultValue("")]
	public string throneRoomRole_id = string.Empty;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: throneRoomOpen = (BooleanOrDontCare)_input.ReadUint(); break;
		case 2: throneRoomRole_id = _input.ReadString(); break;
		default: _input.Skip(); break;
		}}else if(_key == 7){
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
			_output.Write(7, this);
		_rwself = false;
		}else{
		if(throneRoomOpen!=BooleanOrDontCare.False){
		_output.Write(1, (uint)throneRoomOpen);}
	if(!string.IsNullOrEmpty(throneRoomRole_id)){
		_output.Write(2, throneRoomRole_id);}
	}}
}
}
