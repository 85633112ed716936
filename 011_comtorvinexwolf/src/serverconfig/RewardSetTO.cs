/*
 * Defines the protobuf-net contract for a named set of rewards: an id, a repeated list of
 * BaseRewardTO messages, and key-value extensions. Tags this class does not declare are kept
 * through the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.wolf.serverconfig {
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardSetTO")]
public class RewardSetTO : global::ProtoBuf.IExtensible {
        private string _id = "";
[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Readonly and initialized empty, so protobuf-net appends each tag 2 entry in wire order.
        /// An empty set writes nothing and reads back as an empty list, never null.
        /// </summary>
        private readonly List<com.torvinex.wolf.config.BaseRewardTO> _rewards = new List<com.torvinex.wolf.config.BaseRewardTO>();
[global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
public List<com.torvinex.wolf.config.BaseRewardTO> rewards {
    get { return _rewards; }
  }

        private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
[global::ProtoBuf.ProtoMember(100, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
public List<StringKeyStringValuePair> extensions {
    get { return _extensions; }
  }

  /// <summary>
  /// Keeps fields from tags this class does not declare so a read-then-write round trip does not
  /// drop them.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
