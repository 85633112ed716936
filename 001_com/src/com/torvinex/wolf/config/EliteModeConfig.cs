/*
 * Extends the contest template with four elite-mode dialog asset ids, stored as a nested message
 * under key 7, the key ReadAndCreate maps to this type. Each dialog property resolves its id to a
 * UnityAsset through the GameConfig database and caches it. The _rwself flag keeps the outer pass
 * on base keys and routes nested keys 1 to 4 to this class.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class EliteModeConfig : ContestConfigTemplate
{
	public EliteModeConfig() : base()
	{
	}
	
	public EliteModeConfig(RakshaRoot root) : base(root)
	{
	}
	
	[JsonIgnore]
	public UnityAsset stageBegunDialog
	{
		get
		{
			// Re-fetches only when _IsPropertyDirty reports the cached asset stale for
			// stageBegunDialog_id; the other three dialogs use the same rule.
			if(_IsPropertyDirty(_stageBegunDialog, stageBegunDialog_id)){
			_stageBegunDialog = GetDb<GameConfig>().GetUnityAssetById(stageBegunDialog_id);}
			return _stageBegunDialog;
		}
		}
	private UnityAsset _stageBegunDialog;
	
	[JsonIgnore]
	public UnityAsset wonStageDialog
	{
		get
		{
			if(_IsPropertyDirty(_wonStageDialog, wonStageDialog_id)){
			_wonStageDialog = GetDb<GameConfig>().GetUnityAssetById(wonStageDialog_id);}
			return _wonStageDialog;
		}
		}
	private UnityAsset _wonStageDialog;
	
	[JsonIgnore]
	public UnityAsset lostStageDialog
	{
		get
		{
			if(_IsPropertyDirty(_lostStageDialog, lostStageDialog_id)){
			_lostStageDialog = GetDb<GameConfig>().GetUnityAssetById(lostStageDialog_id);}
			return _lostStageDialog;
		}
		}
	private UnityAsset _lostStageDialog;
	
	[JsonIgnore]
	public UnityAsset invitationDialog
	{
		get
		{
			if(_IsPropertyDirty(_invitationDialog, invitationDialog_id)){
			_invitationDialog = GetDb<GameConfig>().GetUnityAssetById(invitationDialog_id);}
			return _invitationDialog;
		}
		}
	private UnityAsset _invitationDialog;
	
	[DefaultValue("")]
	public string stageBegunDialog_id = string.Empty;
	[DefaultValue("")]
	public string wonStageDialog_id = string.Empty;
	[DefaultValue("")]
	public string lostStageDialog_id = string.Empty;
	[DefaultValue("")]
	public string invitationDialog_id = string.Empty;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: stageBegunDialog_id = _input.ReadString(); break;
		case 2: wonStageDialog_id = _input.ReadString(); break;
		case 3: lostStageDialog_id = _input.ReadString(); break;
		case 4: invitationDialog_id = _input.ReadString(); break;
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
		// Base fields are written first. The flag is then set so the nested write of this object
		// emits keys 1 to 4 instead of the base fields again.
		_rwself = true;
			_output.Write(7, this);
		_rwself = false;
		}else{
		if(!string.IsNullOrEmpty(stageBegunDialog_id)){
		_output.Write(1, stageBegunDialog_id);}
	if(!string.IsNullOrEmpty(wonStageDialog_id)){
		_output.Write(2, wonStageDialog_id);}
	if(!string.IsNullOrEmpty(lostStageDialog_id)){
		_output.Write(3, lostStageDialog_id);}
	if(!string.IsNullOrEmpty(invitationDialog_id)){
		_output.Write(4, invitationDialog_id);}
	}}
}
}
