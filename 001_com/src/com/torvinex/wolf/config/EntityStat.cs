/*
 * Holds one displayable stat: a name, an icon id, numeric and text values, a maximum, a type, a
 * tooltip, two flags and a nested list of child stats of the same type. ReadKey and Write map each
 * field to a fixed key, and Write leaves out fields still at their default. The icon property
 * resolves icon_id through GameConfig and caches the result.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EntityStat : RakshaItem {

		[DefaultValue("")]
		public string name = string.Empty;
		[DefaultValue("")]
		public string icon_id = string.Empty;
		[DefaultValue(0f)]
		public float value;
		[DefaultValue("")]
		public string textValue = string.Empty;
		[DefaultValue(0f)]
		public float maxValue;
		[DefaultValue(EntityStatType.Number)]
		public EntityStatType type = EntityStatType.Number;
		[DefaultValue("")]
		public string tooltip = string.Empty;
		/// <summary>
		/// Starts as an empty array, so code reading subStats on a fresh object gets no null. Key 8
		/// replaces it with the nested stats read by ReadObjects.
		/// </summary>
		public EntityStat[] subStats = new EntityStat[0];
		[DefaultValue(false)]
		public bool modifiedByEffect;
		[DefaultValue(false)]
		public bool lessIsBetter;

		public EntityStat() {
		}

		public EntityStat(RakshaRoot root)
			: base(root) {
		}

		private UnityAsset _icon;
		[JsonIgnore]
		public UnityAsset icon {
			get {
				if (_IsPropertyDirty(_icon, icon_id)) {
					_icon = GetDb<GameConfig>().GetUnityAssetById(icon_id);
				}
				return _icon;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: name = _input.ReadString(); break;
				case 2: icon_id = _input.ReadString(); break;
				case 3: value = _input.ReadFloat(); break;
				case 4: textValue = _input.ReadString(); break;
				case 5: maxValue = _input.ReadFloat(); break;
				case 6:  type = (EntityStatType)_input.ReadUint(); break;
				case 7: tooltip = _input.ReadString(); break;
				case 8: subStats = (EntityStat[])_input.ReadObjects(typeof(EntityStat)); break;
				case 9: modifiedByEffect = _input.ReadBool(); break;
				case 10: lessIsBetter = _input.ReadBool(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (string.Empty != name)
				_output.Write(1, name);
			if (!string.IsNullOrEmpty(icon_id))
				_output.Write(2, icon_id);
			// The float is compared exactly against 0f, so any non-zero value, however small, is
			// written. A value of 0 is left out and reads back as the 0 initializer.
			if (0f != value)
				_output.Write(3, value);
			if (string.Empty != textValue)
				_output.Write(4, textValue);
			if (0f != maxValue)
				_output.Write(5, maxValue);
			// Number is this field's initializer, so only other types are written. A reader that
			// gets no key 6 keeps Number.
			if (EntityStatType.Number != type)
				_output.Write(6, (uint)type);
			if (!string.IsNullOrEmpty(tooltip))
				_output.Write(7, tooltip);
			if (null != subStats)
				_output.Write(8, subStats);
			if (modifiedByEffect)
				_output.Write(9, modifiedByEffect);
			if (lessIsBetter)
				_output.Write(10, lessIsBetter);
		}
	}
}
