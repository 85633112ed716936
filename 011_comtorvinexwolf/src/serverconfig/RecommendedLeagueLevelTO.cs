/*
 * Defines the protobuf-net contract for a recommended league level: a nested IntRangeTO under tag
 * 1 and a uint league value under tag 2. Tags this class does not declare are kept through the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.wolf.serverconfig {
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendedLeagueLevelTO")]
public class RecommendedLeagueLevelTO : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Defaults to null and stays null when tag 1 is absent; RecommendedLeagueLevel.Populate
        /// checks for that before building its IntRange.
        /// </summary>
        private IntRangeTO _playerPowerRange = null;
[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerPowerRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public IntRangeTO playerPowerRange { get { return _playerPowerRange; } set { _playerPowerRange = value; } }
        /// <summary>
        /// Written as a plain varint; 0 equals the default and is omitted, so a reader cannot tell
        /// an explicit 0 from a missing value.
        /// </summary>
        private uint _allianceLeague = default(uint);
[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allianceLeague", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(uint))]
public uint allianceLeague { get { return _allianceLeague; } set { _allianceLeague = value; } }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
