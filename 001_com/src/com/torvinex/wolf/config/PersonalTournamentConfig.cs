/*
 * Extends the contest template with a scoring fight count and two dialog asset ids, nested under
 * key 4, which ReadAndCreate maps to this type. The dialog properties resolve their ids to
 * UnityAssets from the GameConfig database and cache them. The _rwself flag separates the base
 * pass from the nested keys 3 to 5.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class PersonalTournamentConfig : ContestConfigTemplate
{
	public PersonalTournamentConfig() : base()
	{
	}
	
	public PersonalTournamentConfig(RakshaRoot root) : base(root)
	{
	}
	
	[JsonIgnore]
	public UnityAsset leaderboardDialog
	{
		get
		{
			// Reloaded only when _IsPropertyDirty reports the cache stale for
			// leaderboardDialog_id; finishedDialog follows the same rule.
			if(_IsPropertyDirty(_leaderboardDialog, leaderboardDialog_id)){
			_leaderboardDialog = GetDb<GameConfig>().GetUnityAssetById(leaderboardDialog_id);}
			return _leaderboardDialog;
		}
		}
	private UnityAsset _leaderboardDialog;
	
	[JsonIgnore]
	public UnityAsset finishedDialog
	{
		get
		{
			if(_IsPropertyDirty(_finishedDialog, finishedDialog_id)){
			_finishedDialog = GetDb<GameConfig>().GetUnityAssetById(finishedDialog_id);}
			return _finishedDialog;
		}
		}
	private UnityAsset _finishedDialog;
	
	[DefaultValue(0)]
	public int fightsForScoring;
	[DefaultValue("")]
	public string leaderboardDialog_id = string.Empty;
	[DefaultValue("")]
	public string finishedDialog_id = string.Empty;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		// Nested keys start at 3, not 1. The Z-suffixed read pairs with WriteZ for this signed
		// count.
		case 3: fightsForScoring = _input.ReadIntZ(); break;
		case 4: leaderboardDialog_id = _input.ReadString(); break;
		case 5: finishedDialog_id = _input.ReadString(); break;
		default: _input.Skip(); break;
		}}else if(_key == 4){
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
			_output.Write(4, this);
		_rwself = false;
		}else{
		if(fightsForScoring!=0){
		_output.WriteZ(3, fightsForScoring);}
	if(!string.IsNullOrEmpty(leaderboardDialog_id)){
		_output.Write(4, leaderboardDialog_id);}
	if(!string.IsNullOrEmpty(finishedDialog_id)){
		_output.Write(5, finishedDialog_id);}
	}}
}
}
