/*
 * Item holding one string key and one string value, serialized as fields 1 and 2.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace raksha {
	/// <summary>
	/// A key value pair table (dictionary) with string key pointed to a string value.
	/// </summary>
	public class StringKeyStringValuePair : RakshaItem {
		public string key = "";
		[DefaultValue("")]
		public string value = "";

		public StringKeyStringValuePair() {
		}

		public StringKeyStringValuePair(RakshaRoot root)
			: base(root) {
		}

		#region Raksha Serialization
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1 : {
						key = _input.ReadString();
						break;
					}
				case 2 : {
						value = _input.ReadString();
						break;
					}
				default : {
						// Unknown field numbers are skipped, so bytes with extra fields still
						// read.
						_input.Skip();
						break;
					}
			}
		}

		public override void Write(ProtoOutput _output) {
			// Null or empty strings are not written, so an item read from those bytes keeps its
			// initial empty string.
			if (!string.IsNullOrEmpty(key)) {
				_output.Write(1, key);
			}

			if (!string.IsNullOrEmpty(value)) {
				_output.Write(2, value);
			}
		}
		#endregion
	}
}
