/*
 * Configures a single campaign battle: the village layout to fight on, its triggers and loot,
 * which side the user plays, and which titans are banned, lent or used at given levels.
 * CampaignNode refers to it by id. Nested objects such as layout, triggers and loot are stored
 * inline. Canvas, titans, quest and rarity are id strings that are resolved through
 * GetDb<GameConfig>() on first access and cached. ReadKey and Write use the same key numbers; keys
 * 3, 4 and 8 to 10 have no case and are skipped on read.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
using UnityEngine;

namespace com.torvinex.wolf.config
{
	public class CampaignLevel : RakshaItem
	{
		public string id = string.Empty;
		/// <summary>
		/// Null means no layout. Write emits key 2 only when a layout is set, and ReadKey builds it
		/// from the nested message as a VillageLayout.
		/// </summary>
		[DefaultValue((object)null)]
		public VillageLayout layout;
		public WorldTrigger[] triggers = new WorldTrigger[0];
		[DefaultValue("")]
		public string name = string.Empty;
		public Resource[] loot = new Resource[0];
		[DefaultValue(false)]
		public bool simulateBattle;
		[DefaultValue(false)]
		public bool userIsDefender;
		/// <summary>
		/// These uint levels start at non-zero values: 1 here and 10 for the guest and troop
		/// levels. Write compares against those same numbers, so an unchanged level is never
		/// written.
		/// </summary>
		[DefaultValue(1)]
		public uint defenceTitansLevel = 1;
		[DefaultValue(true)]
		public bool preRegisterViews = true;
		[DefaultValue("")]
		public string canvas_id = string.Empty;
		public string[] bannedTitans_id = new string[0];
		public string[] guestTitans_id = new string[0];
		[DefaultValue(10)]
		public uint guestTitansLevel = 10;
		[DefaultValue("")]
		public string titanTroop_id = string.Empty;
		[DefaultValue(10)]
		public uint titanTroopLevel = 10;
		[DefaultValue("")]
		public string completeQuest_id = string.Empty;
		[DefaultValue(false)]
		public bool isTimed;
		[DefaultValue("")]
		public string guestTitansRarity_id = string.Empty;
		
		public CampaignLevel() : base()
		{
		}
		
		public CampaignLevel(RakshaRoot root) : base(root)
		{
		}
		
		[JsonIgnore]
		public CanvasConfig canvas
		{
			get
			{
				if (_IsPropertyDirty(_canvas, canvas_id))
				{
					_canvas = GetDb<GameConfig>().GetCanvaseById(canvas_id);
				}
				return _canvas;
			}
		}
		
		[JsonIgnore]
		public TitanTemplate[] bannedTitans
		{
			get
			{
				// The titan arrays are resolved once, while the cache is null, so changing
				// bannedTitans_id afterwards does not refresh this getter. guestTitans behaves the
				// same way.
				if (_bannedTitans == null)
				{
					_bannedTitans = GetDb<GameConfig>().GetTitansList(bannedTitans_id);
				}
				return _bannedTitans;
			}
		}
		
		[JsonIgnore]
		public TitanTemplate[] guestTitans
		{
			get
			{
				if (_guestTitans == null)
				{
					_guestTitans = GetDb<GameConfig>().GetTitansList(guestTitans_id);
				}
				return _guestTitans;
			}
		}
		
		[JsonIgnore]
		public TitanTemplate titanTroop
		{
			get
			{
				// The lookup uses GetTitanById, so the result is a TitanTemplate; its level is the
				// separate field titanTroopLevel under key 20.
				if (_IsPropertyDirty(_titanTroop, titanTroop_id))
				{
					_titanTroop = GetDb<GameConfig>().GetTitanById(titanTroop_id);
				}
				return _titanTroop;
			}
		}
		
		[JsonIgnore]
		public QuestTemplate completeQuest
		{
			get
			{
				if (_IsPropertyDirty(_completeQuest, completeQuest_id))
				{
					_completeQuest = GetDb<GameConfig>().GetQuestById(completeQuest_id);
				}
				return _completeQuest;
			}
		}
		
		[JsonIgnore]
		public Rarity guestTitansRarity
		{
			get
			{
				if (_IsPropertyDirty(_guestTitansRarity, guestTitansRarity_id))
				{
					_guestTitansRarity = GetDb<GameConfig>().GetRarityById(guestTitansRarity_id);
				}
				return _guestTitansRarity;
			}
		}
		
		private CanvasConfig _canvas;
		
		private TitanTemplate[] _bannedTitans;
		
		private TitanTemplate[] _guestTitans;
		
		private TitanTemplate _titanTroop;
		
		private QuestTemplate _completeQuest;
		
		private Rarity _guestTitansRarity;
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: {
					id = _input.ReadString();
					break; }
				case 2: {
					// The nested message is read as one VillageLayout object and cast; triggers
					// and loot below are read as arrays of their element types.
					layout = (VillageLayout) _input.ReadObject(typeof(VillageLayout));
					break; }
				case 5: {
					triggers = (WorldTrigger[]) _input.ReadObjects(typeof(WorldTrigger));
					break; }
				case 6: {
					name = _input.ReadString();
					break; }
				case 7: {
					loot = (Resource[]) _input.ReadObjects(typeof(Resource));
					break; }
				case 11: {
					simulateBattle = _input.ReadBool();
					break; }
				case 12: {
					userIsDefender = _input.ReadBool();
					break; }
				case 13: {
					defenceTitansLevel = _input.ReadUint();
					break; }
				case 14: {
					preRegisterViews = _input.ReadBool();
					break; }
				case 15: {
					canvas_id = _input.ReadString();
					break; }
				case 16: {
					bannedTitans_id = _input.ReadStrings();
					break; }
				case 17: {
					guestTitans_id = _input.ReadStrings();
					break; }
				case 18: {
					guestTitansLevel = _input.ReadUint();
					break; }
				case 19: {
					titanTroop_id = _input.ReadString();
					break; }
				case 20: {
					titanTroopLevel = _input.ReadUint();
					break; }
				case 21: {
					completeQuest_id = _input.ReadString();
					break; }
				case 22: {
					isTimed = _input.ReadBool();
					break; }
				case 23: {
					guestTitansRarity_id = _input.ReadString();
					break; }
				default: {
					_input.Skip();
					break; }
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1u, id);
			if (layout != null)
			{
				_output.Write(2u, layout);
			}
			if (triggers != null)
			{
				_output.Write(5u, triggers);
			}
			if (!string.IsNullOrEmpty(name))
			{
				_output.Write(6u, name);
			}
			if (loot != null)
			{
				_output.Write(7u, loot);
			}
			if (simulateBattle != false)
			{
				_output.Write(11u, simulateBattle);
			}
			if (userIsDefender != false)
			{
				_output.Write(12u, userIsDefender);
			}
			if (defenceTitansLevel != 1)
			{
				_output.Write(13u, defenceTitansLevel);
			}
			if (preRegisterViews != true)
			{
				_output.Write(14u, preRegisterViews);
			}
			if (!string.IsNullOrEmpty(canvas_id))
			{
				_output.Write(15u, canvas_id);
			}
			// Both id arrays are written unconditionally, so keys 16 and 17 appear even when the
			// arrays are empty.
			_output.Write(16u, bannedTitans_id);
			_output.Write(17u, guestTitans_id);
			if (guestTitansLevel != 10)
			{
				_output.Write(18u, guestTitansLevel);
			}
			if (!string.IsNullOrEmpty(titanTroop_id))
			{
				_output.Write(19u, titanTroop_id);
			}
			// Example: a titanTroopLevel of 10 is omitted, 5 writes key 20, and a reader that gets
			// no key 20 keeps 10.
			if (titanTroopLevel != 10)
			{
				_output.Write(20u, titanTroopLevel);
			}
			if (!string.IsNullOrEmpty(completeQuest_id))
			{
				_output.Write(21u, completeQuest_id);
			}
			if (isTimed != false)
			{
				_output.Write(22u, isTimed);
			}
			if (!string.IsNullOrEmpty(guestTitansRarity_id))
			{
				_output.Write(23u, guestTitansRarity_id);
			}
		}
	}
}
