/*
 * Describes one point on a campaign map: its type, position, rewards for winning, optional battle
 * cost and the CampaignLevel it opens. The campaignLevel getter finds that level by
 * campaignLevel_id through GetDb<GameConfig>() and caches it. Nodes are stored inline inside
 * CampaignGroup and are read and written by key number, with Write omitting fields that hold their
 * initial values.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
using UnityEngine;

namespace com.torvinex.wolf.config
{
	public class CampaignNode : RakshaItem
	{
		public string id = string.Empty;
		public BaseReward[] winRewards = new BaseReward[0];
		[DefaultValue(CampaignNodeType.UnknownCampaignNodeType)]
		public CampaignNodeType type;
		[DefaultValue("")]
		public string campaignLevel_id = string.Empty;
		[DefaultValue("")]
		public string name = string.Empty;
		[DefaultValue(0.0f)]
		public float mapPositionX;
		[DefaultValue(0.0f)]
		public float mapPositionY;
		[DefaultValue(0)]
		public int difficultyPower;
		[DefaultValue(0)]
		public int suggestedCastleLevel;
		/// <summary>
		/// Null means the node has no cost; Write emits key 10 only when a cost is set.
		/// </summary>
		[DefaultValue((object)null)]
		public BaseReward battleCost;
		[DefaultValue("")]
		public string cantAffordText = string.Empty;
		/// <summary>
		/// Starts true, and only a false value is written, under key 12.
		/// </summary>
		[DefaultValue(true)]
		public bool lockedAfterWin = true;
		[DefaultValue(false)]
		public bool suppressDifficulty;
		
		public CampaignNode() : base()
		{
		}
		
		public CampaignNode(RakshaRoot root) : base(root)
		{
		}
		
		[JsonIgnore]
		public CampaignLevel campaignLevel
		{
			get
			{
				// The level is looked up again only when _IsPropertyDirty returns true for the
				// cached level and the current campaignLevel_id.
				if (_IsPropertyDirty(_campaignLevel, campaignLevel_id))
				{
					_campaignLevel = GetDb<GameConfig>().GetCampaignLevelById(campaignLevel_id);
				}
				return _campaignLevel;
			}
		}
		
		private CampaignLevel _campaignLevel;
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: {
					id = _input.ReadString();
					break; }
				case 2: {
					// Each reward is built through BaseReward.ReadAndCreate, which is passed as
					// the factory for the array.
					winRewards = (BaseReward[]) _input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
					break; }
				case 3: {
					type = (CampaignNodeType) _input.ReadUint();
					break; }
				case 4: {
					campaignLevel_id = _input.ReadString();
					break; }
				case 5: {
					name = _input.ReadString();
					break; }
				case 6: {
					mapPositionX = _input.ReadFloat();
					break; }
				case 7: {
					mapPositionY = _input.ReadFloat();
					break; }
				case 8: {
					difficultyPower = _input.ReadIntZ();
					break; }
				case 9: {
					suggestedCastleLevel = _input.ReadIntZ();
					break; }
				case 10: {
					// The single cost is built by calling BaseReward.ReadAndCreate on the input
					// directly, not through ReadObject with a type.
					battleCost = BaseReward.ReadAndCreate(_input);
					break; }
				case 11: {
					cantAffordText = _input.ReadString();
					break; }
				case 12: {
					lockedAfterWin = _input.ReadBool();
					break; }
				case 13: {
					suppressDifficulty = _input.ReadBool();
					break; }
				default: {
					_input.Skip();
					break; }
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1u, id);
			if (winRewards != null)
			{
				_output.Write(2u, winRewards);
			}
			if (type != CampaignNodeType.UnknownCampaignNodeType)
			{
				_output.Write(3u, (uint) type);
			}
			if (!string.IsNullOrEmpty(campaignLevel_id))
			{
				_output.Write(4u, campaignLevel_id);
			}
			// name and cantAffordText are compared with string.Empty, so only the exact empty
			// string is skipped.
			if (name != string.Empty)
			{
				_output.Write(5u, name);
			}
			if (mapPositionX != 0.0f)
			{
				_output.Write(6u, mapPositionX);
			}
			if (mapPositionY != 0.0f)
			{
				_output.Write(7u, mapPositionY);
			}
			if (difficultyPower != 0)
			{
				_output.WriteZ(8u, difficultyPower);
			}
			if (suggestedCastleLevel != 0)
			{
				_output.WriteZ(9u, suggestedCastleLevel);
			}
			if (battleCost != null)
			{
				_output.Write(10u, battleCost);
			}
			if (cantAffordText != string.Empty)
			{
				_output.Write(11u, cantAffordText);
			}
			if (lockedAfterWin != true)
			{
				_output.Write(12u, lockedAfterWin);
			}
			if (suppressDifficulty != false)
			{
				_output.Write(13u, suppressDifficulty);
			}
		}
	}
}
