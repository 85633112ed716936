/*
 * Defines RequirementTemplate, the base of a family of requirement types, together with several of
 * its subclasses, all sharing one keyed binary layout. The base message carries id and extensions
 * under keys 1 and 2. Each subclass adds one extra key (for example 12 for BuildingRequirement)
 * whose value is a nested message holding only that subclass's own fields, numbered again from 1.
 * ReadAndCreate scans ahead for that key to choose which class to construct, rewinds, and then
 * reads the whole message into the new object. Each subclass keeps a private _rwself flag so the
 * same ReadKey and Write methods serve both the outer and the nested layout.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	// CONFIGURATION ////////////////////////////////////
	
	public class RequirementTemplate : RakshaItem, DerivedRakshaItem
	{
		/// <summary>
		/// Parameterless constructor; ReadAndCreate creates every type with this form, so instances
		/// made there receive no root.
		/// </summary>
		public RequirementTemplate()
		{
		}
		
		public RequirementTemplate(RakshaRoot root) : base(root)
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = string.Empty;
		
		/// <summary>
		/// Free-form key/value pairs, written at key 2 whenever the array is not null, even when it
		/// is empty.
		/// </summary>
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[]{};
		
		
		/// <summary>
		/// Keys 4 to 53, except 46, 48 and 49, are the subtype keys that ReadAndCreate dispatches
		/// on. On a plain RequirementTemplate each such nested message is read back into this same
		/// object, so its inner fields arrive here again as ordinary keys instead of being stepped
		/// over with one Skip.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1: id = _input.ReadString(); break;
				case 2: extensions = (raksha.StringKeyStringValuePair[]) _input.ReadObjects(typeof(raksha.StringKeyStringValuePair)); break;
				case 4: _input.ReadObject((ProtoItem) this); break;
				case 5: _input.ReadObject((ProtoItem) this); break;
				case 6: _input.ReadObject((ProtoItem) this); break;
				case 7: _input.ReadObject((ProtoItem) this); break;
				case 8: _input.ReadObject((ProtoItem) this); break;
				case 9: _input.ReadObject((ProtoItem) this); break;
				case 10: _input.ReadObject((ProtoItem) this); break;
				case 11: _input.ReadObject((ProtoItem) this); break;
				case 12: _input.ReadObject((ProtoItem) this); break;
				case 13: _input.ReadObject((ProtoItem) this); break;
				case 14: _input.ReadObject((ProtoItem) this); break;
				case 15: _input.ReadObject((ProtoItem) this); break;
				case 16: _input.ReadObject((ProtoItem) this); break;
				case 17: _input.ReadObject((ProtoItem) this); break;
				case 18: _input.ReadObject((ProtoItem) this); break;
				case 19: _input.ReadObject((ProtoItem) this); break;
				case 20: _input.ReadObject((ProtoItem) this); break;
				case 21: _input.ReadObject((ProtoItem) this); break;
				case 22: _input.ReadObject((ProtoItem) this); break;
				case 23: _input.ReadObject((ProtoItem) this); break;
				case 24: _input.ReadObject((ProtoItem) this); break;
				case 25: _input.ReadObject((ProtoItem) this); break;
				case 26: _input.ReadObject((ProtoItem) this); break;
				case 27: _input.ReadObject((ProtoItem) this); break;
				case 28: _input.ReadObject((ProtoItem) this); break;
				case 29: _input.ReadObject((ProtoItem) this); break;
				case 30: _input.ReadObject((ProtoItem) this); break;
				case 31: _input.ReadObject((ProtoItem) this); break;
				case 32: _input.ReadObject((ProtoItem) this); break;
				case 33: _input.ReadObject((ProtoItem) this); break;
				case 34: _input.ReadObject((ProtoItem) this); break;
				case 35: _input.ReadObject((ProtoItem) this); break;
				case 36: _input.ReadObject((ProtoItem) this); break;
				case 37: _input.ReadObject((ProtoItem) this); break;
				case 38: _input.ReadObject((ProtoItem) this); break;
				case 39: _input.ReadObject((ProtoItem) this); break;
				case 40: _input.ReadObject((ProtoItem) this); break;
				case 41: _input.ReadObject((ProtoItem) this); break;
				case 42: _input.ReadObject((ProtoItem) this); break;
				case 43: _input.ReadObject((ProtoItem) this); break;
				case 44: _input.ReadObject((ProtoItem) this); break;
				case 45: _input.ReadObject((ProtoItem) this); break;
				case 47: _input.ReadObject((ProtoItem) this); break;
				case 50: _input.ReadObject((ProtoItem) this); break;
				case 51: _input.ReadObject((ProtoItem) this); break;
				case 52: _input.ReadObject((ProtoItem) this); break;
				case 53: _input.ReadObject((ProtoItem) this); break;
				default: _input.Skip(); break;
			}
		}
		
		/// <summary>
		/// Reads a requirement whose concrete type is known only from its data. It makes two passes
		/// over the same bytes: a scan that finds the first subtype key, then a full read into the
		/// chosen object.
		/// </summary>
		public static RequirementTemplate ReadAndCreate(ProtoInput _input)
		{
			// Marks the current position so the scan below can be undone.
			ProtoInput.CheckpointItem cp = _input.StartCheckPoint();
			RequirementTemplate result = null;
			// Loops until a subtype key picks a class; headers that name none, such as the base
			// keys 1 and 2, are skipped along with their payload. Example: a message with keys 1,
			// 2 and then 12 skips 1 and 2 and creates a BuildingRequirement.
			while (result == null)
			{
				int nextKey = _input.ReadFieldHeader();
				// A zero header ends the scan without a subtype having been found.
				if (nextKey == 0)
				{
					break;
				}
				switch (nextKey)
				{
					case 4: result = new CastleLevelRequirement(); break;
					case 5: result = new ResourceRequirement(); break;
					case 6: result = new RequirementCombinator(); break;
					case 7: result = new AllianceRoleRequirement(); break;
					case 8: result = new AllianceProjectRequirement(); break;
					case 9: result = new AllianceLevelRequirement(); break;
					case 10: result = new SwitchRequirement(); break;
					case 11: result = new ContextRequirement(); break;
					case 12: result = new BuildingRequirement(); break;
					case 13: result = new WorldVariableRequirement(); break;
					case 14: result = new ProfileRequirement(); break;
					case 15: result = new AllianceMembersRequirement(); break;
					case 16: result = new ContestRequirement(); break;
					case 17: result = new ManaRequirement(); break;
					case 18: result = new AllianceLeagueLevelRequirement(); break;
					case 19: result = new PlayerLeagueLevelRequirement(); break;
					case 20: result = new TitanRequirement(); break;
					case 21: result = new StatRequirement(); break;
					case 22: result = new FreeBuilderRequirement(); break;
					case 23: result = new SquadSelectedRequirement(); break;
					case 24: result = new TutorialGroupRequirement(); break;
					case 25: result = new GlobalRequirement(); break;
					case 26: result = new TitanSelectedRequirement(); break;
					case 27: result = new MaterialRequirement(); break;
					case 28: result = new PerkModifierRequirement(); break;
					case 29: result = new QuestStateRequirement(); break;
					case 30: result = new BattleBoostRequirement(); break;
					case 31: result = new BattleInactiveRequirement(); break;
					case 32: result = new DateTimeRequirement(); break;
					case 33: result = new TitanElementRequirement(); break;
					case 34: result = new DevicePlatformRequirement(); break;
					case 35: result = new StatByTimeRequirement(); break;
					case 36: result = new StatueRequirement(); break;
					case 37: result = new CountryRequirement(); break;
					case 38: result = new TimedThemeRunningRequirement(); break;
					case 39: result = new MithrilOwnedRequirement(); break;
					case 40: result = new MithrilOwnedRangeRequirement(); break;
					case 41: result = new TroopRequirement(); break;
					case 42: result = new CraftingResourceRequirement(); break;
					case 43: result = new TitanRangeRequirement(); break;
					case 44: result = new EvolutionMaterialRequirement(); break;
					case 45: result = new BattleBoostOwnedRequirement(); break;
					case 47: result = new TitanRarityRequirement(); break;
					case 50: result = new VIPRequirement(); break;
					case 51: result = new BuildingChargeLevelRequirement(); break;
					case 52: result = new TitanGearRequirement(); break;
					case 53: result = new TitanGearEquippedRequirement(); break;
					// Unlisted keys, including 1, 2, 46, 48 and 49, are skipped and the scan
					// continues.
					default: _input.Skip(); break;
				}
			}
			
			// No subtype key was seen, so this falls back to the base class, which still reads id
			// and extensions.
			if (result == null)
			{
				result = new RequirementTemplate();
			}
			
			// Rewinds so ReadObject sees every field, including the base keys the scan skipped;
			// without this the result would lack id and extensions. In the earlier example, keys 1
			// and 2 then go to the base ReadKey and key 12 to BuildingRequirement's nested branch.
			_input.RestoreCheckpoint(cp);
			_input.ReadObject(result);
			return result;
		}
		
		/// <summary>
		/// Writes only the shared base fields; each subclass calls this first and then appends its
		/// own nested message.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id)){ _output.Write(1, id); }
			if (extensions != null){ _output.Write(2, extensions); }
		}
	}
	
	/// <summary>
	/// Requirement on an evolution material, stored under subtype key 44 with the material id at
	/// inner key 1 and minAmount at inner key 2.
	/// </summary>
	public class EvolutionMaterialRequirement : RequirementTemplate
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string evolutionMaterial_id = string.Empty;
		
		private EvolutionMaterialTemplate _evolutionMaterial;
		
		[JsonIgnore]
		public EvolutionMaterialTemplate evolutionMaterial
		{
			get
			{
				if (_IsPropertyDirty(_evolutionMaterial, evolutionMaterial_id))
				{
					_evolutionMaterial = GetDb<GameConfig>().GetEvolutionMaterialById(evolutionMaterial_id);
				}
				
				return _evolutionMaterial;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int minAmount = 0;
		
		/// <summary>
		/// Used by ReadAndCreate when the scan finds key 44.
		/// </summary>
		public EvolutionMaterialRequirement()
		{
		}
		
		public EvolutionMaterialRequirement(RakshaRoot root) : base(root)
		{
		}
		
		/// <summary>
		/// True only while this object reads or writes its own nested message. It tells ReadKey and
		/// Write which layout is active and must be cleared afterwards; otherwise later outer keys
		/// would be decoded as inner ones.
		/// </summary>
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Inside the nested message, field numbers restart at 1, so key 1 here is
			// evolutionMaterial_id and not the base id.
			if (_rwself)
			{
				switch (_key)
				{
					case 1: evolutionMaterial_id = _input.ReadString(); break;
					case 2: minAmount = _input.ReadInt(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == 44)
			{
				// Key 44 holds this subclass's nested message. The code sets the flag, reads the
				// message back into this object so its inner keys reach the branch above, and then
				// clears the flag.
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				// Any other outer key, such as id or extensions, is handled by the base class.
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Outer pass: base fields come first, then this object is written again under key 44
			// with the flag set, so the recursive Write emits only the subclass fields. Example:
			// id "a" and minAmount 3 give key 1, then key 44 wrapping inner key 2 with value 3.
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(44, this);
				_rwself = false;
			}
			else
			{
				if (!string.IsNullOrEmpty(evolutionMaterial_id)){ _output.Write(1, evolutionMaterial_id); }
				// Zero is the default and is left out; reading restores it from the initializer.
				if (minAmount != 0){ _output.Write(2, minAmount); }
			}
		}
	}
	
	/// <summary>
	/// Stored under subtype key 22; its nested message carries numberOfBuilders at inner key 1.
	/// </summary>
	public class FreeBuilderRequirement : RequirementTemplate
	{
		/// <summary>
		/// Defaults to 1, and Write omits it only when it equals 1, so an empty nested message
		/// reads back as one builder.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(1)]
		public uint numberOfBuilders = 1;
		
		public FreeBuilderRequirement()
		{
		}
		
		public FreeBuilderRequirement(RakshaRoot root) : base(root)
		{
		}
		
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
					case 1: numberOfBuilders = _input.ReadUint(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == 22)
			{
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(22, this);
				_rwself = false;
			}
			else
			{
				if (numberOfBuilders != 1){ _output.Write(1, numberOfBuilders); }
			}
		}
	}
	
	/// <summary>
	/// Stored under subtype key 52; inner key 1 holds the id that gearRequired resolves through
	/// GetTitanGearById.
	/// </summary>
	public class TitanGearRequirement : RequirementTemplate
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string gearRequired_id = string.Empty;
		
		private TitanGearTemplate _gearRequired;
		
		[JsonIgnore]
		public TitanGearTemplate gearRequired
		{
			get
			{
				if (_IsPropertyDirty(_gearRequired, gearRequired_id))
				{
					_gearRequired = GetDb<GameConfig>().GetTitanGearById(gearRequired_id);
				}
				
				return _gearRequired;
			}
		}
		
		public TitanGearRequirement()
		{
		}
		
		public TitanGearRequirement(RakshaRoot root) : base(root)
		{
		}
		
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
					case 1: gearRequired_id = _input.ReadString(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == 52)
			{
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				// Written after the base fields, so on read the base keys come first and key 52 is
				// met last in the outer message.
				_output.Write(52, this);
				_rwself = false;
			}
			else
			{
				if (!string.IsNullOrEmpty(gearRequired_id)){ _output.Write(1, gearRequired_id); }
			}
		}
	}
	
	/// <summary>
	/// Stored under subtype key 51.
	/// </summary>
	public class BuildingChargeLevelRequirement : RequirementTemplate
	{
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int minChargeLevelRequired = 0;
		
		public BuildingChargeLevelRequirement()
		{
		}
		
		public BuildingChargeLevelRequirement(RakshaRoot root) : base(root)
		{
		}
		
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
					// The only inner field uses key 2, and an inner key 1 is skipped, so the
					// number here must match the 2 used in Write.
					case 2: minChargeLevelRequired = _input.ReadInt(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == 51)
			{
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(51, this);
				_rwself = false;
			}
			else
			{
				if (minChargeLevelRequired != 0){ _output.Write(2, minChargeLevelRequired); }
			}
		}
	}
	
	public class TitanElementRequirement : RequirementTemplate
	{
		[System.ComponentModel.DefaultValueAttribute(TitanElementType.TitanElementFire)]
		public TitanElementType elementType = TitanElementType.TitanElementFire;
		
		public TitanElementRequirement()
		{
		}
		
		public TitanElementRequirement(RakshaRoot root) : base(root)
		{
		}
		
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
					// The enum travels as an unsigned integer and is cast back without a range
					// check, so an unknown value is kept as a number outside the declared members.
					case 1: elementType = (TitanElementType) _input.ReadUint(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == 33)
			{
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(33, this);
				_rwself = false;
			}
			else
			{
				// TitanElementFire is the default and is not written; a missing key yields it
				// again on read.
				if (elementType != TitanElementType.TitanElementFire){ _output.Write(1, (uint) elementType); }
			}
		}
	}
	
	/// <summary>
	/// Stored under subtype key 12, with three inner fields.
	/// </summary>
	public class BuildingRequirement : RequirementTemplate
	{
		[System.ComponentModel.DefaultValueAttribute(null)]
		public BuildingSelector selector;
		
		[System.ComponentModel.DefaultValueAttribute(null)]
		public IntRange quantityRequired;
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool onCanvas = false;
		
		public BuildingRequirement()
		{
		}
		
		public BuildingRequirement(RakshaRoot root) : base(root)
		{
		}
		
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
					// Both nested objects stay null when their keys are absent, and Write omits
					// them while they are null.
					case 1: selector = (BuildingSelector) _input.ReadObject(typeof(BuildingSelector)); break;
					case 2: quantityRequired = (IntRange) _input.ReadObject(typeof(IntRange)); break;
					case 3: onCanvas = _input.ReadBool(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == 12)
			{
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(12, this);
				_rwself = false;
			}
			else
			{
				if (selector != null){ _output.Write(1, selector); }
				if (quantityRequired != null){ _output.Write(2, quantityRequired); }
				// Written only when true, since false is the default.
				if (onCanvas){ _output.Write(3, onCanvas); }
			}
		}
	}
	
	public class TitanRangeRequirement : RequirementTemplate
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titan_id = string.Empty;
		
		private TitanTemplate _titan;
		
		[JsonIgnore]
		public TitanTemplate titan
		{
			get
			{
				if (_IsPropertyDirty(_titan, titan_id))
				{
					_titan = GetDb<GameConfig>().GetTitanById(titan_id);
				}
				
				return _titan;
			}
		}
		
		/// <summary>
		/// Both bounds default to -1 and are not written at that value, so a missing key leaves the
		/// bound at -1.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(-1)]
		public int minLevel = -1;
		
		[System.ComponentModel.DefaultValueAttribute(-1)]
		public int maxLevel = -1;
		
		public TitanRangeRequirement()
		{
		}
		
		public TitanRangeRequirement(RakshaRoot root) : base(root)
		{
		}
		
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
					case 1: titan_id = _input.ReadString(); break;
					// Levels are read with ReadIntZ and written with WriteZ; changing only one
					// side breaks the round trip.
					case 2: minLevel = _input.ReadIntZ(); break;
					case 3: maxLevel = _input.ReadIntZ(); break;
					default: _input.Skip(); break;
				}
			}
			else if (_key == 43)
			{
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(43, this);
				_rwself = false;
			}
			else
			{
				if (!string.IsNullOrEmpty(titan_id)){ _output.Write(1, titan_id); }
				if (minLevel != -1){ _output.WriteZ(2, minLevel); }
				if (maxLevel != -1){ _output.WriteZ(3, maxLevel); }
			}
		}
	}
	
	public class TimedThemeRunningRequirement : RequirementTemplate
	{
		/// <summary>
		/// Enum array that defaults to empty; on the wire it is a sequence of uint values under
		/// inner key 1.
		/// </summary>
		public TimedThemeType[] themeTypes = new TimedThemeType[]{};
		
		public TimedThemeRunningRequirement()
		{
		}
		
		public TimedThemeRunningRequirement(RakshaRoot root) : base(root)
		{
		}
		
		bool _rwself;
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
					case 1:
						// Each uint is cast to TimedThemeType at the same index, and filling from
						// the end changes only the loop order, not the result. Example: uints {2,
						// 0} give themeTypes {(TimedThemeType)2, (TimedThemeType)0}.
						uint[] uints = _input.ReadUints();
						themeTypes = new TimedThemeType[uints.Length];
						for (int i = themeTypes.Length - 1; i >= 0; i--)
						{
							themeTypes[i] = (TimedThemeType) uints[i];
						}
						break;
					
					default: _input.Skip(); break;
				}
			}
			else if (_key == 38)
			{
				_rwself = true;
				_input.ReadObject((ProtoItem) this);
				_rwself= false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(38, this);
				_rwself = false;
			}
			else
			{
				// A null or empty array writes nothing; otherwise each element is written as its
				// own key-1 field, in array order.
				if (themeTypes != null && themeTypes.Length > 0)
				{
					for (int i = 0, n = themeTypes.Length; i < n; i++)
					{
						_output.Write(1, (uint) themeTypes[i]);
					}
				}
			}
		}
	}
}
