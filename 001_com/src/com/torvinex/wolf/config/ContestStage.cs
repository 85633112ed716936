/*
 * Describes one contest stage: its id and type, HUD and UI panel assets, rewards, honour
 * adjustment, linked perks, environment timings and extension pairs. All are read and written as
 * flat keys, with gaps at 2, 3, 5 and 9. Three JsonIgnore properties turn stored ids into objects
 * from the GameConfig database on use.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
/// <summary>
/// 赛事阶段，也就是赛事副本
/// </summary>
public partial class ContestStage : RakshaItem
{
	public ContestStage() : base()
	{
	}
	
	public ContestStage(RakshaRoot root) : base(root)
	{
	}
	
	[JsonIgnore]
	public UnityAsset canvasHudPanel
	{
		get
		{
			// Refreshed only when _IsPropertyDirty reports the cache stale for canvasHudPanel_id;
			// uiPanel below works the same way.
			if(_IsPropertyDirty(_canvasHudPanel, canvasHudPanel_id)){
			_canvasHudPanel = GetDb<GameConfig>().GetUnityAssetById(canvasHudPanel_id);}
			return _canvasHudPanel;
		}
		}
	private UnityAsset _canvasHudPanel;
	
	[JsonIgnore]
	public UnityAsset uiPanel
	{
		get
		{
			if(_IsPropertyDirty(_uiPanel, uiPanel_id)){
			_uiPanel = GetDb<GameConfig>().GetUnityAssetById(uiPanel_id);}
			return _uiPanel;
		}
		}
	private UnityAsset _uiPanel;
	
	[JsonIgnore]
	public PerkTemplate[] perks
	{
		get
		{
			// Looked up only while the cache is null, so after the first read the list is not
			// refreshed if perks_id is replaced.
			if(_perks == null){
			_perks = GetDb<GameConfig>().GetPerksList(perks_id);}
			return _perks;
		}
		}
	private PerkTemplate[] _perks;
	
	/// <summary>
	/// 副本编号
	/// </summary>
	[DefaultValue("")]
	public string id = string.Empty;
	/// <summary>
	/// 副本类型
	/// </summary>
	[DefaultValue(ContestStageType.ContestStageUnknown)]
	public ContestStageType type;
	/// <summary>
	/// 在UI世界中，副本的HUD基底
	/// </summary>
	[DefaultValue("")]
	public string canvasHudPanel_id = string.Empty;
	/// <summary>
	/// 副本胜利的奖励，层级系统计算的时候计算，所以使用BaseReward[]
	/// </summary>
	public BaseReward[] stageSuccessfulRewards = new BaseReward[0];
	/// <summary>
	/// 副本用的面板
	/// </summary>
	[DefaultValue("")]
	public string uiPanel_id = string.Empty;
	/// <summary>
	/// 副本完成之后对荣誉的调整值
	/// 可以是正的，也可以是负的
	/// </summary>
	[DefaultValue(0)]
	public int postHonourAdjust;
	/// <summary>
	/// 相关链接到的Perks.
	/// </summary>
	public string[] perks_id = new string[0];
	/// <summary>
	/// 副本对应的环境的时间
	/// 从黎明开始
	/// </summary>
	public EnvironmentSeconds[] envDurationSeconds = new EnvironmentSeconds[0];
	public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
	
	protected override void ReadKey(int _key, ProtoInput _input)
	{
		switch(_key)
		{
		case 1: id = _input.ReadString(); break;
		case 4: type = (ContestStageType)_input.ReadUint(); break;
		case 6: canvasHudPanel_id = _input.ReadString(); break;
		// Rewards are read through BaseReward.ReadAndCreate, so each element can be built as its
		// concrete reward type rather than the base.
		case 7: stageSuccessfulRewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate); break;
		case 8: uiPanel_id = _input.ReadString(); break;
		// The Z-suffixed read pairs with WriteZ in Write. This field may be negative, so both
		// sides must keep the same variant.
		case 10: postHonourAdjust = _input.ReadIntZ(); break;
		case 11: perks_id = _input.ReadStrings(); break;
		case 12: envDurationSeconds = (EnvironmentSeconds[])_input.ReadObjects(typeof(EnvironmentSeconds)); break;
		case 100: extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair)); break;
		default: _input.Skip(); break;
		}
	}
	
	public override void Write(ProtoOutput _output)
	{
		if(!string.IsNullOrEmpty(id)){
		_output.Write(1, id);}
	if(type!=ContestStageType.ContestStageUnknown){
		_output.Write(4, (uint)type);}
	if(!string.IsNullOrEmpty(canvasHudPanel_id)){
		_output.Write(6, canvasHudPanel_id);}
	if(stageSuccessfulRewards != null){
		_output.Write(7, stageSuccessfulRewards);}
	if(!string.IsNullOrEmpty(uiPanel_id)){
		_output.Write(8, uiPanel_id);}
	if(postHonourAdjust!=0){
		_output.WriteZ(10, postHonourAdjust);}
		// Unlike the other fields, perks_id is written with no null or empty check, so an empty
		// array is still passed to the output.
		_output.Write(11, perks_id);
	if(envDurationSeconds != null){
		_output.Write(12, envDurationSeconds);}
	if(extensions != null){
		_output.Write(100, extensions);}
	}
}
}
