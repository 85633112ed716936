using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.newsconfig {
	/// <summary>
	/// One localized variant of a story item; all strings default to empty.
	/// </summary>
	[ProtoContract]
	public class NewsFeedStoryItemTO : IExtensible {

		[ProtoMember(1)]
		public string languageCode = "";
		[ProtoMember(2)]
		public string inheritLanguageCode = "";
		[ProtoMember(3)]
		public string headerText = "";
		[ProtoMember(4)]
		public string chatRotatorText = "";
		[ProtoMember(5)]
		public string bodyText = "";
		[ProtoMember(6)]
		public string thumbnailText = "";
		[ProtoMember(7)]
		public string callToActionButtonText = "";
		[ProtoMember(8)]
		public string callToActionButtonText2 = "";
		//if the story item is disabled, we want to keep its info available for further editing, but not show it both on the KM and futher on into the game
		[ProtoMember(9)]
		public bool enabled = false;	
		/// <summary>
		/// Empty when the item has no call to action.
		/// </summary>
		[ProtoMember(10)]
		public BaseActionTO[] ctaActions = new BaseActionTO[]{};
		[ProtoMember(11)]
		public string storyImageUrl = "";
		[ProtoMember(12)]
		public string thumbnailImageUrl = "";

		IExtension extensionObject;
		/// <summary>
		/// Preserves unknown fields during round trips.
		/// </summary>
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
