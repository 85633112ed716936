using raksha;
using System.ComponentModel;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.newsconfig
{
	/// <summary>
	/// Holds the stories to show players.  
	/// </summary>
	public class NewsConfig
		: RakshaDatabase
	{
		#region fields
		/// <summary>
		/// ALL the stories we will possibly want to show - they get filtered down to the ones
		/// that we show in that particular moment.
		/// </summary>
		public NewsFeedStory[] stories = new NewsFeedStory[0];
		
		/// <summary>
		/// Written under key 100, apart from the story key.
		/// </summary>
		[DefaultValue("")]
		public string version = string.Empty;
		#endregion

		#region lookups
		/// <summary>
		/// Lookup of stories keyed by their id
		/// </summary>
		private ArrayByIdCache storiesById;
		#endregion
		
		#region RakshaDatabase interface
		/// <summary>
		/// Finds a single story in the database
		/// </summary>
		/// <param name="id">The story id to retreive</param>
		/// <returns></returns>
		public NewsFeedStory GetStoryById (string id)
		{
			// A null id returns null without building the cache.
			object result = null;
			if (id != null)
			{
				//lazy-load the hashtable cache
				if (storiesById == null || !storiesById.IsValidFor(stories))
				{
					// The cache is rebuilt whenever it is missing or IsValidFor rejects the
					// current stories array, so replacing stories rebuilds it on the next lookup.
					storiesById = new ArrayByIdCache(stories, stories.Length);
					// Null entries are skipped; when ids repeat, the later story wins.
					foreach (NewsFeedStory story in stories)
						if (story != null)
							storiesById[story.id] = story;
				}
		
				// A missing id leaves result null, so null is returned.
				storiesById.TryGetValue(id, out result);
			}
			return result as NewsFeedStory;
		}
		
		/// <summary>
		/// Finds a set of stories in the database.
		/// </summary>
		/// <param name="ids">The story ids to retreive</param>
		/// <returns></returns>
		public NewsFeedStory[] GetStoriesList (string[] ids)
		{
			// The result keeps the order and length of ids, with null where no story is found; a
			// null ids array throws.
			int i = ids.Length;
			NewsFeedStory[] result = new NewsFeedStory[i];
			while (--i >= 0)
				result[i] = GetStoryById(ids[i]);
			return result;
		}
		
		/// <summary>
		/// Returns the version of this self-managed object.
		/// </summary>
		public override string GetVersion ()
		{
			return version;
		}
		
		/// <summary>
		/// Sets the version of this self-managed object.
		/// </summary>
		/// <param name="ver">The new version</param>
		public override void SetVersion (string ver)
		{
			version = ver;
		}
		#endregion
				
		#region ProtoItem interface
		protected override void ReadKey ( int _key, ProtoInput _input )
		{
			switch (_key)
			{
				case 1:
					stories = (NewsFeedStory[])_input.ReadObjects(typeof(NewsFeedStory));
					break;
				case 100:
					version = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		/// <summary>
		/// Stories are written unless null; the version is written only when non-empty.
		/// </summary>
		public override void Write ( ProtoOutput _output )
		{
			if (stories != null) _output.Write(1, stories);
			if (string.IsNullOrEmpty(version) == false) _output.Write(100, version);
		}
		#endregion
	}
}
