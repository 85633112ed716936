using System.Collections.Generic;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.newsconfig {
	/// <summary>
	/// Runtime wrapper over NewsConfigTO; stories are built from the TO on Populate.
	/// </summary>
	public class NewsConfig {

		private NewsConfig root;

		public NewsConfigTO newsConfigTO;

		public NewsFeedStory[] stories;

		Dictionary<string, object> storiesById;

		/// <summary>
		/// A null TO leaves stories null, so GetStoryById with a non-null id would then throw.
		/// </summary>
		public NewsConfig (NewsConfigTO newsConfigTO) {
			root = this;
			if (newsConfigTO != null) {
				Populate (newsConfigTO);
			}
		}
		
		/// <summary>
		/// Builds the id index lazily on first call; a later Populate does not reset it, so stale
		/// lookups remain.
		/// </summary>
		public NewsFeedStory GetStoryById (string id) {
			object objectFromDictionary;
			if (id != null) {
				if (storiesById == null) {
					storiesById = new Dictionary<string, object>(stories.Length);
					foreach (NewsFeedStory s in stories) {
						// Duplicate ids keep the last story, since the indexer overwrites.
						storiesById[s.id] = s;
					}
				}
				storiesById.TryGetValue(id, out objectFromDictionary);
			} else {
				// Null id returns null without building the index.
				objectFromDictionary = null;
			}
			return objectFromDictionary as NewsFeedStory;
		}

		/// <summary>
		/// Two passes: every slot exists before any story populates, so population can see all
		/// stories.
		/// </summary>
		public void Populate (NewsConfigTO newsConfigTO) {
			this.newsConfigTO = newsConfigTO;
			NewsFeedStoryTO[] newsFeedStoryTOs = newsConfigTO.stories;
			stories = new NewsFeedStory[newsFeedStoryTOs.Length];
			for (int i = 0, n = newsFeedStoryTOs.Length; i < n; i++) {
				//a story slot must always exist in the array corresponding to a newsFeedStoryTO, this is why we create a stub here
				stories [i] = NewsFeedStory.CreateStub (this, newsFeedStoryTOs [i]);
			}
			for (int i = 0, n = newsFeedStoryTOs.Length; i < n; i++) {
				//once all story slots are created in the array we can populate them
				stories [i].Populate (newsFeedStoryTOs [i]);
			}
		}
	}
}
