/*
 * Checks binary round trips of raksha items: a record filled by Sample is written with ToBytes and
 * read back with ProtoItem.FromBytes. One test reads with an older reader that must skip unknown
 * keys, and another passes a root in for the read.
 */
using raksha;
using Xunit;

namespace Tests.Raksha {
	public class ProtoItemTests {
		/// <summary>
		/// Sets every field away from its default, with negative, 40-bit, fractional and nested
		/// values, so that Write emits each key.
		/// </summary>
		static TestRecord Sample(TestRecord r) {
			r.id = "castle";
			r.level = -3;
			r.big = 1L << 40;
			r.count = 300;
			r.scale = 1.5f;
			r.ratio = -0.125;
			r.active = true;
			r.ints = new[] { 1, -2, 300 };
			r.names = new[] { "a", "b" };
			r.part = new TestPart { key = "p", amount = -7 };
			r.parts = new[] { new TestPart { key = "x", amount = 1 }, new TestPart { key = "y", amount = 2 } };
			return r;
		}

		static void AssertSame(TestRecord expected, TestRecord actual) {
			Assert.Equal(expected.id, actual.id);
			Assert.Equal(expected.level, actual.level);
			Assert.Equal(expected.big, actual.big);
			Assert.Equal(expected.count, actual.count);
			Assert.Equal(expected.scale, actual.scale);
			Assert.Equal(expected.ratio, actual.ratio);
			Assert.Equal(expected.active, actual.active);
			Assert.Equal(expected.ints, actual.ints);
			Assert.Equal(expected.names, actual.names);
			Assert.Equal("p", actual.part.key);
			Assert.Equal(-7, actual.part.amount);
			Assert.Equal(2, actual.parts.Length);
			Assert.Equal("y", actual.parts[1].key);
			Assert.Equal(2, actual.parts[1].amount);
		}

		[Fact]
		public void ToBytesThenFromBytesKeepsEveryValue() {
			var original = Sample(new TestRecord());

			var copy = ProtoItem.FromBytes<TestRecord>(original.ToBytes());

			AssertSame(original, copy);
		}

		[Fact]
		public void KeysTheReaderDoesNotKnowAreSkipped() {
			// TestRecordV2 writes extra keys 40 to 44 around the base keys; reading it as
			// TestRecord must skip them and keep the rest.
			var newer = (TestRecordV2)Sample(new TestRecordV2());
			newer.note = "later field";
			newer.stamp = -5;
			newer.extra = new TestPart { key = "unknown", amount = 9 };

			var older = ProtoItem.FromBytes<TestRecord>(newer.ToBytes());

			AssertSame(newer, older);
		}

		[Fact]
		public void ReadTakesTheRootGivenToTheReader() {
			var root = new RakshaRoot();
			var original = Sample(new TestRecord());

			var copy = ProtoItem.FromBytes<TestRecord>(original.ToBytes(), root);

			// The given root reaches both the record and its nested part.
			Assert.Same(root, copy.Root);
			Assert.Same(root, copy.part.Root);
		}
	}
}
