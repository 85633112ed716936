/*
 * Runtime mastery path for a titan. Populate converts each star message, in order, into a
 * populated TitanStarTemplate, so stars[i] matches titanMasteryPathTO.stars[i]. CreateStub only
 * stores the message, leaving stars null until Populate runs. TitanTemplate reaches this object
 * through root, using the id string held in its own message.
 */
namespace com.torvinex.wolf.config
{
	public class TitanMasteryPath
	{
		protected GameConfig root;
		public TitanMasteryPathTO titanMasteryPathTO;

		public TitanStarTemplate[] stars;

		protected TitanMasteryPath(GameConfig root, TitanMasteryPathTO titanMasteryPathTO)
		{
			this.root = root;
			this.titanMasteryPathTO = titanMasteryPathTO;
		}

		public string id
		{ get { return titanMasteryPathTO.id; } }

		public static TitanMasteryPath CreateStub(GameConfig root, TitanMasteryPathTO titanMasteryPathTO)
		{
			return new TitanMasteryPath(root, titanMasteryPathTO);
		}

		public void Populate(TitanMasteryPathTO titanMasteryPathTO)
		{
			this.titanMasteryPathTO = titanMasteryPathTO;
			TitanStarTemplateTO[] stars = titanMasteryPathTO.stars;
			if (stars != null)
			{
				var len = stars.Length;
				this.stars = new TitanStarTemplate[len];
				for (var i = 0; i < len; i++) this.stars[i] = TitanStarTemplate.CreateAndPopulate(root, stars[i]);
			}
		}
	}
}
