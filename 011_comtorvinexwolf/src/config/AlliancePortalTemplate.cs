/*
 * Runtime view of one alliance portal level. portalLevel and banner come from the TO, with the
 * banner id looked up through root on each read. Populate turns each TroopDonationTemplateTO into
 * a populated TroopDonationTemplate.
 */
namespace com.torvinex.wolf.config
{
	public class AlliancePortalTemplate {

		protected GameConfig root;

		public AlliancePortalTemplateTO alliancePortalTemplateTO;

		// Readable array of TroopDonationTemplates defining minimum donation levels of portal
		public TroopDonationTemplate[] troops = null;

		protected AlliancePortalTemplate(GameConfig root, AlliancePortalTemplateTO alliancePortalTemplateTO)
		{
			this.root = root;
			this.alliancePortalTemplateTO = alliancePortalTemplateTO;
		}

		/// <summary>
		/// Level of the building containing this template
		/// </summary>
		public uint portalLevel
		{
			get
			{
				return alliancePortalTemplateTO.portalLevel;
			}
		}

		public BannerTemplate banner
		{
			get
			{
				return alliancePortalTemplateTO.banner == null ? null : root.GetBannerById(alliancePortalTemplateTO.banner);
			}
		}

		public static AlliancePortalTemplate CreateStub(GameConfig root, AlliancePortalTemplateTO alliancePortalTemplateTO)
		{
			// Returns an unpopulated object, so troops stays null until Populate runs.
			return new AlliancePortalTemplate(root, alliancePortalTemplateTO);
		}
	
		public void Populate(AlliancePortalTemplateTO alliancePortalTemplateTO)
		{
			this.alliancePortalTemplateTO = alliancePortalTemplateTO;

			// ----------- Populating troops
			TroopDonationTemplateTO[] troops_list = alliancePortalTemplateTO.troops;
			// A null list leaves troops unchanged; an empty list gives an empty array.
			if(troops_list != null)
			{
				uint troops_count = (uint)troops_list.Length;
				// A new array is built on each call, in the TO's order.
				troops = new TroopDonationTemplate[troops_count];
				for(int troops_i = 0; troops_i < troops_count; troops_i++)
				{
					troops[troops_i] = TroopDonationTemplate.CreateAndPopulate(root, troops_list[troops_i]);
				}
			}
		}

	}

}
