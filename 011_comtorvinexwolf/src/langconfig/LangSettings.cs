/*
 * Holds language settings whose baked text ids are resolved into Translation objects through the
 * owning LangConfig. That config must already hold its translations array when Populate runs, as
 * LangConfig.Populate arranges.
 */
namespace com.torvinex.wolf.langconfig
{
	using ProtoBuf;
	public class LangSettings
	{
		protected LangConfig root;
		public LangSettingsTO langSettingsTO;
		
		protected LangSettings(LangConfig root, LangSettingsTO langSettingsTO)
		{
			this.root = root;
			this.langSettingsTO = langSettingsTO;
		}
		
		public static LangSettings CreateStub(LangConfig root, LangSettingsTO langSettingsTO)
		{
			return new LangSettings(root,langSettingsTO);
		}
		public Translation[] bakedTexts;

		public void Populate(LangSettingsTO langSettingsTO)
		{
			this.langSettingsTO = langSettingsTO;
			
			// Id order is kept, and an id with no match gives a null entry.
			string[] bakedTextsTO = langSettingsTO.bakedTexts;
			if (bakedTextsTO != null) {
				int count = bakedTextsTO.Length;
				bakedTexts = new Translation[count];
				for (int i = 0; i < count; i++) {
					bakedTexts[i] = root.GetTranslationById(bakedTextsTO[i]);
				}
			}
		}
	}
}
