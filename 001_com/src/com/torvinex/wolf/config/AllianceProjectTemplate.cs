/*
 * Defines an alliance project's configuration: identity, level, donation settings, rewards, flags,
 * and a set of string ids that point to other GameConfig entries. Each id-backed property resolves
 * its target lazily through GameConfig and caches it in a private field. ReadKey and Write map the
 * public fields to numbered proto keys 1–21, plus key 100 for free-form extensions. Write leaves
 * out most fields that equal their initializer default, so a reader that starts from a new
 * instance falls back to those initializers for any omitted key.
 */
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class AllianceProjectTemplate : RakshaItem
	{
		/// <summary>
		/// Lazily filled caches for the id-backed properties below; none of them is serialized.
		/// </summary>
		private UpgradePath _upgradePath;
		private PerkTemplate[] _perks;
		private RequirementTemplate _requirement;
		private ScalingSprite _uiImage;
		private UnityAsset _prefab;
		private UnityAsset _upgradingPrefab;
		private UnityAsset _zeroProgressPrefab;
		private UnityAsset _temporaryAlertDialog;
		
		[DefaultValue("")]
		public string id = string.Empty;
		
		[DefaultValue("")]
		public string name = string.Empty;
		
		[DefaultValue(0)]
		public int level = 0;
		
		[DefaultValue("")]
		public string upgradePath_id = string.Empty;
		
		/// <summary>
		/// Ids for the perks property; unlike the single-id fields it has no DefaultValue
		/// attribute, and Write emits it unconditionally.
		/// </summary>
		public string[] perks_id = new string[0];
		
		[DefaultValue("")]
		public string requirement_id = string.Empty;
		
		[DefaultValue(null)]
		public Resource resourceRequired = null;
		
		[DefaultValue("")]
		public string uiImage_id = string.Empty;
		
		[DefaultValue(null)]
		public MapNode mapNode = null;
		
		[DefaultValue("")]
		public string description = string.Empty;
		
		/// <summary>
		/// The donation and cooldown defaults are non-zero, so Write compares against 20 and 36000
		/// rather than 0. A cooldown of 36000 seconds is 10 hours.
		/// </summary>
		[DefaultValue(20)]
		public int donationChunks = 20;
		
		[DefaultValue(36000)]
		public int cooldownSeconds = 36000;
		
		public RewardsPerResource[] donationRewards = new RewardsPerResource[0];
		
		[DefaultValue("")]
		public string prefab_id = string.Empty;
		
		[DefaultValue("")]
		public string upgradingPrefab_id = string.Empty;
		
		[DefaultValue("")]
		public string zeroProgressPrefab_id = string.Empty;
		
		/// <summary>
		/// Defaults to 1, so a value of 1 is never written while 0 is.
		/// </summary>
		[DefaultValue(1)]
		public uint famePoints = 1;
		
		[DefaultValue(false)]
		public bool mainProject = false;
		
		[DefaultValue(false)]
		public bool temporary = false;
		
		[DefaultValue("")]
		public string temporaryAlertDialog_id = string.Empty;
		
		[DefaultValue(false)]
		public bool relicProject = false;
		
		/// <summary>
		/// Extension key/value pairs, read and written under key 100, kept apart from the numbered
		/// fields 1–21.
		/// </summary>
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
		
		[JsonIgnore] public UpgradePath upgradePath {
			get { if(_IsPropertyDirty(_upgradePath, upgradePath_id)) _upgradePath = GetDb<GameConfig>().GetUpgradePathById(upgradePath_id); return _upgradePath; }
		}

		/// <summary>
		/// Resolved once, the first time it is read while the cache is null; the whole perks_id
		/// array is looked up in one GetPerksList call.
		/// </summary>
		[JsonIgnore] public PerkTemplate[] perks {
			get { if( _perks == null ) _perks = GetDb<GameConfig>().GetPerksList( perks_id ); return _perks; }
		}

		[JsonIgnore] public RequirementTemplate requirement {
			get { if(_IsPropertyDirty(_requirement, requirement_id)) _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id); return _requirement; }
		}

		[JsonIgnore] public ScalingSprite uiImage {
			get { if(_IsPropertyDirty(_uiImage, uiImage_id)) _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id); return _uiImage; }
		}

		/// <summary>
		/// The four UnityAsset properties share GetUnityAssetById and differ only in which id field
		/// and cache they use.
		/// </summary>
		[JsonIgnore] public UnityAsset prefab {
			get { if(_IsPropertyDirty(_prefab, prefab_id)) _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id); return _prefab; }
		}
		
		[JsonIgnore] public UnityAsset upgradingPrefab {
			get { if(_IsPropertyDirty(_upgradingPrefab, upgradingPrefab_id)) _upgradingPrefab = GetDb<GameConfig>().GetUnityAssetById(upgradingPrefab_id); return _upgradingPrefab; }
		}
		
		[JsonIgnore] public UnityAsset zeroProgressPrefab {
			get { if(_IsPropertyDirty(_zeroProgressPrefab, zeroProgressPrefab_id)) _zeroProgressPrefab = GetDb<GameConfig>().GetUnityAssetById(zeroProgressPrefab_id); return _zeroProgressPrefab; }
		}

		[JsonIgnore] public UnityAsset temporaryAlertDialog {
			get { if(_IsPropertyDirty(_temporaryAlertDialog, temporaryAlertDialog_id)) _temporaryAlertDialog = GetDb<GameConfig>().GetUnityAssetById(temporaryAlertDialog_id); return _temporaryAlertDialog; }
		}
		
		public AllianceProjectTemplate()
		{
		}
		
		public AllianceProjectTemplate( RakshaRoot root )
			: base( root )
		{
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch( _key )
			{
			case 1: id = _input.ReadString(); break;
			case 2: name = _input.ReadString(); break;
			// Signed ints use the ReadIntZ/WriteZ pair, and the unsigned famePoints uses the plain
			// ReadUint/Write pair. Each key must be read with the method that matches how Write
			// emitted it.
			case 3: level = _input.ReadIntZ(); break;
			case 4: upgradePath_id = _input.ReadString(); break;
			case 5: perks_id = _input.ReadStrings(); break;
			case 6: requirement_id = _input.ReadString(); break;
			// Nested messages come back as objects and are cast to their declared types; key 13
			// does the same for arrays.
			case 7: resourceRequired = (Resource)_input.ReadObject(typeof(Resource)); break;
			case 8: uiImage_id = _input.ReadString(); break;
			case 9: mapNode = (MapNode)_input.ReadObject(typeof(MapNode)); break;
			case 10: description = _input.ReadString(); break;
			case 11: donationChunks = _input.ReadIntZ(); break;
			case 12: cooldownSeconds = _input.ReadIntZ(); break;
			case 13: donationRewards = (RewardsPerResource[])_input.ReadObjects( typeof(RewardsPerResource) ); break;
			case 14: prefab_id = _input.ReadString(); break;
			case 15: upgradingPrefab_id = _input.ReadString(); break;
			case 16: zeroProgressPrefab_id = _input.ReadString(); break;
			case 17: famePoints = _input.ReadUint(); break;
			case 18: mainProject = _input.ReadBool(); break;
			case 19: temporary = _input.ReadBool(); break;
			case 20: temporaryAlertDialog_id = _input.ReadString(); break;
			case 21: relicProject = _input.ReadBool(); break;
			case 100: extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects( typeof(raksha.StringKeyStringValuePair) ); break;
			// Unknown keys are skipped, so the remaining keys of the message still decode.
			default: _input.Skip(); break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			if ( !String.IsNullOrEmpty( id ) ) _output.Write( 1, id );
			// name and description are compared to string.Empty, instead of using IsNullOrEmpty
			// like the id fields.
			if ( name != string.Empty ) _output.Write( 2, name );
			if ( level != 0 ) _output.WriteZ( 3, level );
			if ( !String.IsNullOrEmpty( upgradePath_id ) ) _output.Write( 4, upgradePath_id );
			// perks_id is passed to Write on every call, empty or not.
			_output.Write( 5, perks_id );
			if ( !String.IsNullOrEmpty( requirement_id ) ) _output.Write( 6, requirement_id );
			if ( resourceRequired != null ) _output.Write( 7, resourceRequired );
			if ( !String.IsNullOrEmpty( uiImage_id ) ) _output.Write( 8, uiImage_id );
			if ( mapNode != null ) _output.Write( 9, mapNode );
			if ( description != string.Empty ) _output.Write( 10, description );
			if ( donationChunks != 20 ) _output.WriteZ( 11, donationChunks );
			if ( cooldownSeconds != 36000 ) _output.WriteZ( 12, cooldownSeconds );
			if ( donationRewards != null ) _output.Write( 13, donationRewards );
			if ( !String.IsNullOrEmpty( prefab_id ) ) _output.Write( 14, prefab_id );
			if ( !String.IsNullOrEmpty( upgradingPrefab_id ) ) _output.Write( 15, upgradingPrefab_id );
			if ( !String.IsNullOrEmpty( zeroProgressPrefab_id ) ) _output.Write( 16, zeroProgressPrefab_id );
			if ( famePoints != 1 ) _output.Write( 17, famePoints );
			// Booleans are written only when true, since false matches their defaults.
			if ( mainProject ) _output.Write( 18, mainProject );
			if ( temporary ) _output.Write( 19, temporary );
			if ( !String.IsNullOrEmpty( temporaryAlertDialog_id ) ) _output.Write( 20, temporaryAlertDialog_id );
			if ( relicProject ) _output.Write( 21, relicProject );
			if ( extensions != null ) _output.Write( 100, extensions );
		}
	}
}
