/*
 * Holds one relic's configuration record and converts it to and from a keyed binary message
 * through ReadKey and Write. The *_id strings are the persisted data. The matching properties are
 * marked JsonIgnore and look up the referenced RelicTypeData, UnityAsset or BuildingTemplate
 * through GetDb<GameConfig>() only when read, then cache the result. The config database must
 * therefore be reachable whenever one of those properties is read.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	// CONFIGURATION ////////////////////////////////////
	
	public class RelicData : RakshaItem
	{
		/// <summary>
		/// Leaves every field at its initializer default until ReadKey overwrites it.
		/// </summary>
		public RelicData()
		{
		}
		
		public RelicData(RakshaRoot root) : base(root)
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = string.Empty;
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string relicType_id = string.Empty;
		
		private RelicTypeData _relicType;
		
		[JsonIgnore]
		public RelicTypeData relicType
		{
			get
			{
				// Looks up again only when _IsPropertyDirty flags the cached object against the
				// current relicType_id; otherwise the earlier lookup result is returned as is.
				if (_IsPropertyDirty(_relicType, relicType_id))
				{
					_relicType = GetDb<GameConfig>().GetRelicTypeById(relicType_id);
				}
				
				return _relicType;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string name = string.Empty;
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string description = string.Empty;
		
		[System.ComponentModel.DefaultValueAttribute(0)]
		public uint sortOrder = 0;
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string mainImage_id = string.Empty;
		
		private UnityAsset _mainImage;
		
		[JsonIgnore]
		public UnityAsset mainImage
		{
			get
			{
				if (_IsPropertyDirty(_mainImage, mainImage_id))
				{
					_mainImage = GetDb<GameConfig>().GetUnityAssetById(mainImage_id);
				}
				
				return _mainImage;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string relicListImage_id = string.Empty;
		
		private UnityAsset _relicListImage;
		
		[JsonIgnore]
		public UnityAsset relicListImage
		{
			get
			{
				if (_IsPropertyDirty(_relicListImage, relicListImage_id))
				{
					_relicListImage = GetDb<GameConfig>().GetUnityAssetById(relicListImage_id);
				}
				
				return _relicListImage;
			}
		}
		
		/// <summary>
		/// Defaults to an empty array rather than null, and Write checks only for null, so an empty
		/// array is still written under key 8.
		/// </summary>
		public EnvironmentLong[] startDateMS = new EnvironmentLong[]{};
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string flavour = string.Empty;
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string building_id = string.Empty;
		
		private BuildingTemplate _building;
		
		[JsonIgnore]
		public BuildingTemplate building
		{
			get
			{
				if (_IsPropertyDirty(_building, building_id))
				{
					_building = GetDb<GameConfig>().GetBuildingById(building_id);
				}
				
				return _building;
			}
		}
		
		
		/// <summary>
		/// Field numbers 1 to 10 map one to one onto the public fields. Any other key is consumed
		/// with Skip, so unknown fields in the input are passed over instead of stopping the read.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: id = _input.ReadString(); break;
				case 2: relicType_id = _input.ReadString(); break;
				case 3: name = _input.ReadString(); break;
				case 4: description = _input.ReadString(); break;
				case 5: sortOrder = _input.ReadUint(); break;
				case 6: mainImage_id = _input.ReadString(); break;
				case 7: relicListImage_id = _input.ReadString(); break;
				case 8: startDateMS = (EnvironmentLong[]) _input.ReadObjects(typeof(EnvironmentLong)); break;
				case 9: flavour = _input.ReadString(); break;
				case 10: building_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}
		
		/// <summary>
		/// Each field is written under the number ReadKey expects, and fields equal to their
		/// defaults (empty strings, zero sortOrder) are left out. A round trip restores those from
		/// the initializers, so the key numbers here and in ReadKey must change together.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id)){ _output.Write(1, id); }
			if (!string.IsNullOrEmpty(relicType_id)){ _output.Write(2, relicType_id); }
			if (name != string.Empty){ _output.Write(3, name); }
			if (description != string.Empty){ _output.Write(4, description); }
			if (sortOrder != 0){ _output.Write(5, sortOrder); }
			if (!string.IsNullOrEmpty(mainImage_id)){ _output.Write(6, mainImage_id); }
			if (!string.IsNullOrEmpty(relicListImage_id)){ _output.Write(7, relicListImage_id); }
			if (startDateMS != null){ _output.Write(8, startDateMS); }
			if (flavour != string.Empty){ _output.Write(9, flavour); }
			if (!string.IsNullOrEmpty(building_id)){ _output.Write(10, building_id); }
		}
	}
}
