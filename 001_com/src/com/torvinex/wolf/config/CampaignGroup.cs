/*
 * Describes one group of campaign nodes placed on a map, with its map position, prefab and image
 * keys, display text and two requirement keys, and moves it through a key-numbered stream. The
 * nodes are held inline in campaignNodes. The requirements, showRequirements and Unity assets are
 * kept as id strings, resolved lazily through GetDb<GameConfig>(), and each result is cached in a
 * private field. Write omits fields equal to their initializer, so ReadKey leaves those at their
 * defaults.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
using UnityEngine;

namespace com.torvinex.wolf.config
{
	public class CampaignGroup : RakshaItem
	{
		public string id = string.Empty;
		[DefaultValue("")]
		public string requirements_id = string.Empty;
		/// <summary>
		/// Nodes are stored whole rather than as ids, and are read under key 3 as a CampaignNode
		/// array.
		/// </summary>
		public CampaignNode[] campaignNodes = new CampaignNode[0];
		[DefaultValue(0.0f)]
		public float mapPositionX;
		[DefaultValue(0.0f)]
		public float mapPositionY;
		[DefaultValue("")]
		public string mapViewPrefab_id = string.Empty;
		[DefaultValue("")]
		public string mapUiPrefab_id = string.Empty;
		[DefaultValue("")]
		public string mapImage_id = string.Empty;
		[DefaultValue("")]
		public string name = string.Empty;
		[DefaultValue("")]
		public string showRequirements_id = string.Empty;
		[DefaultValue("")]
		public string location = string.Empty;
		[DefaultValue("")]
		public string overlayColour = string.Empty;
		[DefaultValue("")]
		public string mapPrefab_id = string.Empty;
		/// <summary>
		/// Defaults to true. Write emits key 14 only when this is false, so a reader that gets no
		/// key 14 keeps true.
		/// </summary>
		[DefaultValue(true)]
		public bool campaignNodesOrdered = true;
		
		public CampaignGroup() : base()
		{
		}
		
		public CampaignGroup(RakshaRoot root) : base(root)
		{
		}
		
		[JsonIgnore]
		public RequirementTemplate requirements
		{
			get
			{
				// The lookup runs again only when _IsPropertyDirty returns true for the cached
				// requirement and requirements_id. showRequirements uses the same lookup method
				// with its own id and cache.
				if (_IsPropertyDirty(_requirements, requirements_id))
				{
					_requirements = GetDb<GameConfig>().GetRequirementById(requirements_id);
				}
				return _requirements;
			}
		}
		
		[JsonIgnore]
		public UnityAsset mapViewPrefab
		{
			get
			{
				if (_IsPropertyDirty(_mapViewPrefab, mapViewPrefab_id))
				{
					_mapViewPrefab = GetDb<GameConfig>().GetUnityAssetById(mapViewPrefab_id);
				}
				return _mapViewPrefab;
			}
		}
		
		[JsonIgnore]
		public UnityAsset mapUiPrefab
		{
			get
			{
				if (_IsPropertyDirty(_mapUiPrefab, mapUiPrefab_id))
				{
					_mapUiPrefab = GetDb<GameConfig>().GetUnityAssetById(mapUiPrefab_id);
				}
				return _mapUiPrefab;
			}
		}
		
		[JsonIgnore]
		public UnityAsset mapImage
		{
			get
			{
				if (_IsPropertyDirty(_mapImage, mapImage_id))
				{
					_mapImage = GetDb<GameConfig>().GetUnityAssetById(mapImage_id);
				}
				return _mapImage;
			}
		}
		
		[JsonIgnore]
		public RequirementTemplate showRequirements
		{
			get
			{
				if (_IsPropertyDirty(_showRequirements, showRequirements_id))
				{
					_showRequirements = GetDb<GameConfig>().GetRequirementById(showRequirements_id);
				}
				return _showRequirements;
			}
		}
		
		[JsonIgnore]
		public UnityAsset mapPrefab
		{
			get
			{
				if (_IsPropertyDirty(_mapPrefab, mapPrefab_id))
				{
					_mapPrefab = GetDb<GameConfig>().GetUnityAssetById(mapPrefab_id);
				}
				return _mapPrefab;
			}
		}
		
		private RequirementTemplate _requirements;
		
		private UnityAsset _mapViewPrefab;
		
		private UnityAsset _mapUiPrefab;
		
		private UnityAsset _mapImage;
		
		private RequirementTemplate _showRequirements;
		
		private UnityAsset _mapPrefab;
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: {
					id = _input.ReadString();
					break; }
				case 2: {
					requirements_id = _input.ReadString();
					break; }
				case 3: {
					// No factory is passed here, unlike the BaseReward and BuildingCharge arrays,
					// so each element is read as a plain CampaignNode.
					campaignNodes = (CampaignNode[]) _input.ReadObjects(typeof(CampaignNode));
					break; }
				case 4: {
					mapPositionX = _input.ReadFloat();
					break; }
				case 5: {
					mapPositionY = _input.ReadFloat();
					break; }
				case 6: {
					mapViewPrefab_id = _input.ReadString();
					break; }
				case 7: {
					mapUiPrefab_id = _input.ReadString();
					break; }
				case 8: {
					mapImage_id = _input.ReadString();
					break; }
				case 9: {
					name = _input.ReadString();
					break; }
				case 10: {
					showRequirements_id = _input.ReadString();
					break; }
				case 11: {
					location = _input.ReadString();
					break; }
				case 12: {
					overlayColour = _input.ReadString();
					break; }
				case 13: {
					mapPrefab_id = _input.ReadString();
					break; }
				case 14: {
					campaignNodesOrdered = _input.ReadBool();
					break; }
				// Unlisted keys are skipped so the rest of the message can still be read.
				default: {
					_input.Skip();
					break; }
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// id is written even when empty; the other fields are written only when they differ
			// from their initializer.
			_output.Write(1u, id);
			if (!string.IsNullOrEmpty(requirements_id))
			{
				_output.Write(2u, requirements_id);
			}
			// Only null is tested, so an empty node array still produces key 3.
			if (campaignNodes != null)
			{
				_output.Write(3u, campaignNodes);
			}
			if (mapPositionX != 0.0f)
			{
				_output.Write(4u, mapPositionX);
			}
			if (mapPositionY != 0.0f)
			{
				_output.Write(5u, mapPositionY);
			}
			if (!string.IsNullOrEmpty(mapViewPrefab_id))
			{
				_output.Write(6u, mapViewPrefab_id);
			}
			if (!string.IsNullOrEmpty(mapUiPrefab_id))
			{
				_output.Write(7u, mapUiPrefab_id);
			}
			if (!string.IsNullOrEmpty(mapImage_id))
			{
				_output.Write(8u, mapImage_id);
			}
			// name and location are compared with string.Empty rather than IsNullOrEmpty, so only
			// the exact empty string is skipped.
			if (name != string.Empty)
			{
				_output.Write(9u, name);
			}
			if (!string.IsNullOrEmpty(showRequirements_id))
			{
				_output.Write(10u, showRequirements_id);
			}
			if (location != string.Empty)
			{
				_output.Write(11u, location);
			}
			if (!string.IsNullOrEmpty(overlayColour))
			{
				_output.Write(12u, overlayColour);
			}
			if (!string.IsNullOrEmpty(mapPrefab_id))
			{
				_output.Write(13u, mapPrefab_id);
			}
			if (campaignNodesOrdered != true)
			{
				_output.Write(14u, campaignNodesOrdered);
			}
		}
	}
}
