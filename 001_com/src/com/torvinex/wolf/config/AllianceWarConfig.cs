/*
 * Extends the contest template with the alliance war's five stage panels, starting morale and
 * titan rule, carried as a nested message under key 5. That is the key
 * ContestConfigTemplate.ReadAndCreate maps to this type. Each panel property turns its *_id string
 * into a UnityAsset from the GameConfig database and caches the result. The _rwself flag keeps the
 * outer pass on base keys and the inner pass on keys 1 to 7.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
public class AllianceWarConfig : ContestConfigTemplate
{
	public AllianceWarConfig() : base()
	{
	}
	
	public AllianceWarConfig(RakshaRoot root) : base(root)
	{
	}
	
	[JsonIgnore]
	public UnityAsset declarePanel
	{
		get
		{
			// Looks the asset up again only when _IsPropertyDirty reports the cached value stale
			// for declarePanel_id; the four panel getters below follow the same pattern.
			if(_IsPropertyDirty(_declarePanel, declarePanel_id)){
			_declarePanel = GetDb<GameConfig>().GetUnityAssetById(declarePanel_id);}
			return _declarePanel;
		}
		}
	private UnityAsset _declarePanel;
	
	[JsonIgnore]
	public UnityAsset waitingPanel
	{
		get
		{
			if(_IsPropertyDirty(_waitingPanel, waitingPanel_id)){
			_waitingPanel = GetDb<GameConfig>().GetUnityAssetById(waitingPanel_id);}
			return _waitingPanel;
		}
		}
	private UnityAsset _waitingPanel;
	
	[JsonIgnore]
	public UnityAsset prepPanel
	{
		get
		{
			if(_IsPropertyDirty(_prepPanel, prepPanel_id)){
			_prepPanel = GetDb<GameConfig>().GetUnityAssetById(prepPanel_id);}
			return _prepPanel;
		}
		}
	private UnityAsset _prepPanel;
	
	[JsonIgnore]
	public UnityAsset inProgressPanel
	{
		get
		{
			if(_IsPropertyDirty(_inProgressPanel, inProgressPanel_id)){
			_inProgressPanel = GetDb<GameConfig>().GetUnityAssetById(inProgressPanel_id);}
			return _inProgressPanel;
		}
		}
	private UnityAsset _inProgressPanel;
	
	[JsonIgnore]
	public UnityAsset postPanel
	{
		get
		{
			if(_IsPropertyDirty(_postPanel, postPanel_id)){
			_postPanel = GetDb<GameConfig>().GetUnityAssetById(postPanel_id);}
			return _postPanel;
		}
		}
	private UnityAsset _postPanel;
	
	[DefaultValue("")]
	public string declarePanel_id = string.Empty;
	[DefaultValue("")]
	public string waitingPanel_id = string.Empty;
	[DefaultValue("")]
	public string prepPanel_id = string.Empty;
	[DefaultValue("")]
	public string inProgressPanel_id = string.Empty;
	[DefaultValue("")]
	public string postPanel_id = string.Empty;
	/// <summary>
	/// The default of 5 must match both the initializer and the comparison in Write. A morale of 5
	/// is never written, so a reader relies on the initializer to restore it.
	/// </summary>
	[DefaultValue(5)]
	public uint initialMorale = 5;
	[DefaultValue(ContestTitanRuleType.ContestTitanRuleNone)]
	public ContestTitanRuleType titanRuleType;
	private bool _rwself;
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		if(_rwself){
		switch(_key)
		{
		case 1: declarePanel_id = _input.ReadString(); break;
		case 2: waitingPanel_id = _input.ReadString(); break;
		case 3: prepPanel_id = _input.ReadString(); break;
		case 4: inProgressPanel_id = _input.ReadString(); break;
		case 5: postPanel_id = _input.ReadString(); break;
		case 6: initialMorale = _input.ReadUint(); break;
		case 7: titanRuleType = (ContestTitanRuleType)_input.ReadUint(); break;
		default: _input.Skip(); break;
		}}else if(_key == 5){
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
			_output.Write(5, this);
		_rwself = false;
		}else{
		if(!string.IsNullOrEmpty(declarePanel_id)){
		_output.Write(1, declarePanel_id);}
	if(!string.IsNullOrEmpty(waitingPanel_id)){
		_output.Write(2, waitingPanel_id);}
	if(!string.IsNullOrEmpty(prepPanel_id)){
		_output.Write(3, prepPanel_id);}
	if(!string.IsNullOrEmpty(inProgressPanel_id)){
		_output.Write(4, inProgressPanel_id);}
	if(!string.IsNullOrEmpty(postPanel_id)){
		_output.Write(5, postPanel_id);}
	// Only non-default values are written. For example, initialMorale 8 writes key 6, while 5
	// writes nothing and reads back as 5.
	if(initialMorale!=5){
		_output.Write(6, initialMorale);}
	if(titanRuleType!=ContestTitanRuleType.ContestTitanRuleNone){
		_output.Write(7, (uint)titanRuleType);}
	}}
}
}
