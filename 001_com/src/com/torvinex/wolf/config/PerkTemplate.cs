/*
 * Reads and writes perk definitions that come as a base form or one of four subtypes sharing one
 * stream layout. Base fields sit at the top level, and each subtype's own fields sit in a nested
 * message under that subtype's wrapper key. ReadAndCreate scans the keys to pick the concrete
 * class, rewinds, and then reads the whole record into it. Each subtype's _rwself flag tells its
 * ReadKey and Write whether they are handling the outer record or the nested message. Referenced
 * templates and assets are stored as id strings, resolved from GameConfig on first use and cached
 * until the id changes.
 */
namespace com.torvinex.wolf.config
{
	using raksha;
	using com.torvinex.wolf.config;
	using System;
	
	public class PerkTemplate : RakshaItem, DerivedRakshaItem
	{
		/// <summary>
		/// Caches for the lazy properties below. Each one is paired with its *_id string, and only
		/// the string is read and written.
		/// </summary>
		private RequirementTemplate _requirement;
		private UnityAsset _uiImage;
		private ScalingSprite _portrait;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string requirement_id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string name = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string description = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string uiImage_id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string portrait_id = string.Empty;
		public PerkTemplate() { }
		public PerkTemplate(RakshaRoot root) : base(root) { }

		/// <summary>
		/// Each lazy property reloads from GameConfig only when _IsPropertyDirty flags the cache as
		/// stale for the current id, then returns the cached object. JsonIgnore keeps the object
		/// out of JSON, so only the id is serialized.
		/// </summary>
		[JsonFx.Json.JsonIgnore]
		public RequirementTemplate requirement
		{
			get
			{
				if (_IsPropertyDirty(_requirement, requirement_id))
				{
					_requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
				}
				return _requirement;
			}
		}

		[JsonFx.Json.JsonIgnore]
		public UnityAsset uiImage
		{
			get
			{
				if (_IsPropertyDirty(_uiImage, uiImage_id))
				{
					_uiImage = GetDb<GameConfig>().GetUnityAssetById(uiImage_id);
				}
				return _uiImage;
			}
		}

		[JsonFx.Json.JsonIgnore]
		public ScalingSprite portrait
		{
			get
			{
				if (_IsPropertyDirty(_portrait, portrait_id))
				{
					_portrait = GetDb<GameConfig>().GetScalingSpriteById(portrait_id);
				}
				return _portrait;
			}
		}
		
		/// <summary>
		/// Handles base-level keys. Subtypes also reach this method for any key their own switch
		/// does not claim.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case (int)PerkTemplateFields.IdKey: id = _input.ReadString(); break;
				case (int)PerkTemplateFields.Requirement_idKey: requirement_id = _input.ReadString(); break;
				// A subtype wrapper key seen here is not skipped. Its nested message is read by
				// _input.ReadObject with this object as the target.
				case (int)PerkTemplateFields.ValueModifierPerkKey: _input.ReadObject(this); break;
				case (int)PerkTemplateFields.TroopModifierPerkKey: _input.ReadObject(this); break;
				case (int)PerkTemplateFields.TitanValueModifierPerkKey: _input.ReadObject(this); break;
				case (int)PerkTemplateFields.NameKey: name = _input.ReadString(); break;
				case (int)PerkTemplateFields.DescriptionKey: description = _input.ReadString(); break;
				case (int)PerkTemplateFields.UiImage_idKey: uiImage_id = _input.ReadString(); break;
				case (int)PerkTemplateFields.CanvasModifierPerkKey: _input.ReadObject(this); break;
				case (int)PerkTemplateFields.Portrait_idKey: portrait_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Picks the concrete class before any field is stored. Example: a record holding IdKey,
		/// then NameKey, then TroopModifierPerkKey skips the first two, stops at the wrapper key,
		/// creates a TroopModifierPerk, rewinds, and reads all three fields into it. A record that
		/// reaches its end without a wrapper key becomes a plain PerkTemplate.
		/// </summary>
		public static PerkTemplate ReadAndCreate(ProtoInput _input)
		{
			// The checkpoint lets the scan below consume headers and skip values without losing
			// them for the real read.
			ProtoInput.CheckpointItem checkpoint = _input.StartCheckPoint();
			PerkTemplate output = null;
			while (output == null)
			{
				int fieldKey = _input.ReadFieldHeader();
				// A header of 0 ends the record. The loop also ends as soon as output is set.
				if (fieldKey == 0)
				{
					break;
				}
				switch (fieldKey)
				{
					// For a matched wrapper key only the header is consumed here. Its body is read
					// by the full read after the rewind.
					case (int)PerkTemplateFields.ValueModifierPerkKey: output = new ValueModifierPerk(); break;
					case (int)PerkTemplateFields.TitanValueModifierPerkKey: output = new TitanValueModifierPerk(); break;
					case (int)PerkTemplateFields.TroopModifierPerkKey: output = new TroopModifierPerk(); break;
					case (int)PerkTemplateFields.CanvasModifierPerkKey: output = new CanvasModifierPerk(); break;
					// Non-wrapper fields are skipped during the scan and are read for real after
					// the rewind.
					default: _input.Skip(); break;
				}
			}
			if (output == null) { output = new PerkTemplate(); }
			// Rewinding to the start is required so that ReadObject sees every field, including
			// those skipped during the scan.
			_input.RestoreCheckpoint(checkpoint);
			_input.ReadObject(output);
			return output;
		}
		
		/// <summary>
		/// Writes only the base fields. Subtypes call this first and then add their nested message,
		/// so in their output the base keys come before the wrapper key.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(id))	{ _output.Write((uint)PerkTemplateFields.IdKey, id); }
			if(!string.IsNullOrEmpty(requirement_id))	{ _output.Write((uint)PerkTemplateFields.Requirement_idKey, requirement_id); }
			if(name != string.Empty)	{ _output.Write((uint)PerkTemplateFields.NameKey, name); }
			if(description != string.Empty)	{ _output.Write((uint)PerkTemplateFields.DescriptionKey, description); }
			if(!string.IsNullOrEmpty(uiImage_id))	{ _output.Write((uint)PerkTemplateFields.UiImage_idKey, uiImage_id); }
			if(!string.IsNullOrEmpty(portrait_id))	{ _output.Write((uint)PerkTemplateFields.Portrait_idKey, portrait_id); }
		}
	}

	/// <summary>
	/// A perk whose own fields, perkType and value, travel inside a nested message under
	/// ValueModifierPerkKey.
	/// </summary>
	public class ValueModifierPerk : PerkTemplate
	{
		[System.ComponentModel.DefaultValueAttribute(PerkModifierType.Unassigned)]
		public PerkModifierType perkType;
		[System.ComponentModel.DefaultValueAttribute(0.0f)]
		public float value;
		/// <summary>
		/// True only while this object's nested message is being read or written. It switches
		/// ReadKey and Write from the outer record to the nested field set.
		/// </summary>
		private Boolean _rwself;
		public ValueModifierPerk() { }
		public ValueModifierPerk(RakshaRoot root) : base(root) { }

		/// <summary>
		/// Outside the nested message, the wrapper key sets _rwself and reads the nested body into
		/// this object, and any other key goes to the base switch. Inside the nested message, only
		/// perkType and value are recognised and everything else is skipped.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch(_key)
				{
					case (int)ValueModifierPerkFields.PerkTypeKey: perkType = (PerkModifierType)_input.ReadUint(); break;
					case (int)ValueModifierPerkFields.ValueKey: value = _input.ReadFloat(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == (int)ValueModifierPerkFields.ValueModifierPerkKey)
			{
				_rwself = true;
				_input.ReadObject(this);
				// Reset so that the remaining keys of the outer record are again routed to the
				// base fields.
				_rwself = false;
			}
			else { base.ReadKey(_key, _input); }
		}

		/// <summary>
		/// The outer pass writes the base fields, then writes this object under the wrapper key
		/// with _rwself set, which emits only the subtype fields. Example: perkType Unassigned with
		/// value 2.5f gives a nested message that holds just the value key.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write((uint)ValueModifierPerkFields.ValueModifierPerkKey, this);
				// Cleared so that the next top-level Write starts with the base fields again.
				_rwself = false;
			}
			else
			{
				if(perkType != PerkModifierType.Unassigned)	{ _output.Write((uint)ValueModifierPerkFields.PerkTypeKey, (uint)perkType); }
				if(value != 0.0f)	{ _output.Write((uint)ValueModifierPerkFields.ValueKey, value); }
			}
		}
	}

	/// <summary>
	/// Uses the same nested-message scheme as ValueModifierPerk but carries only canvas_id. The
	/// canvas property resolves canvas_id from GameConfig and caches the result.
	/// </summary>
	public class CanvasModifierPerk : PerkTemplate
	{
		private CanvasConfig _canvas;
		private Boolean _rwself;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string canvas_id = string.Empty;
		public CanvasModifierPerk() { }
		public CanvasModifierPerk(RakshaRoot root) : base(root) { }

		[JsonFx.Json.JsonIgnore]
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
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch(_key)
				{
					case (int)CanvasModifierPerkFields.Canvas_idKey: canvas_id = _input.ReadString(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == (int)CanvasModifierPerkFields.CanvasModifierPerkKey)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else { base.ReadKey(_key, _input); }
		}

		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write((uint)CanvasModifierPerkFields.CanvasModifierPerkKey, this);
				_rwself = false;
			}
			else
			{
				if(!string.IsNullOrEmpty(canvas_id))	{ _output.Write((uint)CanvasModifierPerkFields.Canvas_idKey, canvas_id); }
			}
		}
	}

	/// <summary>
	/// Uses the same nested-message scheme, carrying perkType, a signed value and four ids whose
	/// objects are resolved lazily from GameConfig.
	/// </summary>
	public class TroopModifierPerk : PerkTemplate
	{
		[System.ComponentModel.DefaultValueAttribute(PerkModifierType.Unassigned)]
		public PerkModifierType perkType;
		private TroopTemplate _troopType;
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int value;
		private BannerTemplate _banner;
		private UpgradePath _upgradePath;
		private EffectTemplate _effect;
		private Boolean _rwself;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string troopType_id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string banner_id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string upgradePath_id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string effect_id = string.Empty;
		public TroopModifierPerk() { }
		public TroopModifierPerk(RakshaRoot root) : base(root) { }

		[JsonFx.Json.JsonIgnore]
		public TroopTemplate troopType
		{
			get
			{
				if (_IsPropertyDirty(_troopType, troopType_id))
				{
					_troopType = GetDb<GameConfig>().GetTroopById(troopType_id);
				}
				return _troopType;
			}
		}

		[JsonFx.Json.JsonIgnore]
		public BannerTemplate banner
		{
			get
			{
				if (_IsPropertyDirty(_banner, banner_id))
				{
					_banner = GetDb<GameConfig>().GetBannerById(banner_id);
				}
				return _banner;
			}
		}

		[JsonFx.Json.JsonIgnore]
		public UpgradePath upgradePath
		{
			get
			{
				if (_IsPropertyDirty(_upgradePath, upgradePath_id))
				{
					_upgradePath = GetDb<GameConfig>().GetUpgradePathById(upgradePath_id);
				}
				return _upgradePath;
			}
		}

		[JsonFx.Json.JsonIgnore]
		public EffectTemplate effect
		{
			get
			{
				if (_IsPropertyDirty(_effect, effect_id))
				{
					_effect = GetDb<GameConfig>().GetEffectById(effect_id);
				}
				return _effect;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch(_key)
				{
					case (int)TroopModifierPerkFields.PerkTypeKey: perkType = (PerkModifierType)_input.ReadUint(); break;
					case (int)TroopModifierPerkFields.TroopType_idKey: troopType_id = _input.ReadString(); break;
					// value uses the Z int read to match WriteZ in Write; the two must stay
					// paired.
					case (int)TroopModifierPerkFields.ValueKey: value = _input.ReadIntZ(); break;
					case (int)TroopModifierPerkFields.Banner_idKey: banner_id = _input.ReadString(); break;
					case (int)TroopModifierPerkFields.UpgradePath_idKey: upgradePath_id = _input.ReadString(); break;
					case (int)TroopModifierPerkFields.Effect_idKey: effect_id = _input.ReadString(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == (int)TroopModifierPerkFields.TroopModifierPerkKey)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else { base.ReadKey(_key, _input); }
		}

		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write((uint)TroopModifierPerkFields.TroopModifierPerkKey, this);
				_rwself = false;
			}
			else
			{
				if(perkType != PerkModifierType.Unassigned)	{ _output.Write((uint)TroopModifierPerkFields.PerkTypeKey, (uint)perkType); }
				if(!string.IsNullOrEmpty(troopType_id))	{ _output.Write((uint)TroopModifierPerkFields.TroopType_idKey, troopType_id); }
				if(value != 0)	{ _output.WriteZ((uint)TroopModifierPerkFields.ValueKey, value); }
				if(!string.IsNullOrEmpty(banner_id))	{ _output.Write((uint)TroopModifierPerkFields.Banner_idKey, banner_id); }
				if(!string.IsNullOrEmpty(upgradePath_id))	{ _output.Write((uint)TroopModifierPerkFields.UpgradePath_idKey, upgradePath_id); }
				if(!string.IsNullOrEmpty(effect_id))	{ _output.Write((uint)TroopModifierPerkFields.Effect_idKey, effect_id); }
			}
		}
	}

	/// <summary>
	/// Uses the same nested-message scheme, carrying perkType, value and titanElement.
	/// </summary>
	public class TitanValueModifierPerk : PerkTemplate
	{
		[System.ComponentModel.DefaultValueAttribute(PerkModifierType.Unassigned)]
		public PerkModifierType perkType;
		[System.ComponentModel.DefaultValueAttribute(0.0f)]
		public float value;
		private Boolean _rwself;
		[System.ComponentModel.DefaultValueAttribute(TitanElementType.TitanElementWildcard)]
		public TitanElementType titanElement = TitanElementType.TitanElementWildcard;
		public TitanValueModifierPerk() { }
		public TitanValueModifierPerk(RakshaRoot root) : base(root) { }

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch(_key)
				{
					case (int)TitanValueModifierPerkFields.PerkTypeKey: perkType = (PerkModifierType)_input.ReadUint(); break;
					case (int)TitanValueModifierPerkFields.ValueKey: value = _input.ReadFloat(); break;
					case (int)TitanValueModifierPerkFields.TitanElementKey: titanElement = (TitanElementType)_input.ReadUint(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == (int)TitanValueModifierPerkFields.TitanValueModifierPerkKey)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else { base.ReadKey(_key, _input); }
		}

		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write((uint)TitanValueModifierPerkFields.TitanValueModifierPerkKey, this);
				_rwself = false;
			}
			else
			{
				if(perkType != PerkModifierType.Unassigned)	{ _output.Write((uint)TitanValueModifierPerkFields.PerkTypeKey, (uint)perkType); }
				if(value != 0.0f)	{ _output.Write((uint)TitanValueModifierPerkFields.ValueKey, value); }
				if(titanElement != TitanElementType.TitanElementWildcard)	{ _output.Write((uint)TitanValueModifierPerkFields.TitanElementKey, (uint)titanElement); }
			}
		}
	}
}
