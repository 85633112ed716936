/*
 * Wraps one news feed story message, exposing its fields through read-only properties and building
 * wrapped items. Creation is two-step: CreateStub only stores the message, then Populate swaps in
 * a message and rebuilds items, one NewsFeedStoryItem per item message, each handed the same
 * config root as the story.
 */
namespace com.torvinex.wolf.newsconfig {
	public class NewsFeedStory {

		protected NewsConfig root;

		public NewsFeedStoryTO newsFeedStoryTO;

		public NewsFeedStoryItem[] items;

		protected NewsFeedStory(NewsConfig root, NewsFeedStoryTO newsFeedStoryTO) {
			this.root = root;
			this.newsFeedStoryTO = newsFeedStoryTO;
		}
		
		public string id {
			get {
				return newsFeedStoryTO.id;
			}
		}
		
		public NewsFeedStoryStatus status {
			get {
				return newsFeedStoryTO.status;
			}
		}
		
		public long startTime {
			get {
				return newsFeedStoryTO.startTime;
			}
		}
		
		public long endTime {
			get {
				return newsFeedStoryTO.endTime;
			}
		}
		
		public bool pinned {
			get {
				return newsFeedStoryTO.pinned;
			}
		}
		
		public bool popup {
			get {
				return newsFeedStoryTO.popup;
			}
		}
		
		public long timerStartTime {
			get {
				return newsFeedStoryTO.timerStartTime;
			}
		}
		
		public bool chatRotator {
			get {
				return newsFeedStoryTO.chatRotator;
			}
		}
		
		public string template {
			get {
				return newsFeedStoryTO.template;
			}
		}
		
		/// <summary>
		/// Builds the wrapper without items; items stays null until Populate runs.
		/// </summary>
		public static NewsFeedStory CreateStub (NewsConfig root, NewsFeedStoryTO newsFeedStoryTO) {
			return new NewsFeedStory(root, newsFeedStoryTO);
		}

		public void Populate (NewsFeedStoryTO newsFeedStoryTO) {
			this.newsFeedStoryTO = newsFeedStoryTO;
			NewsFeedStoryItemTO[] newsFeedStoryItemTOs = newsFeedStoryTO.items;
			// When the message's items array is null, items keeps its previous value, which is
			// null for a fresh stub.
			if (newsFeedStoryItemTOs != null) {
				int n = newsFeedStoryItemTOs.Length;
				items = new NewsFeedStoryItem[n];
				for (int i = 0; i < n; i ++) {
					items[i] = NewsFeedStoryItem.CreateAndPopulate(root, newsFeedStoryItemTOs[i]);
				}
			}
		}
	}
}
