/*
 * Top-level player record that gathers profile, village layout, alliance, inventory, quests,
 * crafting and other sections, each stored under its own numeric key. ReadKey sends each key to
 * the typed read for that section and hands unknown keys to Skip; Write emits the same keys in
 * ascending order. Object sections start as null and array sections as empty arrays, so a section
 * absent from the input keeps that starting value. Keys 3 to 5, 8 and 9 have no field here, so
 * they are skipped when read and never written.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class PlayerTO : ProtoItem
	{
		[DefaultValue(null)] public ProfileTO profile;
		[DefaultValue(null)] public global::com.torvinex.wolf.config.VillageLayout villageLayout;
		[DefaultValue(null)] public ProfileExtraTO profileExtra;
		[DefaultValue(null)] public AllianceTO alliance;
		/// <summary>
		/// Array sections start as empty arrays rather than null, so code reading a newly built
		/// PlayerTO can take Length without a null check. Reading the key replaces the whole array.
		/// </summary>
		public ContestHistoryTO[] contestHistory = new ContestHistoryTO[0];
		public TroopDonationTO[] donatedTroops = new TroopDonationTO[0];
		[DefaultValue(null)] public AllianceMembershipRequestTO membershipRequest;
		[DefaultValue(null)] public InventoryCollectionTO inventory;
		[DefaultValue(null)] public CampaignInfoTO campaignInfo;
		public StatTO[] stats = new StatTO[0];
		public StatsByTimeTO[] statsByTime = new StatsByTimeTO[0];
		[DefaultValue(null)] public DailyCampaignInfoTO dailyCampaignInfo;
		[DefaultValue(null)] public QuestsTO quests;
		[DefaultValue(null)] public FriendsCollectionTO friends;
		[DefaultValue(null)] public CraftingTO crafting;
		public string[] perkIds = new string[0];
		[DefaultValue(null)] public AnalyticsTargetingTO analyticsTargeting;
		public PlayerTO() {}
		
		/// <summary>
		/// Each case assigns its field outright, so if a key appears twice the later value replaces
		/// the earlier one.
		/// </summary>
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				profile = (ProfileTO) _input.ReadObject (typeof (ProfileTO));
				break;
			case 2:
				villageLayout = (global::com.torvinex.wolf.config.VillageLayout) _input.ReadObject (typeof (global::com.torvinex.wolf.config.VillageLayout));
				break;
			case 6:
				profileExtra = (ProfileExtraTO) _input.ReadObject (typeof (ProfileExtraTO));
				break;
			case 7:
				alliance = (AllianceTO) _input.ReadObject (typeof (AllianceTO));
				break;
			case 10:
				contestHistory = (ContestHistoryTO[]) _input.ReadObjects (typeof (ContestHistoryTO));
				break;
			case 11:
				donatedTroops = (TroopDonationTO[]) _input.ReadObjects (typeof (TroopDonationTO));
				break;
			case 12:
				membershipRequest = (AllianceMembershipRequestTO) _input.ReadObject (typeof (AllianceMembershipRequestTO));
				break;
			case 13:
				inventory = (InventoryCollectionTO) _input.ReadObject (typeof (InventoryCollectionTO));
				break;
			case 14:
				campaignInfo = (CampaignInfoTO) _input.ReadObject (typeof (CampaignInfoTO));
				break;
			case 15:
				stats = (StatTO[]) _input.ReadObjects (typeof (StatTO));
				break;
			case 16:
				statsByTime = (StatsByTimeTO[]) _input.ReadObjects (typeof (StatsByTimeTO));
				break;
			case 17:
				dailyCampaignInfo = (DailyCampaignInfoTO) _input.ReadObject (typeof (DailyCampaignInfoTO));
				break;
			case 18:
				quests = (QuestsTO) _input.ReadObject (typeof (QuestsTO));
				break;
			case 19:
				friends = (FriendsCollectionTO) _input.ReadObject (typeof (FriendsCollectionTO));
				break;
			case 20:
				crafting = (CraftingTO) _input.ReadObject (typeof (CraftingTO));
				break;
			case 21:
				// perkIds arrives as a plain string array from ReadStrings, not through
				// ReadObjects like the other arrays.
				perkIds = _input.ReadStrings ();
				break;
			case 22:
				analyticsTargeting = (AnalyticsTargetingTO) _input.ReadObject (typeof (AnalyticsTargetingTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		/// <summary>
		/// Each section is written only when non-null; an empty array still goes to Write, because
		/// only null is checked.
		/// </summary>
		public override void Write (ProtoOutput _output)
		{
			if (profile != null) {
				_output.Write (1u, profile);
			}
			if (villageLayout != null) {
				_output.Write (2u, villageLayout);
			}
			if (profileExtra != null) {
				_output.Write (6u, profileExtra);
			}
			if (alliance != null) {
				_output.Write (7u, alliance);
			}
			if (contestHistory != null) {
				_output.Write (10u, contestHistory);
			}
			if (donatedTroops != null) {
				_output.Write (11u, donatedTroops);
			}
			if (membershipRequest != null) {
				_output.Write (12u, membershipRequest);
			}
			if (inventory != null) {
				_output.Write (13u, inventory);
			}
			if (campaignInfo != null) {
				_output.Write (14u, campaignInfo);
			}
			if (stats != null) {
				_output.Write (15u, stats);
			}
			if (statsByTime != null) {
				_output.Write (16u, statsByTime);
			}
			if (dailyCampaignInfo != null) {
				_output.Write (17u, dailyCampaignInfo);
			}
			if (quests != null) {
				_output.Write (18u, quests);
			}
			if (friends != null) {
				_output.Write (19u, friends);
			}
			if (crafting != null) {
				_output.Write (20u, crafting);
			}
			// perkIds is the one field here passed to Write without a null check, so it is written
			// even when empty.
			_output.Write (21u, perkIds);
			if (analyticsTargeting != null) {
				_output.Write (22u, analyticsTargeting);
			}
		}
	}
}
