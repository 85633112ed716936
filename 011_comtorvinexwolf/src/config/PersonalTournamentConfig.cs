/*
 * Contest config variant reading a scoring threshold and two dialog asset ids from the
 * PersonalTournamentConfig sub-message of a ContestConfigTemplateTO. Populate fills the base first
 * and then stores the sub-message, and the properties depend on that sub-message having been
 * stored.
 */
namespace com.torvinex.wolf.config
{
	public class PersonalTournamentConfig : ContestConfigTemplate
	{
		
		public PersonalTournamentConfigTO personalTournamentConfigTO;
		
		protected PersonalTournamentConfig(GameConfig root, ContestConfigTemplateTO _base) : base(root, _base)
		{
		}
		
		/* number of fights required for scoring points
		*/		
		public int fightsForScoring {
			get { return personalTournamentConfigTO.fightsForScoring; }
		}
		
		/* which dialog to use when showing the leaderboard
		*/		
		public UnityAsset leaderboardDialog {
			// A null id returns null; otherwise root resolves the id to a UnityAsset on every
			// read, with no caching here.
			get { return personalTournamentConfigTO.leaderboardDialog == null ? null
						: root.GetUnityAssetById(personalTournamentConfigTO.leaderboardDialog); }
		}
		
		/* which dialog to use when the tournament ends
		*/		
		public UnityAsset finishedDialog {
			get { return personalTournamentConfigTO.finishedDialog == null ? null
						: root.GetUnityAssetById(personalTournamentConfigTO.finishedDialog); }
		}
		/// <summary>
		/// Only constructs; Populate has to follow.
		/// </summary>
		public static PersonalTournamentConfig CreateStub(GameConfig root, ContestConfigTemplateTO _base)
		{ return new PersonalTournamentConfig (root, _base); }
		
		public override void Populate(ContestConfigTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.PersonalTournamentConfig != null)
				Populate(_base.PersonalTournamentConfig);
		}
		
		public void Populate(PersonalTournamentConfigTO personalTournamentConfigTO)
		{
			this.personalTournamentConfigTO = personalTournamentConfigTO;
		}
	}
}
