/*
 * Wraps an AdjustEventTemplateTO. Populate builds the token array by calling
 * EnvironmentString.CreateAndPopulate on each EnvironmentStringTO in order, and id reads straight
 * from the TO.
 */
namespace com.torvinex.wolf.config
{
	public class AdjustEventTemplate {

		protected GameConfig root;

		public AdjustEventTemplateTO adjustEventTemplateTO;

		public EnvironmentString[] token = null;

		protected AdjustEventTemplate(GameConfig root, AdjustEventTemplateTO adjustEventTemplateTO)
		{
			this.root = root;
			this.adjustEventTemplateTO = adjustEventTemplateTO;
		}

		public string id
		{
			get
			{
				return adjustEventTemplateTO.id;
			}
		}

		public static AdjustEventTemplate CreateStub(GameConfig root, AdjustEventTemplateTO adjustEventTemplateTO)
		{
			// Builds the object without populating it, so token stays null until Populate runs.
			return new AdjustEventTemplate(root, adjustEventTemplateTO);
		}
	
		public void Populate(AdjustEventTemplateTO adjustEventTemplateTO)
		{
			this.adjustEventTemplateTO = adjustEventTemplateTO;

			// ----------- Populating token
			EnvironmentStringTO[] token_list = adjustEventTemplateTO.token;
			// A null list leaves token unchanged; an empty list yields an empty array.
			if(token_list != null)
			{
				uint token_count = (uint)token_list.Length;
				token = new EnvironmentString[token_count];
				for(int token_i = 0; token_i < token_count; token_i++)
				{
					token[token_i] = EnvironmentString.CreateAndPopulate(root, token_list[token_i]);
				}
			}
		}

	}

}
