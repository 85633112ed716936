/*
 * Holds a selector record made of an entity id, a template id and an optional nested
 * BuildingSelector, read from and written to numbered keys.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EntitySelector : RakshaItem {

		[DefaultValue("")]
		public string entityId = string.Empty;
		[DefaultValue("")]
		public string templateId = string.Empty;
		[DefaultValue(null)]
		public BuildingSelector building; 

		public EntitySelector() {
		}

		public EntitySelector(RakshaRoot root)
			: base(root) {
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: entityId = _input.ReadString(); break;
				case 2: templateId = _input.ReadString(); break;
				// The building uses key 5. Keys 3 and 4 have no case here and fall through to
				// Skip.
				case 5: building = (BuildingSelector)_input.ReadObject(typeof(BuildingSelector)); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			// Empty ids are left out, and a reader keeps the empty initializer for any key that is
			// missing.
			if (!string.IsNullOrEmpty(entityId))
				_output.Write(1, entityId);
			if (!string.IsNullOrEmpty(templateId))
				_output.Write(2, templateId);
			if (null != building)
				_output.Write(5, building);
		}
	}
}
