/*
 * Wraps one news feed story item message, reading each text, flag and image URL straight from it,
 * so replacing the message through Populate changes every property at once. CreateAndPopulate
 * builds the wrapper and then populates it with the same message.
 */
namespace com.torvinex.wolf.newsconfig {
	public class NewsFeedStoryItem {

		protected NewsConfig root;
				
		public NewsFeedStoryItemTO newsFeedStoryItemTO;

		protected NewsFeedStoryItem(NewsConfig root, NewsFeedStoryItemTO newsFeedStoryItemTO) {
			this.root = root;
			this.newsFeedStoryItemTO = newsFeedStoryItemTO;
		}
		
		public string headerText {
			get {
				return newsFeedStoryItemTO.headerText;
			}
		}
		
		public string chatRotatorText {
			get {
				return newsFeedStoryItemTO.chatRotatorText;
			}
		}
		
		public string bodyText {
			get {
				return newsFeedStoryItemTO.bodyText;
			}
		}
		
		public string thumbnailText {
			get {
				return newsFeedStoryItemTO.thumbnailText;
			}
		}
		
		public string callToActionButtonText {
			get {
				return newsFeedStoryItemTO.callToActionButtonText;
			}
		}
		
		public string callToActionButtonText2 {
			get {
				return newsFeedStoryItemTO.callToActionButtonText2;
			}
		}

		/// <summary>
		/// Mirrors the message's enabled flag, which defaults to false when unset.
		/// </summary>
		public bool enabled {
			get {
				return newsFeedStoryItemTO.enabled;
			}
		}
		
		public string storyImageUrl {
			get {
				return newsFeedStoryItemTO.storyImageUrl;
			}
		}
		
		public string thumbnailImageUrl {
			get {
				return newsFeedStoryItemTO.thumbnailImageUrl;
			}
		}

		/// <summary>
		/// The constructor already stores the message, so the Populate call here reassigns the same
		/// reference.
		/// </summary>
		public static NewsFeedStoryItem CreateAndPopulate (NewsConfig root, NewsFeedStoryItemTO newsFeedStoryItemTO) {
			NewsFeedStoryItem item = new NewsFeedStoryItem(root, newsFeedStoryItemTO);
			item.Populate(newsFeedStoryItemTO);
			return item;
		}
		
		public void Populate (NewsFeedStoryItemTO newsFeedStoryItemTO) {
			this.newsFeedStoryItemTO = newsFeedStoryItemTO;
		}
	}
}
