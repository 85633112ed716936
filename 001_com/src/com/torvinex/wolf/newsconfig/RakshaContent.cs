/*
 * Defines two config records for news feed stories and how each is read from and written to the
 * raksha ProtoInput/ProtoOutput streams, one numbered key at a time. NewsFeedStory holds a story's
 * schedule times, flags, status, two action lists and default texts, plus an array of
 * NewsFeedStoryItem entries. Each item carries the texts, image URLs and actions for one language
 * code. ReadKey maps a key number to a field and skips keys it does not know. Write emits only the
 * fields that differ from their defaults, so the key numbers in ReadKey and Write must stay in
 * step for a story to survive a write and read.
 */
using raksha;
using System;
using System.ComponentModel;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.newsconfig {
/// <summary>
/// Every field starts at the value named in its DefaultValue attribute, and Write leaves those
/// defaults out, so a field missing from the input keeps its initializer.
/// </summary>
public class NewsFeedStory : RakshaItem {
	
	[DefaultValue("")]
	public string id = String.Empty;

	[DefaultValue(NewsFeedStoryStatus.Draft)]
	public NewsFeedStoryStatus status = NewsFeedStoryStatus.Draft;

	[DefaultValue(0L)]
	public long startTime;

	[DefaultValue(0L)]
	public long endTime;

	[DefaultValue("")]
	public string template = String.Empty;

	[DefaultValue(false)]
	public bool pinned;

	[DefaultValue(false)]
	public bool popup;

	public BaseAction[] ctaActions = new BaseAction[0];

	[DefaultValue(0L)]
	public long createdAt;

	[DefaultValue(0L)]
	public long lastEditedAt;

	[DefaultValue("")]
	public string notes = String.Empty;

	public NewsFeedStoryItem[] items = new NewsFeedStoryItem[0];

	[DefaultValue(0L)]
	public long timerStartTime;

	[DefaultValue(false)]
	public bool chatRotator;

	public BaseAction[] ctaActions2 = new BaseAction[0];

	[DefaultValue("")]
	public string headerText = String.Empty;

	[DefaultValue("")]
	public string bodyText = String.Empty;

	[DefaultValue("")]
	public string thumbnailText = String.Empty;

	[DefaultValue("")]
	public string callToActionButtonText = String.Empty;

	[DefaultValue("")]
	public string callToActionButtonText2 = String.Empty;

	[DefaultValue("")]
	public string chatRotatorText = String.Empty;

	[DefaultValue("")]
	public string timerText = String.Empty;

	/// <summary>
	/// Kept at key 1000, well apart from the story's own keys, as loose string key and value pairs.
	/// </summary>
	public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];


	public NewsFeedStory() {
	}

	/// <summary>
	/// Hands the root to RakshaItem so this story is attached to it; the parameterless constructor
	/// above leaves that step out.
	/// </summary>
	public NewsFeedStory(RakshaRoot root) : base(root) {
	}

	/// <summary>
	/// Key numbers 3 and 12 have no case here, so input carrying them goes to the default branch
	/// and is skipped.
	/// </summary>
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
		case 1:
			this.id = _input.ReadString();
			break;
		case 2:
			// The stored uint is cast straight to the enum, so a number with no named member is
			// kept as that raw value rather than rejected.
			this.status = (NewsFeedStoryStatus) _input.ReadUint();
			break;
		case 4:
			// Every long in this class goes through the Z variants, and Write uses WriteZ for the
			// same keys; changing one side alone makes values read back wrong.
			this.startTime = _input.ReadLongZ();
			break;
		case 5:
			this.endTime = _input.ReadLongZ();
			break;
		case 6:
			this.template = _input.ReadString();
			break;
		case 7:
			this.pinned = _input.ReadBool();
			break;
		case 8:
			this.popup = _input.ReadBool();
			break;
		case 9:
			// Passes BaseAction.ReadAndCreate so each element is built by that method, whereas
			// items at key 14 are created from the type alone.
			this.ctaActions = (BaseAction[]) _input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
			break;
		case 10:
			this.createdAt = _input.ReadLongZ();
			break;
		case 11:
			this.lastEditedAt = _input.ReadLongZ();
			break;
		case 13:
			this.notes = _input.ReadString();
			break;
		case 14:
			this.items = (NewsFeedStoryItem[]) _input.ReadObjects(typeof(NewsFeedStoryItem));
			break;
		case 15:
			this.timerStartTime = _input.ReadLongZ();
			break;
		case 16:
			this.chatRotator = _input.ReadBool();
			break;
		case 17:
			this.ctaActions2 = (BaseAction[]) _input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
			break;
		case 18:
			this.headerText = _input.ReadString();
			break;
		case 19:
			this.bodyText = _input.ReadString();
			break;
		case 20:
			this.thumbnailText = _input.ReadString();
			break;
		case 21:
			this.callToActionButtonText = _input.ReadString();
			break;
		case 22:
			this.callToActionButtonText2 = _input.ReadString();
			break;
		case 23:
			this.chatRotatorText = _input.ReadString();
			break;
		case 24:
			this.timerText = _input.ReadString();
			break;
		case 1000:
			this.extensions = (raksha.StringKeyStringValuePair[]) _input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
			break;
		default:
			// Skipping the payload keeps the input positioned at the next key, so data with keys
			// this class lacks still loads.
			_input.Skip();
			break;
		}
	}

	public override void Write(ProtoOutput _output) {
		if (!String.IsNullOrEmpty(id)) {
			_output.Write(1U, id);
		}
		// Draft is the default, so a Draft story writes no key 2 and reads back as Draft from the
		// field's initializer.
		if (status != NewsFeedStoryStatus.Draft) {
			_output.Write(2U, (uint) status);
		}
		if (startTime != 0L) {
			_output.WriteZ(4U, startTime);
		}
		if (endTime != 0L) {
			_output.WriteZ(5U, endTime);
		}
		if (template != String.Empty) {
			_output.Write(6U, template);
		}
		if (pinned) {
			_output.Write(7U, pinned);
		}
		if (popup) {
			_output.Write(8U, popup);
		}
		// Only null is checked here, so the empty array a new story starts with is still passed to
		// _output.Write.
		if (ctaActions != null) {
			_output.Write(9U,  ctaActions);
		}
		if (createdAt != 0L) {
			_output.WriteZ(10U, createdAt);
		}
		if (lastEditedAt != 0L) {
			_output.WriteZ(11U, lastEditedAt);
		}
		if (!String.IsNullOrEmpty(notes)) {
			_output.Write(13U, notes);
		}
		if (items != null) {
			_output.Write(14U,  items);
		}
		if (timerStartTime != 0L) {
			_output.WriteZ(15U, timerStartTime);
		}
		if (chatRotator) {
			_output.Write(16U, chatRotator);
		}
		if (ctaActions2 != null) {
			_output.Write(17U,  ctaActions2);
		}
		if (headerText != String.Empty) {
			_output.Write(18U, headerText);
		}
		if (bodyText != String.Empty) {
			_output.Write(19U, bodyText);
		}
		if (thumbnailText != String.Empty) {
			_output.Write(20U, thumbnailText);
		}
		if (callToActionButtonText != String.Empty) {
			_output.Write(21U, callToActionButtonText);
		}
		if (callToActionButtonText2 != String.Empty) {
			_output.Write(22U, callToActionButtonText2);
		}
		if (chatRotatorText != String.Empty) {
			_output.Write(23U, chatRotatorText);
		}
		if (timerText != String.Empty) {
			_output.Write(24U, timerText);
		}
		// Written last, after key 24, so keys leave Write in ascending order.
		if (extensions != null) {
			_output.Write(1000U,  extensions);
		}
	}
}


/// <summary>
/// One language variant of a story. Its keys are numbered on their own, so key 1 here is
/// languageCode, not the story's id.
/// </summary>
public class NewsFeedStoryItem : RakshaItem {
	
	[DefaultValue(false)]
	public bool enabled;

	[DefaultValue("")]
	public string languageCode = String.Empty;

	[DefaultValue("")]
	public string inheritLanguageCode = String.Empty;

	[DefaultValue("")]
	public string headerText = String.Empty;

	[DefaultValue("")]
	public string bodyText = String.Empty;

	[DefaultValue("")]
	public string thumbnailText = String.Empty;

	[DefaultValue("")]
	public string callToActionButtonText = String.Empty;

	public BaseAction[] ctaActions = new BaseAction[0];

	[DefaultValue("")]
	public string storyImageUrl = String.Empty;

	[DefaultValue("")]
	public string thumbnailImageUrl = String.Empty;

	[DefaultValue("")]
	public string chatRotatorText = String.Empty;

	[DefaultValue("")]
	public string callToActionButtonText2 = String.Empty;

	/// <summary>
	/// Read by the news feed's image preload; no key of this model carries it, so it stays empty.
	/// </summary>
	[DefaultValue("")]
	public string actionButtonImageUrl = String.Empty;


	public NewsFeedStoryItem() {
	}

	public NewsFeedStoryItem(RakshaRoot root) : base(root) {
	}

	/// <summary>
	/// enabled is declared first but arrives under key 7. Keys 8 and 10 to 19 have no case and are
	/// skipped.
	/// </summary>
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
		case 1:
			this.languageCode = _input.ReadString();
			break;
		case 2:
			this.inheritLanguageCode = _input.ReadString();
			break;
		case 3:
			this.headerText = _input.ReadString();
			break;
		case 4:
			this.bodyText = _input.ReadString();
			break;
		case 5:
			this.thumbnailText = _input.ReadString();
			break;
		case 6:
			this.callToActionButtonText = _input.ReadString();
			break;
		case 7:
			this.enabled = _input.ReadBool();
			break;
		case 9:
			this.ctaActions = (BaseAction[]) _input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
			break;
		case 20:
			this.storyImageUrl = _input.ReadString();
			break;
		case 21:
			this.thumbnailImageUrl = _input.ReadString();
			break;
		case 22:
			this.chatRotatorText = _input.ReadString();
			break;
		case 23:
			this.callToActionButtonText2 = _input.ReadString();
			break;
		default:
			_input.Skip();
			break;
		}
	}

	/// <summary>
	/// Every string here is guarded with IsNullOrEmpty, so both null and "" are left out, and a
	/// field left out reads back as its empty initializer.
	/// </summary>
	public override void Write(ProtoOutput _output) {
		if (!String.IsNullOrEmpty(languageCode)) {
			_output.Write(1U, languageCode);
		}
		if (!String.IsNullOrEmpty(inheritLanguageCode)) {
			_output.Write(2U, inheritLanguageCode);
		}
		if (!String.IsNullOrEmpty(headerText)) {
			_output.Write(3U, headerText);
		}
		if (!String.IsNullOrEmpty(bodyText)) {
			_output.Write(4U, bodyText);
		}
		if (!String.IsNullOrEmpty(thumbnailText)) {
			_output.Write(5U, thumbnailText);
		}
		if (!String.IsNullOrEmpty(callToActionButtonText)) {
			_output.Write(6U, callToActionButtonText);
		}
		// Only true is written; false is the default and a read without key 7 leaves enabled
		// false.
		if (enabled) {
			_output.Write(7U, enabled);
		}
		// ctaActions is written whenever it is not null, even when it is empty.
		if (ctaActions != null) {
			_output.Write(9U,  ctaActions);
		}
		if (!String.IsNullOrEmpty(storyImageUrl)) {
			_output.Write(20U, storyImageUrl);
		}
		if (!String.IsNullOrEmpty(thumbnailImageUrl)) {
			_output.Write(21U, thumbnailImageUrl);
		}
		if (!String.IsNullOrEmpty(chatRotatorText)) {
			_output.Write(22U, chatRotatorText);
		}
		if (!String.IsNullOrEmpty(callToActionButtonText2)) {
			_output.Write(23U, callToActionButtonText2);
		}
	}
}
}
