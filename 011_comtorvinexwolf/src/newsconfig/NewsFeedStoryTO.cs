/*
 * Protobuf message for one news feed story: a required id, status, schedule times, display flags,
 * two call-to-action lists, edit metadata, resolved items and key-value extensions.
 */
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.newsconfig {
	[ProtoContract]
	public class NewsFeedStoryTO : IExtensible {

		[ProtoMember(1,IsRequired=true)]
		public string id = "";
		/// <summary>
		/// An unset status reads as Draft.
		/// </summary>
		[ProtoMember(2)]
		public NewsFeedStoryStatus status = NewsFeedStoryStatus.Draft;
		[ProtoMember(3)]
		public long startTime = 0;
		[ProtoMember(4)]
		public long endTime = 0;
		[ProtoMember(5)]
		public string template = "";
		/// <summary>
		/// Tags skip numbers and are declared out of order, pinned at 10 before actions 12 and 13;
		/// only tag numbers matter on the wire, so they must stay fixed.
		/// </summary>
		[ProtoMember(10)]
		public bool pinned = false;
		[ProtoMember(14)]
		public bool popup = false;
		[ProtoMember(12)]
		public BaseActionTO[] ctaActions = new BaseActionTO[]{};
		[ProtoMember(13)]
		public BaseActionTO[] ctaActions2 = new BaseActionTO[]{};
		[ProtoMember(15)]
		public long createdAt = 0;
		[ProtoMember(20)]
		public long lastEditedAt = 0;
		[ProtoMember(25)]
		public string notes = "";

		// resolved item, will be ignored from Java code gen
		[ProtoMember(30)]
		public NewsFeedStoryItemTO[] items = new NewsFeedStoryItemTO[]{};

		[ProtoMember(35)]
		public long timerStartTime = 0;
		[ProtoMember(40)]
		public bool chatRotator = false;
		[ProtoMember(45)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
