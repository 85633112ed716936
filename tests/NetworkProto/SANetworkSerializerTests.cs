/*
 * Round-trips the network message headers through SANetworkSerializer and checks the bytes it
 * writes. ToBytes serializes into a memory stream and RoundTrip reads those bytes back as the same
 * type, so each field set beforehand must come back equal. One test also pins the exact encoding,
 * and one checks that an undefined enum value is refused.
 */
using System.IO;
using com.torvinex.network.proto;
using Xunit;

namespace Tests.NetworkProto
{
    public class SANetworkSerializerTests
    {
        /// <summary>
        /// One serializer instance shared by every test in the class.
        /// </summary>
        static readonly SANetworkSerializer Model = new SANetworkSerializer();

        static byte[] ToBytes(object obj)
        {
            using (var ms = new MemoryStream())
            {
                Model.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Passing null as the value makes Deserialize build a fresh instance of T from the stream.
        /// </summary>
        static T RoundTrip<T>(T obj)
        {
            using (var ms = new MemoryStream(ToBytes(obj)))
            {
                return (T)Model.Deserialize(ms, null, typeof(T));
            }
        }

        [Fact]
        public void ClientServerMessageHeader_RoundTripsEveryField()
        {
            // A negative shard and a non-default platform check that signed and enum fields
            // survive.
            var back = RoundTrip(new ClientServerMessageHeader
            {
                version = "1.2.3", service = "wolf", tokenid = "tok", authentication = "auth",
                ignoreMaintenance = true, supportsCompression = true, platform = Platform.ANDROID, shard = -4
            });
            Assert.Equal("1.2.3", back.version);
            Assert.Equal("wolf", back.service);
            Assert.Equal("tok", back.tokenid);
            Assert.Equal("auth", back.authentication);
            Assert.True(back.ignoreMaintenance);
            Assert.True(back.supportsCompression);
            Assert.Equal(Platform.ANDROID, back.platform);
            Assert.Equal(-4, back.shard);
        }

        [Fact]
        public void ServerClientMessageHeader_RoundTripsEveryField()
        {
            var header = new ServerClientMessageHeader
            {
                version = "2.0", timestamp = 1234567890123L, tokenid = "tok",
                newversion = new VersionInfoTO { latestVersion = "2.1", appleUpgradeUrl = "a", androidUpgradeUrl = "b", forcedUpgrade = true },
                status = GatewayStatus.GW_REDIRECT, compressed = true, redirectHost = "127.0.0.1", redirectPort = 9000
            };
            // messages is a list the header already holds; order is kept, and an expiry of 0 still
            // reads back as 0.
            header.messages.Add(new SystemMessageTO { text = "hi", expiry = 99 });
            header.messages.Add(new SystemMessageTO { text = "bye", expiry = 0 });

            var back = RoundTrip(header);
            Assert.Equal("2.0", back.version);
            Assert.Equal(1234567890123L, back.timestamp);
            Assert.Equal("tok", back.tokenid);
            Assert.Equal("2.1", back.newversion.latestVersion);
            Assert.Equal("a", back.newversion.appleUpgradeUrl);
            Assert.Equal("b", back.newversion.androidUpgradeUrl);
            Assert.True(back.newversion.forcedUpgrade);
            Assert.Equal(GatewayStatus.GW_REDIRECT, back.status);
            Assert.Equal(2, back.messages.Count);
            Assert.Equal("hi", back.messages[0].text);
            Assert.Equal(99, back.messages[0].expiry);
            Assert.Equal("bye", back.messages[1].text);
            Assert.Equal(0, back.messages[1].expiry);
            Assert.True(back.compressed);
            Assert.Equal("127.0.0.1", back.redirectHost);
            Assert.Equal(9000, back.redirectPort);
        }

        [Fact]
        public void ClientServerMessageHeader_EmptyVersionIsNotWritten()
        {
            // Field 1 (tag 0x0A) is absent; only service (0x12) and tokenid (0x1A) go out.
            var bytes = ToBytes(new ClientServerMessageHeader { version = "", service = "s", tokenid = "t" });
            // Each tag is the field number shifted left by three, combined with wire type 2
            // (length-delimited): 2<<3|2 = 0x12 and 3<<3|2 = 0x1A. Each tag is followed by a
            // one-byte length and the character, and fields left at their defaults add nothing.
            Assert.Equal(new byte[] { 0x12, 0x01, (byte)'s', 0x1A, 0x01, (byte)'t' }, bytes);
        }

        [Fact]
        public void ClientServerMessageHeader_UnknownPlatformIsRefused()
        {
            // 42 is no defined Platform value, so serializing throws; ThrowsAny also accepts
            // subclasses of ProtoException.
            Assert.ThrowsAny<ProtoBuf.ProtoException>(() =>
                ToBytes(new ClientServerMessageHeader { service = "s", tokenid = "t", platform = (Platform)42 }));
        }
    }
}
