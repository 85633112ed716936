/*
 * Root of the language configuration: it builds Translation and LanguageConfig objects from a
 * LangConfigTO and answers id lookups for them. Populate runs in two passes, creating every stub
 * before populating any, so LangSettings can resolve its baked text ids through GetTranslationById
 * while the config is still being filled. The id dictionaries are built lazily on first lookup and
 * dropped on each Populate.
 */
namespace com.torvinex.wolf.langconfig
{
	using ProtoBuf;
	using System.Collections.Generic;
	public class LangConfig
	{
		private LangConfig root;
		public LangConfigTO langConfigTO;
		
		public LangConfig(LangConfigTO langConfigTO)
		{
			// root points at this object so that children receive the config that owns them. A
			// null message leaves everything unpopulated.
			root = this;
			if(langConfigTO != null)
				Populate(langConfigTO);
		}
		public string version
		{
			get { return langConfigTO.version; }
		}
		
		private LangSettings _settings;
		public LangSettings settings
		{
			get { return _settings; }
		}
		
		public Translation[] translations;
		private Dictionary<string, object> translationsById;
		public LanguageConfig[] languages;
		private Dictionary<string, object> languagesById;
		/// <summary>
		/// A null id returns null without building the map. Otherwise the first call indexes all
		/// translations by id, with later duplicates overwriting earlier ones, and an id with no
		/// match returns null.
		/// </summary>
		public Translation GetTranslationById(string id)
		{
			object ret;
			if (id != null) {
				if(translationsById == null) {
					translationsById = new Dictionary<string, object>(translations.Length);
					Translation tmp; for(int i=0, iEnd = translations.Length; i < iEnd; ++i) {
						tmp = translations[i];
						translationsById[tmp.id] = tmp;
					}
				}
				translationsById.TryGetValue(id, out ret);
			} else
				ret = null;
			return ret as Translation;
		}
		
		public LanguageConfig GetLanguageById(string id)
		{
			object ret;
			if (id != null) {
				if(languagesById == null) {
					languagesById = new Dictionary<string, object>(languages.Length);
					LanguageConfig tmp; for(int i=0, iEnd = languages.Length; i < iEnd; ++i) {
						tmp = languages[i];
						languagesById[tmp.id] = tmp;
					}
				}
				languagesById.TryGetValue(id, out ret);
			} else
				ret = null;
			return ret as LanguageConfig;
		}
		
		public void Populate(LangConfigTO langConfigTO)
		{
			this.langConfigTO = langConfigTO;
			// Cleared so that the next lookup rebuilds from the new arrays instead of returning
			// objects from an earlier message.
			translationsById = null;
			languagesById = null;
			if (langConfigTO.settings != null)
				this._settings = LangSettings.CreateStub(root, langConfigTO.settings);
			TranslationTO[] translationsTO = langConfigTO.translations;
			translations = new Translation[translationsTO.Length];
			for(int i = 0, iEnd = translationsTO.Length; i < iEnd; ++i) {
				translations[i] = Translation.CreateStub(this, translationsTO[i]);
			}
			LanguageConfigTO[] languagesTO = langConfigTO.languages;
			languages = new LanguageConfig[languagesTO.Length];
			for(int i = 0, iEnd = languagesTO.Length; i < iEnd; ++i) {
				languages[i] = LanguageConfig.CreateStub(this, languagesTO[i]);
			}
			if (_settings != null)
				_settings.Populate(langConfigTO.settings);
			for(int i = 0, iEnd = translationsTO.Length; i < iEnd; ++i) {
				translations[i].Populate(translationsTO[i]);
			}
			for(int i = 0, iEnd = languagesTO.Length; i < iEnd; ++i) {
				languages[i].Populate(languagesTO[i]);
			}
		}
	}
}
