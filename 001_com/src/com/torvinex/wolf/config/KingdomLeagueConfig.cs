/*
 * Extends the contest template with a link to an alliance war contest, nested under key 6, which
 * ReadAndCreate maps to this type. allianceWarConfig resolves the id with GetContestById and
 * caches it.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class KingdomLeagueConfig : ContestConfigTemplate
{
	public KingdomLeagueConfig() : base()
	{
	}
	
	public KingdomLeagueConfig(RakshaRoot root) : base(root)
	{
	}
	
	[JsonIgnore]
	public ContestTemplate allianceWarConfig
	{
		get
		{
			// The contest is fetched again only when _IsPropertyDirty reports the cache stale for
			// allianceWarConfig_id.
			if(_IsPropertyDirty(_allianceWarConfig, allianceWarConfig_id)){
			_allianceWarConfig = GetDb<GameConfig>().GetContestById(allianceWarConfig_id);}
			return _allianceWarConfig;
		}
		}
	private ContestTemplate _allianceWarConfig;
	
	[DefaultValue("")]
	public string allianceWarConfig_id = string.Empty;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: allianceWarConfig_id = _input.ReadString(); break;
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
		// An empty id is not written and reads back as empty.
		if(!string.IsNullOrEmpty(allianceWarConfig_id)){
		_output.Write(1, allianceWarConfig_id);}
	}}
}
}
