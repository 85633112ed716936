/*
 * Test items for the raksha tests: binary records that write fields by number and read them back
 * through ReadKey, and a newer record form that adds unknown keys. There is also an empty database
 * type to register on a root, and a reward family with DefaultValue attributes and a
 * database-backed lookup for the JSON tests.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace Tests.Raksha {
	// Records written the way the game's config items are: public fields, ReadKey/Write by field number.
	public class TestPart : RakshaItem {
		public string key = "";
		public int amount;

		/// <summary>
		/// amount uses the zigzag reader to match WriteZ below, and any other key is skipped so
		/// that unknown data does not stop the read.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: key = _input.ReadString(); break;
				case 2: amount = _input.ReadIntZ(); break;
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Fields at their default are not written, so a default part produces no bytes.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(key)) _output.Write(1, key);
			if (amount != 0) _output.WriteZ(2, amount);
		}
	}

	public class TestRecord : RakshaItem {
		public string id = "";
		public int level;
		public long big;
		public uint count;
		public float scale;
		public double ratio;
		public bool active;
		public int[] ints = new int[0];
		public string[] names = new string[0];
		public TestPart part;
		public TestPart[] parts = new TestPart[0];

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2: level = _input.ReadIntZ(); break;
				case 3: big = _input.ReadLong(); break;
				case 4: count = _input.ReadUint(); break;
				case 5: scale = _input.ReadFloat(); break;
				case 6: ratio = _input.ReadDouble(); break;
				case 7: active = _input.ReadBool(); break;
				case 8: ints = _input.ReadInts(); break;
				case 9: names = _input.ReadStrings(); break;
				case 10: part = (TestPart)_input.ReadObject(typeof(TestPart)); break;
				case 11: parts = (TestPart[])_input.ReadObjects(typeof(TestPart)); break;
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Scalars are left out at their defaults, while the three arrays are handed to the output
		/// every time.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(id)) _output.Write(1, id);
			if (level != 0) _output.WriteZ(2, level);
			if (big != 0) _output.Write(3, big);
			if (count != 0) _output.Write(4, count);
			if (scale != 0) _output.Write(5, scale);
			if (ratio != 0) _output.Write(6, ratio);
			if (active) _output.Write(7, active);
			_output.Write(8, ints);
			_output.Write(9, names);
			if (part != null) _output.Write(10, part);
			_output.Write(11, parts);
		}
	}

	/// <summary>A newer form of TestRecord with keys the older reader does not know.</summary>
	public class TestRecordV2 : TestRecord {
		public string note = "";
		public long stamp;
		public TestPart extra;

		/// <summary>
		/// Keys 40 to 44 go both before and after the base keys. Keys 43 and 44 carry a float and a
		/// double with no field behind them, so a TestRecord reader has to skip each of these wire
		/// types.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			_output.Write(40, note);
			base.Write(_output);
			_output.Write(41, stamp);
			_output.Write(42, extra);
			_output.Write(43, 2.5f);
			_output.Write(44, 7.25);
		}
	}

	public class TestTable : RakshaDatabase {
	}

	public enum TestRewardKind {
		None = 0,
		Gold = 1,
		Gems = 2
	}

	/// <summary>A polymorphic family like the game's rewards: the base marks DerivedRakshaItem.</summary>
	public class TestReward : RakshaItem, DerivedRakshaItem {
		/// <summary>
		/// Cached result of the image lookup, rebuilt whenever _IsPropertyDirty reports a change
		/// relative to image_id.
		/// </summary>
		private TestPart _image;

		/// <summary>
		/// DefaultValue marks the value that RakshaJson leaves out while a field still holds it.
		/// </summary>
		[DefaultValue("")]
		public string id = "";
		[DefaultValue(0)]
		public int minRank = 0;
		[DefaultValue(1)]
		public int maxRank = 1;
		[DefaultValue("")]
		public string image_id = "";
		public TestRewardKind kind = TestRewardKind.None;

		/// <summary>
		/// Builds a TestPart only when the root has a TestTable; [JsonIgnore] keeps this lookup out
		/// of the JSON.
		/// </summary>
		[JsonIgnore] public TestPart image {
			get { if (_IsPropertyDirty(_image, image_id)) _image = GetDb<TestTable>() == null ? null : new TestPart(); return _image; }
		}

		/// <summary>
		/// Every key is skipped and Write writes nothing, so this family is only exercised through
		/// JSON.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input) {
			_input.Skip();
		}

		public override void Write(ProtoOutput _output) {
		}
	}

	public class TestGoldReward : TestReward {
		[DefaultValue(0)]
		public long gold = 0;
	}
}
