/*
 * Round-trips game messages through one shared PersistenceSerializer, writing each object to a
 * memory stream and reading it back as the same type. Each test then compares the copy with the
 * values it put in, covering a battle validation request, the same request inside a
 * ValidatorRequest with a filled config, an admin request and a feature config. A type outside the
 * serializer's model is expected to be refused on both write and read.
 */
using System;
using System.IO;
using com.torvinex.wolf.admin;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.validator;
using Xunit;

namespace Tests.PersistenceSerializer
{
    // Through the game's PersistenceSerializer as BattleValidator and AdminServiceCommand use it.
    public class PersistenceSerializerTests
    {
        /// <summary>
        /// One instance serves every test, so a test must not rely on state left in it by another.
        /// </summary>
        static readonly global::PersistenceSerializer Model = new global::PersistenceSerializer();

        /// <summary>
        /// Returns a new object read from the bytes written for obj, so a field that is not written
        /// or read shows up as a default value.
        /// </summary>
        static T RoundTrip<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                Model.Serialize(ms, obj);
                // Serialize leaves the stream at its end, and reading from there would find no
                // data, so the position goes back to the start first.
                ms.Position = 0;
                return (T)Model.Deserialize(ms, null, typeof(T));
            }
        }

        static ReqValidateBattle Request()
        {
            // Every battleResult field gets a non-default value so that a field lost in transit
            // fails its assertion. config is left null on purpose.
            return new ReqValidateBattle
            {
                configUrl = "http://127.0.0.1/gameconfig.bytes",
                villageLayout = new VillageLayout { entities = new[] { new LayoutEntity { entityId = "e1", x = 2f, y = 3f } } },
                battleResult = new BattleResultTO
                {
                    battleId = "b1", attackerClide = "att", defenderClide = "def", attackerWon = true, destruction = 73,
                    castleDestruction = 0.5f, raidedGoldMine = 120, raidedGoldStorage = 340, debugInfo = "log",
                    defenderPerkIds = new[] { "p1", "p2" }, type = BattleType.BTPvP
                },
                defensiveTitanLevels = new TitanLevelsTO { levels = new[] { new TitanLevelTO { titanId = "t1", level = 4 } } }
            };
        }

        [Fact]
        public void ReqValidateBattle_RoundTrips()
        {
            var back = RoundTrip(Request());
            Assert.Equal("http://127.0.0.1/gameconfig.bytes", back.configUrl);
            Assert.Equal("e1", Assert.Single(back.villageLayout.entities).entityId);
            // An unset config must stay null after the trip and must not come back as an empty
            // object.
            Assert.Null(back.config);
            var r = back.battleResult;
            Assert.Equal("b1", r.battleId);
            Assert.Equal("att", r.attackerClide);
            Assert.Equal("def", r.defenderClide);
            Assert.True(r.attackerWon);
            Assert.Equal(73, r.destruction);
            // 0.5 is exact in binary floating point, so strict equality holds after the trip.
            Assert.Equal(0.5f, r.castleDestruction);
            Assert.Equal(120, r.raidedGoldMine);
            Assert.Equal(340, r.raidedGoldStorage);
            Assert.Equal("log", r.debugInfo);
            Assert.Equal(new[] { "p1", "p2" }, r.defenderPerkIds);
            Assert.Equal(BattleType.BTPvP, r.type);
            var levels = back.defensiveTitanLevels.levels;
            Assert.Single(levels);
            Assert.Equal("t1", levels[0].titanId);
            Assert.Equal(4, levels[0].level);
        }

        [Fact]
        public void ValidatorRequest_AsTheServerReadsIt_RoundTrips()
        {
            var request = Request();
            // Nested arrays are filled three levels deep, each with one element, so element types
            // inside arrays are covered as well as top-level fields.
            request.config = new GameConfigTO
            {
                dailyRewardSchedule = new[] { new DailyRewardScheduleTO { id = "week", rewards = new[] { new BaseRewardTO { message = "day1" } },
                    extensions = new[] { new StringKeyStringValuePair { key = "k", value = "v" } } } },
                effects = new[] { new EffectTemplateTO { id = "burn", dmgProductionModifier = new DamageModifierEffectTO
                    { damageTypes = new[] { "fire" }, targetTypes = new[] { "troop" }, triggerAbilities = new[] { "a1" } } } }
            };
            // The request travels inside the ValidatorRequest wrapper, so the nested message must
            // survive inside its parent.
            var back = RoundTrip(new ValidatorRequest { type = ValidatorReqRepType.ValidateBattle, validateBattle = request });
            Assert.Equal(ValidatorReqRepType.ValidateBattle, back.type);
            Assert.Equal("b1", back.validateBattle.battleResult.battleId);
            Assert.Equal(4, back.validateBattle.defensiveTitanLevels.levels[0].level);
            var schedule = Assert.Single(back.validateBattle.config.dailyRewardSchedule);
            Assert.Equal("day1", Assert.Single(schedule.rewards).message);
            Assert.Equal("v", Assert.Single(schedule.extensions).value);
            var modifier = Assert.Single(back.validateBattle.config.effects).dmgProductionModifier;
            Assert.Equal(new[] { "fire" }, modifier.damageTypes);
            Assert.Equal(new[] { "troop" }, modifier.targetTypes);
            Assert.Equal(new[] { "a1" }, modifier.triggerAbilities);
        }

        [Fact]
        public void AdminReq_AsAdminServiceCommandSendsIt_RoundTrips()
        {
            // Every field gets a non-default value: an enum, a number and a string.
            var back = RoundTrip(new AdminReq { type = AdminReqRepType.CreateFakePlayer, id = 7, authenticationTicket = "hash" });
            Assert.Equal(AdminReqRepType.CreateFakePlayer, back.type);
            Assert.Equal(7, back.id);
            Assert.Equal("hash", back.authenticationTicket);
        }

        [Fact]
        public void FeatureConfigTO_KeepsItsFacebookLoginIosSwitches()
        {
            var back = RoundTrip(new FeatureConfigTO { facebookLoginIos = new[] { new EnvironmentBoolTO { environment = "prod", value = true } } });
            Assert.Equal("prod", Assert.Single(back.facebookLoginIos).environment);
        }

        /// <summary>
        /// Not registered with the serializer's model. It is the negative case for the test below.
        /// </summary>
        class NotInModel { public int x; }

        [Fact]
        public void TypeTheModelDoesNotKnow_IsRefused()
        {
            using (var ms = new MemoryStream())
            {
                // Writing an unknown type is expected to fail with InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => Model.Serialize(ms, new NotInModel { x = 1 }));
                // Reading with the unknown type requested is expected to fail the same way.
                Assert.Throws<InvalidOperationException>(() => Model.Deserialize(ms, null, typeof(NotInModel)));
            }
        }
    }
}
