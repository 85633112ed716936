/*
 * Holds the language configuration as a Raksha database: translation entries, the supported
 * languages, a version string, the id of the selected language and optional settings. Each class
 * reads itself one numbered key at a time through ReadKey, where unknown keys are skipped, and
 * writes the same keys back through Write, which leaves out null, empty or false values. Lookups
 * by id go through ArrayByIdCache maps that are built over the arrays on first use. The
 * selectedLanguage and bakedTexts properties resolve their stored ids through those lookups on the
 * LangConfig returned by GetDb.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf;
using raksha;

namespace com.torvinex.wolf.langconfig
{
	/// <summary>
	/// Root of the language data; Translation and LanguageConfig items are reached by id through
	/// its lookup methods.
	/// </summary>
	public class LangConfig : RakshaDatabase
	{
		/// <summary>
		/// Arrays start empty rather than null so the lookup methods can read Length before any
		/// data is loaded; settings alone starts as null.
		/// </summary>
		public LangConfig() : base()
		{
			this.translations = new Translation[0];
			this.languages = new LanguageConfig[0];
			this.version = string.Empty;
			this.selectedLanguage_id = string.Empty;
			this.settings = null;
		}

		// Non protocol fields
		private ArrayByIdCache translationsById;
		/// <summary>
		/// Returns the Translation whose id matches, or null for a null id or no match. The map is
		/// built on the first call and rebuilt when it is missing or IsValidFor rejects the current
		/// translations array, so a replaced array, for example after ReadKey key 1, is picked up
		/// on the next call. Null elements of the array are left out of the map.
		/// </summary>
		public Translation GetTranslationById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.translationsById == null || !this.translationsById.IsValidFor(this.translations))
				{
					this.translationsById = new ArrayByIdCache(this.translations, this.translations.Length);
					foreach (Translation t in this.translations)
					{
						if (t != null)
						{
							this.translationsById[t.id] = t;
						}
					}
				}

				this.translationsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			// The as cast yields null when TryGetValue found nothing.
			return item as Translation;
		}

		/// <summary>
		/// Resolves each id in turn, so the result has the same length and order as ids, with null
		/// where an id is null or unknown. For ids {"a","zz"} with only "a" present, the result is
		/// {Translation a, null}. A null ids array throws before any lookup.
		/// </summary>
		public Translation[] GetTranslationsList(string[] ids)
		{
			int n = ids.Length;
			Translation[] ans = new Translation[n];
			// n counts down from Length-1 to 0, so each slot is filled exactly once.
			for (n--; n >= 0; n--) ans[n] = this.GetTranslationById(ids[n]);
			return ans;
		}

		private ArrayByIdCache languagesById;
		/// <summary>
		/// Same lazy lookup as GetTranslationById, over the languages array with its own cache
		/// field.
		/// </summary>
		public LanguageConfig GetLanguageById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.languagesById == null || !this.languagesById.IsValidFor(this.languages))
				{
					this.languagesById = new ArrayByIdCache(this.languages, this.languages.Length);
					foreach (LanguageConfig t in this.languages)
					{
						if (t != null)
						{
							this.languagesById[t.id] = t;
						}
					}
				}

				this.languagesById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return item as LanguageConfig;
		}

		public LanguageConfig[] GetLanguagesList(string[] ids)
		{
			int n = ids.Length;
			LanguageConfig[] ans = new LanguageConfig[n];
			for (n--; n >= 0; n--) ans[n] = this.GetLanguageById(ids[n]);
			return ans;
		}

		// Actual data
		/** List of server side translations */
		public Translation[] translations;
		/** List of supported languages */
		public LanguageConfig[] languages;
		/** Main version indicator of the configuration file on the client */
		[DefaultValue("")]
		public string version;
		/** Id of LanguageConfig item. */
		[DefaultValue("")]
		public string selectedLanguage_id;
		/** Other global settings for lang, including baked text. */
		[DefaultValue(null)]
		public LangSettings settings;

		/** Id of LanguageConfig item. */
		private LanguageConfig _selectedLanguage;
		/// <summary>
		/// Re-resolved from selectedLanguage_id whenever _IsPropertyDirty reports the held object
		/// as stale, by looking the id up in the LangConfig from GetDb. JsonIgnore keeps this
		/// derived value out of JSON output.
		/// </summary>
		[JsonIgnore]
		public LanguageConfig selectedLanguage { get { if (this._IsPropertyDirty(this._selectedLanguage, this.selectedLanguage_id)) { this._selectedLanguage = this.GetDb<LangConfig>().GetLanguageById(this.selectedLanguage_id); } return this._selectedLanguage; } }

		// Raksha overrides
		public override string GetVersion()
		{
			return version;
		}

		public override void SetVersion(string ver)
		{
			this.version = ver;
		}

		/// <summary>
		/// Key numbers must match those used in Write: 1 and 2 for the arrays and 100 to 102 for
		/// the scalar and nested fields. Any other key is skipped, so input that carries extra keys
		/// still loads.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.translations = (Translation[])_input.ReadObjects(typeof(Translation));
				break;
			case 2:
				this.languages = (LanguageConfig[])_input.ReadObjects(typeof(LanguageConfig));
				break;
			case 100:
				this.version = _input.ReadString();
				break;
			case 101:
				this.selectedLanguage_id = _input.ReadString();
				break;
			case 102:
				this.settings = (LangSettings)_input.ReadObject(typeof(LangSettings));
				break;
			default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Null arrays, empty strings and a null settings object are not written. An empty array is
		/// still written, because only null is tested.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (this.translations != null)
			{
				_output.Write(1, this.translations);
			}
			if (this.languages != null)
			{
				_output.Write(2, this.languages);
			}
			if (!string.IsNullOrEmpty(this.version))
			{
				_output.Write(100, this.version);
			}
			if (!string.IsNullOrEmpty(this.selectedLanguage_id))
			{
				_output.Write(101, this.selectedLanguage_id);
			}
			if (this.settings != null)
			{
				_output.Write(102, this.settings);
			}
		}
	}

	/// <summary>
	/// Settings object nested in LangConfig under key 102; its baked text ids point at entries in
	/// LangConfig.translations.
	/// </summary>
	public class LangSettings : RakshaItem
	{
		public LangSettings() : base()
		{
			this.bakedTexts_id = new string[0];
			this.extensions = new raksha.StringKeyStringValuePair[0];
		}

		public LangSettings(RakshaRoot root) : base(root)
		{
			this.bakedTexts_id = new string[0];
			this.extensions = new raksha.StringKeyStringValuePair[0];
		}

		private Translation[] _bakedTexts;
		[JsonIgnore]
		public Translation[] bakedTexts {
			get {
				// Resolved once and then kept. GetTranslationsList always returns an array, so
				// later changes to bakedTexts_id do not refresh this value.
				if (this._bakedTexts == null)
				{
					this._bakedTexts = this.GetDb<LangConfig>().GetTranslationsList(this.bakedTexts_id);
				}
				return _bakedTexts;
			}
		}

		public string[] bakedTexts_id;
		public raksha.StringKeyStringValuePair[] extensions;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 2:
				this.bakedTexts_id = _input.ReadStrings();
				break;
			case 5:
				this.extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
				break;
			default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Written on every call, even when the array is empty.
			_output.Write(2, this.bakedTexts_id);
			if (this.extensions != null)
			{
				_output.Write(5, this.extensions);
			}
		}
	}

	/// <summary>
	/// One supported language; its id is the value that GetLanguageById and selectedLanguage_id
	/// match against.
	/// </summary>
	public class LanguageConfig : RakshaItem
	{
		public LanguageConfig() : base()
		{
			this.id = string.Empty;
			this.nativeName = string.Empty;
			this.enabled = false;
			this.defaultCulture = string.Empty;
			this.exportToTransifex = false;
			this.transifexId = string.Empty;
			this.extensions = new raksha.StringKeyStringValuePair[0];
		}

		public LanguageConfig(RakshaRoot root) : base(root)
		{
			this.id = string.Empty;
			this.nativeName = string.Empty;
			this.enabled = false;
			this.defaultCulture = string.Empty;
			this.exportToTransifex = false;
			this.transifexId = string.Empty;
			this.extensions = new raksha.StringKeyStringValuePair[0];
		}

		/** Language locale key */
		[DefaultValue("")]
		public string id;
		/** Language name in the supported Language */
		[DefaultValue("")]
		public string nativeName;
		/** Language active flag */
		[DefaultValue(false)]
		public bool enabled;
		/** Default lang culture server setting. */
		[DefaultValue("")]
		public string defaultCulture;
		/** Transifex language export flag. */
		[DefaultValue(false)]
		public bool exportToTransifex;
		/** Transifex culture value. */
		[DefaultValue("")]
		public string transifexId;

		public raksha.StringKeyStringValuePair[] extensions;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.id = _input.ReadString();
				break;
			case 2:
				this.nativeName = _input.ReadString();
				break;
			case 3:
				this.enabled = _input.ReadBool();
				break;
			case 4:
				this.defaultCulture = _input.ReadString();
				break;
			case 5:
				this.exportToTransifex = _input.ReadBool();
				break;
			case 6:
				this.transifexId = _input.ReadString();
				break;
			case 100:
				this.extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
				break;
			default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Booleans are written only when true, so false is represented by the absence of the key.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.id))
			{
				_output.Write(1, this.id);
			}
			if (!string.IsNullOrEmpty(this.nativeName))
			{
				_output.Write(2, this.nativeName);
			}
			if (this.enabled)
			{
				_output.Write(3, this.enabled);
			}
			if (!string.IsNullOrEmpty(this.defaultCulture))
			{
				_output.Write(4, this.defaultCulture);
			}
			if (this.exportToTransifex)
			{
				_output.Write(5, this.exportToTransifex);
			}
			if (!string.IsNullOrEmpty(this.transifexId))
			{
				_output.Write(6, this.transifexId);
			}
			if (this.extensions != null)
			{
				_output.Write(100, this.extensions);
			}
		}
	}

	/// <summary>
	/// Entry keyed by id; GetTranslationById and LangSettings.bakedTexts look entries up by that
	/// id.
	/// </summary>
	public class Translation : RakshaItem
	{
		public Translation() : base()
		{
			this.id = string.Empty;
			this.extensions = new raksha.StringKeyStringValuePair[0];
			this.doNotTranlate = false;
		}

		public Translation(RakshaRoot root) : base(root)
		{
			this.id = string.Empty;
			this.extensions = new raksha.StringKeyStringValuePair[0];
			this.doNotTranlate = false;
		}

		[DefaultValue("")]
		public string id;
		public raksha.StringKeyStringValuePair[] extensions;
		[DefaultValue(false)]
		public bool doNotTranlate;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.id = _input.ReadString();
				break;
			case 2:
				this.extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
				break;
			case 3:
				this.doNotTranlate = _input.ReadBool();
				break;
			default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Omits an empty id, a null extensions array and a false doNotTranlate, matching the keys
		/// read in ReadKey.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.id))
			{
				_output.Write(1, this.id);
			}
			if (this.extensions != null)
			{
				_output.Write(2, this.extensions);
			}
			if (this.doNotTranlate)
			{
				_output.Write(3, this.doNotTranlate);
			}
		}
	}
}
