/*
 * Holds the configuration for one relic type and converts it to and from a keyed binary message
 * through ReadKey and Write. The record covers troop effects, registration and donation costs,
 * bidding periods and league rewards. References to other config records are stored as id strings
 * and resolved through GetDb<GameConfig>() by JsonIgnore properties that cache their lookup. Field
 * numbers 3, 7 and 8 have no case in ReadKey and fall through to Skip.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	// CONFIGURATION ////////////////////////////////////
	
	public class RelicTypeData : RakshaItem
	{
		public RelicTypeData()
		{
		}
		
		public RelicTypeData(RakshaRoot root) : base(root)
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = string.Empty;
		
		/// <summary>
		/// Persisted list of effect ids; troopEffects turns the whole list into templates with one
		/// GetEffectsList call.
		/// </summary>
		public string[] troopEffects_id = new string[]{};
		
		EffectTemplate[] _troopEffects;
		
		[JsonIgnore]
		public EffectTemplate[] troopEffects
		{
			get
			{
				// Unlike the single-id properties, this cache is filled only while it is null.
				// Assigning a new troopEffects_id after the first read leaves the earlier array in
				// place.
				if (_troopEffects == null)
				{
					_troopEffects = GetDb<GameConfig>().GetEffectsList(troopEffects_id);
				}
				
				return _troopEffects;
			}
		}
		
		/// <summary>
		/// Defaults to 1, not 0, and Write compares against 1, so a message without key 4 reads
		/// back as 1.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(1)]
		public uint amountPerColumn = 1;
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceProject_id = string.Empty;
		
		private AllianceProjectTemplate _allianceProject;
		
		[JsonIgnore]
		public AllianceProjectTemplate allianceProject
		{
			get
			{
				// Looks up again only when _IsPropertyDirty reports the cache out of step with
				// allianceProject_id, the same scheme the other single-id properties use.
				if (_IsPropertyDirty(_allianceProject, allianceProject_id))
				{
					_allianceProject = GetDb<GameConfig>().GetAllianceProjectById(allianceProject_id);
				}
				
				return _allianceProject;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(0)]
		public uint sortOrder = 0;
		
		[System.ComponentModel.DefaultValueAttribute(null)]
		public Resource registrationFee;
		
		public Resource[] donationAmount = new Resource[]{};
		
		public EnvironmentSeconds[] biddingPeriodSeconds = new EnvironmentSeconds[]{};
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string leagueContest_id = string.Empty;
		
		private ContestTemplate _leagueContest;
		
		[JsonIgnore]
		public ContestTemplate leagueContest
		{
			get
			{
				if (_IsPropertyDirty(_leagueContest, leagueContest_id))
				{
					_leagueContest = GetDb<GameConfig>().GetContestById(leagueContest_id);
				}
				
				return _leagueContest;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string troopSpawnOverride_id = string.Empty;
		
		private UnityAsset _troopSpawnOverride;
		
		[JsonIgnore]
		public UnityAsset troopSpawnOverride
		{
			get
			{
				if (_IsPropertyDirty(_troopSpawnOverride, troopSpawnOverride_id))
				{
					_troopSpawnOverride = GetDb<GameConfig>().GetUnityAssetById(troopSpawnOverride_id);
				}
				
				return _troopSpawnOverride;
			}
		}
		
		public BaseReward[] leagueRewards = new BaseReward[]{};
		
		public int[] donationPercentageRewards = new int[]{};
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string registrationRequirements_id = string.Empty;
		
		private RequirementTemplate _registrationRequirements;
		
		[JsonIgnore]
		public RequirementTemplate registrationRequirements
		{
			get
			{
				if (_IsPropertyDirty(_registrationRequirements, registrationRequirements_id))
				{
					_registrationRequirements = GetDb<GameConfig>().GetRequirementById(registrationRequirements_id);
				}
				
				return _registrationRequirements;
			}
		}
		
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: id = _input.ReadString(); break;
				case 2: troopEffects_id = _input.ReadStrings(); break;
				case 4: amountPerColumn = _input.ReadUint(); break;
				case 5: allianceProject_id = _input.ReadString(); break;
				case 6: sortOrder = _input.ReadUint(); break;
				// Single nested object that stays null unless key 9 is present; Write then leaves
				// it out.
				case 9: registrationFee = (Resource) _input.ReadObject(typeof(Resource)); break;
				case 10: donationAmount = (Resource[]) _input.ReadObjects(typeof(Resource)); break;
				case 11: biddingPeriodSeconds = (EnvironmentSeconds[]) _input.ReadObjects(typeof(EnvironmentSeconds)); break;
				case 12: leagueContest_id = _input.ReadString(); break;
				case 13: troopSpawnOverride_id = _input.ReadString(); break;
				// Elements are built through the BaseReward.ReadAndCreate factory callback rather
				// than by constructing BaseReward directly, matching the ReadAndCreate pattern of
				// RequirementTemplate.
				case 14: leagueRewards = (BaseReward[]) _input.ReadObjects(typeof(BaseReward), (input) => BaseReward.ReadAndCreate(input)); break;
				case 15: donationPercentageRewards = _input.ReadInts(); break;
				case 16: registrationRequirements_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}
		
		/// <summary>
		/// Writes fields in ascending key order and skips defaults. troopEffects_id (key 2) and
		/// donationPercentageRewards (key 15) are passed to the output without any check, so how
		/// null or empty values are handled for them rests with ProtoOutput.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id)){ _output.Write(1, id); }
			_output.Write(2, troopEffects_id);
			if (amountPerColumn != 1){ _output.Write(4, amountPerColumn); }
			if (!string.IsNullOrEmpty(allianceProject_id)){ _output.Write(5, allianceProject_id); }
			if (sortOrder != 0){ _output.Write(6, sortOrder); }
			if (registrationFee != null){ _output.Write(9, registrationFee); }
			if (donationAmount != null){ _output.Write(10, donationAmount); }
			if (biddingPeriodSeconds != null){ _output.Write(11, biddingPeriodSeconds); }
			if (!string.IsNullOrEmpty(leagueContest_id)){ _output.Write(12, leagueContest_id); }
			if (!string.IsNullOrEmpty(troopSpawnOverride_id)){ _output.Write(13, troopSpawnOverride_id); }
			if (leagueRewards != null){ _output.Write(14, leagueRewards); }
			_output.Write(15, donationPercentageRewards);
			if (!string.IsNullOrEmpty(registrationRequirements_id)){ _output.Write(16, registrationRequirements_id); }
		}
	}
}
