/*
 * Defines the protobuf-net contract for the news feed story action: a single story id string at
 * field 1, written even when empty because it is marked required.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"ShowNewsFeedStoryActionTO")]
		public class ShowNewsFeedStoryActionTO : global::ProtoBuf.IExtensible
		{
		  
		  	[ProtoMember(1, IsRequired = true, Name=@"storyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string storyId = "";
		  		
		
						/// <summary>
						/// Keeps unknown wire fields so they survive a re-write.
						/// </summary>
						private global::ProtoBuf.IExtension extensionObject;
		  		public ShowNewsFeedStoryActionTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
