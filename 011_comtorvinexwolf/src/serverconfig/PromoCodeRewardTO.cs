/*
 * Defines the protobuf-net contract for one promo code reward: an id string under tag 1, one
 * nested BaseRewardTO under tag 2, and a list of key-value extensions. Tags this class does not
 * declare are kept through the extension object so they survive a read and write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.wolf.serverconfig {
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromoCodeRewardTO")]
public class PromoCodeRewardTO : global::ProtoBuf.IExtensible {
        private string _id = "";
[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// A nested message that defaults to null; a reader of a payload without tag 2 gets null
        /// and has to check before using it.
        /// </summary>
        private com.torvinex.wolf.config.BaseRewardTO _reward = null;
[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
public com.torvinex.wolf.config.BaseRewardTO reward { get { return _reward; } set { _reward = value; } }
        /// <summary>
        /// Tag 100 here, while MatchMakingConfigTO uses 99 for the same kind of list; a tag only
        /// has to be unique within its own message.
        /// </summary>
        private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
[global::ProtoBuf.ProtoMember(100, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
public List<StringKeyStringValuePair> extensions {
    get { return _extensions; }
  }

  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
