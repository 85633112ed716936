/*
 * Keeps the campaign map's campaign id and its current and selected level names on top of
 * ClientContext, nested under key 11 of the base stream. The campaign property resolves
 * campaign_id to a CampaignGroup from the GameConfig database. The _rwself flag separates the base
 * pass from this class's keys 1 to 3.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;
using UnityEngine;

namespace com.torvinex.wolf.config
{
public class CampaignMapContext : ClientContext
{
	public CampaignMapContext() : base()
	{
	}
	
	public CampaignMapContext(RakshaRoot root) : base(root)
	{
	}
	
	[JsonIgnore]
	public CampaignGroup campaign
	{
		get
		{
			// Fetched again only when _IsPropertyDirty reports the cached group stale for
			// campaign_id.
			if(_IsPropertyDirty(_campaign, campaign_id)){
			_campaign = GetDb<GameConfig>().GetCampaignGroupById(campaign_id);}
			return _campaign;
		}
		}
	private CampaignGroup _campaign;
	
	[DefaultValue("")]
	public string campaign_id = string.Empty;
	[DefaultValue("")]
	public string currentLevel = string.Empty;
	[DefaultValue("")]
	public string selectedLevel = string.Empty;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: campaign_id = _input.ReadString(); break;
		case 2: currentLevel = _input.ReadString(); break;
		case 3: selectedLevel = _input.ReadString(); break;
		default: _input.Skip(); break;
		}}else if(_key == 11){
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
			_output.Write(11, this);
		_rwself = false;
		}else{
		// Empty strings are skipped, so an unset level reads back as the empty-string initializer
		// rather than null.
		if(!string.IsNullOrEmpty(campaign_id)){
		_output.Write(1, campaign_id);}
	if(!string.IsNullOrEmpty(currentLevel)){
		_output.Write(2, currentLevel);}
	if(!string.IsNullOrEmpty(selectedLevel)){
		_output.Write(3, selectedLevel);}
	}}
}
}
