/*
 * Checks that UserServicePersistenceSerializer writes user-service messages to a stream and reads
 * them back unchanged, and that it refuses values it cannot write. Each round-trip test builds a
 * message and passes it through RoundTrip, which serializes into a memory stream, rewinds it and
 * deserializes it as the same type. The test then compares every field it set.
 */
using System;
using System.IO;
using com.torvinex.rpc.userservice;
using Xunit;

namespace Tests.UserService
{
    public class UserServicePersistenceSerializerTests
    {
        /// <summary>
        /// One static instance is shared by every test in the class. The tests only call Serialize
        /// and Deserialize on it.
        /// </summary>
        static readonly UserServicePersistenceSerializer Model = new UserServicePersistenceSerializer();

        /// <summary>
        /// Returns a new object read from the bytes written for obj, so a field the serializer
        /// drops or alters shows up as a mismatch in the caller's asserts.
        /// </summary>
        static T RoundTrip<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                Model.Serialize(ms, obj);
                // Rewinds after writing. Without this, Deserialize would start at the end of the
                // stream.
                ms.Position = 0;
                // Passing null as the existing value asks protobuf-net for a fresh object of type
                // T rather than merging into one.
                return (T)Model.Deserialize(ms, null, typeof(T));
            }
        }

        [Fact]
        public void BaseReq_WithAllInOneLogin_RoundTrips()
        {
            // Scalar fields get distinct values, so two fields swapped on read would fail an
            // assert.
            var back = RoundTrip(new BaseReq
            {
                id = 5, type = ReqRepType.AllInOneLogin, authenticationTicket = "ticket", appVersion = "1.0",
                timestamp = 1700000000000L, deviceUUID = "uuid",
                reqAllInOneLogin = new ReqAllInOneLogin
                {
                    loginBy = LoginBy.GAME_CENTER, deviceId = "dev", cinta = "c", gameCenterId = "gc",
                    username = "ann", name = "Ann", os = "android", migrateLogins = ReqAllInOneLogin.MigrationType.Permanent
                }
            });
            Assert.Equal(5, back.id);
            Assert.Equal(ReqRepType.AllInOneLogin, back.type);
            Assert.Equal("ticket", back.authenticationTicket);
            Assert.Equal("1.0", back.appVersion);
            Assert.Equal(1700000000000L, back.timestamp);
            Assert.Equal("uuid", back.deviceUUID);
            Assert.Equal(LoginBy.GAME_CENTER, back.reqAllInOneLogin.loginBy);
            Assert.Equal("dev", back.reqAllInOneLogin.deviceId);
            Assert.Equal("c", back.reqAllInOneLogin.cinta);
            Assert.Equal("gc", back.reqAllInOneLogin.gameCenterId);
            Assert.Equal("ann", back.reqAllInOneLogin.username);
            Assert.Equal("Ann", back.reqAllInOneLogin.name);
            Assert.Equal("android", back.reqAllInOneLogin.os);
            Assert.Equal(ReqAllInOneLogin.MigrationType.Permanent, back.reqAllInOneLogin.migrateLogins);
            // reqLogin was never set, so it must come back null.
            Assert.Null(back.reqLogin);
        }

        [Fact]
        public void BaseResp_WithAllInOneLogin_RoundTrips()
        {
            var resp = new BaseResp
            {
                id = 5, type = ReqRepType.AllInOneLogin, status = ReqRepStatus.OK, shard = 3, clide = "clide",
                respAllInOneLogin = new RespAllInOneLogin { authenticationTicket = "ticket", clide = "clide", expiryTime = 42L, cinta = "c" }
            };
            // The initializer doesn't set conflicts, so Add relies on RespAllInOneLogin already
            // holding a list. One entry checks that repeated nested messages survive.
            resp.respAllInOneLogin.conflicts.Add(new LoginConflict { type = LoginBy.FACEBOOK, clide = "other" });

            var back = RoundTrip(resp);
            Assert.Equal(5, back.id);
            Assert.Equal(ReqRepType.AllInOneLogin, back.type);
            Assert.Equal(ReqRepStatus.OK, back.status);
            Assert.Equal(3, back.shard);
            Assert.Equal("clide", back.clide);
            Assert.Equal("ticket", back.respAllInOneLogin.authenticationTicket);
            Assert.Equal("clide", back.respAllInOneLogin.clide);
            Assert.Equal(42L, back.respAllInOneLogin.expiryTime);
            Assert.Equal("c", back.respAllInOneLogin.cinta);
            // Exactly one entry must come back, so a list duplicated on read fails here.
            Assert.Single(back.respAllInOneLogin.conflicts);
            Assert.Equal(LoginBy.FACEBOOK, back.respAllInOneLogin.conflicts[0].type);
            Assert.Equal("other", back.respAllInOneLogin.conflicts[0].clide);
        }

        [Fact]
        public void UnknownType_IsRefused()
        {
            using (var ms = new MemoryStream())
            {
                // System.Version is a type the model has no entry for, and Serialize must throw
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => Model.Serialize(ms, new Version(1, 0)));
            }
        }

        [Fact]
        public void BaseReq_UnlistedReqRepTypeIsRefused()
        {
            using (var ms = new MemoryStream())
            {
                // type is set by a cast to a number the test treats as unlisted. ThrowsAny accepts
                // ProtoException or any subclass of it.
                Assert.ThrowsAny<ProtoBuf.ProtoException>(() => Model.Serialize(ms, new BaseReq { id = 1, type = (ReqRepType)213 }));
            }
        }
    }
}
