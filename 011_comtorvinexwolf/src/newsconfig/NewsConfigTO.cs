/*
 * Protobuf news configuration: a required version string and the list of news feed story messages,
 * which defaults to an empty array.
 */
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.newsconfig {
	[ProtoContract]
	public class NewsConfigTO : IExtensible {

		[ProtoMember(1,IsRequired=true)]
		public string version = "";

		[ProtoMember(2)]
		public NewsFeedStoryTO[] stories = new NewsFeedStoryTO[]{};

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
