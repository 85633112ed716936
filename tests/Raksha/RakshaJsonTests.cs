/*
 * Tests RakshaJson on a polymorphic reward family. Serializing writes a "_type" hint only for
 * items marked DerivedRakshaItem and leaves out fields equal to their DefaultValue as well as
 * [JsonIgnore] members. Deserializing through the base type rebuilds the derived class named by
 * the hint.
 */
using raksha;
using Xunit;

namespace Tests.Raksha {
	public class RakshaJsonTests {
		static TestGoldReward Reward() {
			// The root has no TestTable: touching the [JsonIgnore] look-up would throw NoTableException.
			var reward = new TestGoldReward { id = "r1", maxRank = 5, gold = 250, image_id = "img", kind = TestRewardKind.Gold };
			reward.SetRoot(new RakshaRoot());
			return reward;
		}

		[Fact]
		public void SerializeWritesHintLeavesOutDefaultsAndLookups() {
			string json = RakshaJson.Serialize(Reward());

			// Expected order: the hint, then the derived gold field, then the base fields.
			// minRank, at its default of 0, is omitted, and kind is written by name.
			Assert.Equal(
				"{\"_type\":\"Tests.Raksha.TestGoldReward, Assembly-CSharp\",\"gold\":250,\"id\":\"r1\",\"maxRank\":5,\"image_id\":\"img\",\"kind\":\"Gold\"}",
				json);
		}

		[Fact]
		public void PlainItemGetsNoTypeHint() {
			string json = RakshaJson.Serialize(new StringKeyStringValuePair { key = "k" });

			Assert.Equal("{\"key\":\"k\"}", json);
		}

		[Fact]
		public void DeserializeRebuildsTheDerivedClass() {
			string json = RakshaJson.Serialize(Reward());

			TestReward back = RakshaJson.Deserialize<TestReward>(json);

			var gold = Assert.IsType<TestGoldReward>(back);
			Assert.Equal("r1", gold.id);
			Assert.Equal(5, gold.maxRank);
			Assert.Equal(0, gold.minRank);
			Assert.Equal(250, gold.gold);
			Assert.Equal(TestRewardKind.Gold, gold.kind);
		}

		[Fact]
		public void DeserializeIgnoresUnknownMembersAndReadsEnumNumbers() {
			// "retired" matches no member and is skipped, kind 2 reads as Gems, and maxRank,
			// absent here, keeps its initial value of 1.
			string json = "{\"_type\":\"Tests.Raksha.TestGoldReward, Assembly-CSharp\",\"gold\":3,\"kind\":2,\"retired\":{\"a\":[1,2]}}";

			var gold = (TestGoldReward)RakshaJson.Deserialize(json, typeof(TestReward));

			Assert.Equal(3, gold.gold);
			Assert.Equal(TestRewardKind.Gems, gold.kind);
			Assert.Equal(1, gold.maxRank);
		}
	}
}
