using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DefensiveAbilityTemplate stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DefensiveAbilityTemplate
	{
		protected GameConfig root;
		public DefensiveAbilityTemplateTO	defensiveAbilityTemplateTO;


		/// <summary>
		/// Built in Populate from the record's DamageInfoTO entries. It stays null until Populate
		/// runs.
		/// </summary>
		public DamageInfo[]	displayDamages;


		protected DefensiveAbilityTemplate(GameConfig root, DefensiveAbilityTemplateTO defensiveAbilityTemplateTO)
		{
			this.root = root;
			this.defensiveAbilityTemplateTO = defensiveAbilityTemplateTO;
		}

		/// <summary>
		/// The plain string fields below come straight from the record. Each read reflects the
		/// current record.
		/// </summary>
		public string id
		{
			get { return defensiveAbilityTemplateTO.id; }
		}

		public string colour
		{
			get { return defensiveAbilityTemplateTO.colour; }
		}

		/// <summary>
		/// Returns a new array on every read. Changing it does not change the record.
		/// </summary>
		public float[] displayDurations
		{
			get { return defensiveAbilityTemplateTO.displayDurations; }
		}

		/// <summary>
		/// An absent field reads as TitanElementFire, which is indistinguishable from an explicit
		/// fire value.
		/// </summary>
		public TitanElementType type
		{
			get { return defensiveAbilityTemplateTO.type; }
		}

		public AbilityTemplate ability
		{
			// The null check rarely applies, because the record defaults ability to "". A missing
			// ability is therefore looked up with an empty id.
			get { return defensiveAbilityTemplateTO.ability == null ? null : root.GetAbilityById(defensiveAbilityTemplateTO.ability); }
		}

		public string title
		{
			get { return defensiveAbilityTemplateTO.title; }
		}

		public UnityAsset uiImage
		{
			// Resolved through root on every read, not cached, so the result follows later changes
			// to the record.
			get { return defensiveAbilityTemplateTO.uiImage == null ? null : root.GetUnityAssetById(defensiveAbilityTemplateTO.uiImage); }
		}

		/// <summary>
		/// desc, notAllowedOnDailyCampaign and extensions exist on the record but have no typed
		/// property here. Read them through defensiveAbilityTemplateTO.
		/// </summary>
		public string detailText
		{
			get { return defensiveAbilityTemplateTO.detailText; }
		}

		public UnityAsset towerEffectPrefab
		{
			get { return defensiveAbilityTemplateTO.towerEffectPrefab == null ? null : root.GetUnityAssetById(defensiveAbilityTemplateTO.towerEffectPrefab); }
		}

		/// <summary>
		/// Callers must follow with Populate, because displayDamages is only filled there.
		/// </summary>
		public static DefensiveAbilityTemplate CreateStub(GameConfig root, DefensiveAbilityTemplateTO defensiveAbilityTemplateTO)
		{
			return new DefensiveAbilityTemplate(root, defensiveAbilityTemplateTO);
		}

		/// <summary>
		/// Rebuilds displayDamages from scratch. Each entry is a new DamageInfo that is populated
		/// right away.
		/// </summary>
		public void Populate(DefensiveAbilityTemplateTO defensiveAbilityTemplateTO)
		{
			this.defensiveAbilityTemplateTO = defensiveAbilityTemplateTO;


			// Never null, because the getter returns an empty array. The null check only guards a
			// record subclass or a changed getter.
			DamageInfoTO[] _displayDamages = defensiveAbilityTemplateTO.displayDamages;
			if (_displayDamages != null)
			{
				int count = _displayDamages.Length;
				this.displayDamages = new DamageInfo[count];
				for (int index = 0; index < count; index++)
				{
					this.displayDamages[index] = DamageInfo.CreateAndPopulate(root, _displayDamages[index]);
				}
			}

		}
	}
#endif

	[global::System.Serializable, ProtoContract(Name = @"DefensiveAbilityTemplateTO")]
	public partial class DefensiveAbilityTemplateTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DefensiveAbilityTemplateTO()
		{
		}

		string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		string _ability = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ability", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string ability
		{
			get { return _ability; }
			set { _ability = value; }
		}

		string _colour = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"colour", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string colour
		{
			get { return _colour; }
			set { _colour = value; }
		}

		string _title = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		string _desc = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		string _uiImage = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string uiImage
		{
			get { return _uiImage; }
			set { _uiImage = value; }
		}

		string _detailText = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"detailText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string detailText
		{
			get { return _detailText; }
			set { _detailText = value; }
		}
		private readonly global::System.Collections.Generic.List<DamageInfoTO> _displayDamages = new global::System.Collections.Generic.List<DamageInfoTO>();
		[global::ProtoBuf.ProtoMember(8, Name=@"displayDamages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DamageInfoTO[] displayDamages
		{
			get { return (_displayDamages.Count > 0)? _displayDamages.ToArray() : new DamageInfoTO[0]; }
			set { _displayDamages.Clear(); _displayDamages.AddRange(value); }
		}
		private readonly global::System.Collections.Generic.List<float> _displayDurations = new global::System.Collections.Generic.List<float>();
		/// <summary>
		/// FixedSize stores each duration as a 4-byte float on the wire. Changing the format breaks
		/// existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, Name=@"displayDurations", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float[] displayDurations
		{
			get { return (_displayDurations.Count > 0)? _displayDurations.ToArray() : new float[0]; }
			set { _displayDurations.Clear(); _displayDurations.AddRange(value); }
		}

		TitanElementType _type = TitanElementType.TitanElementFire;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(TitanElementType.TitanElementFire)]
		public TitanElementType type
		{
			get { return _type; }
			set { _type = value; }
		}
		string _towerEffectPrefab = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"towerEffectPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string towerEffectPrefab
		{
			get { return _towerEffectPrefab; }
			set { _towerEffectPrefab = value; }
		}
		
		bool _notAllowedOnDailyCampaign = default(bool);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"notAllowedOnDailyCampaign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
		public bool notAllowedOnDailyCampaign
		{
			get { return _notAllowedOnDailyCampaign; }
			set { _notAllowedOnDailyCampaign = value; }
		}
		/// <summary>
		/// Free-form key and value pairs. Readers must handle duplicate keys and unknown keys
		/// themselves.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StringKeyStringValuePair> _extensions = new global::System.Collections.Generic.List<StringKeyStringValuePair>();
		[global::ProtoBuf.ProtoMember(13, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions
		{
			get { return (_extensions.Count > 0)? _extensions.ToArray() : new StringKeyStringValuePair[0]; }
			set { _extensions.Clear(); _extensions.AddRange(value); }
		}
		#region IExtensible
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
