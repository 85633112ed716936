/*
 * Wraps a BaseBoostTO for reading. Scalar properties pass straight through to the transfer object,
 * while reference properties turn stored ids into config objects through root on every read.
 * CreateStub picks a subtype from whichever boost sub-message is set, in the order GetFactory
 * checks them, and falls back to a plain BaseBoost.
 */
using ProtoBuf;
using dynamicgame.core;

/// <summary> Provides fast read access to all attributes. </summary>
namespace com.torvinex.wolf.config
{   
	public class BaseBoost
	{
		
		protected GameConfig root = null;
		public BaseBoostTO baseBoostTO;

		protected BaseBoost(GameConfig root, BaseBoostTO baseBoostTO)
		{
			this.root = root;
			this.baseBoostTO = baseBoostTO;
		}

		public string id{
			get {
				return baseBoostTO.id;
			}
		}

		public int rarity{
			get {
				return baseBoostTO.rarity;
			}
		}

		public string name{
			get {
				return baseBoostTO.name;
			}
		}

		public string description{
			get {
				return baseBoostTO.description;
			}
		}

		/// <summary>
		/// A null id gives null. Any other id is looked up each time the property is read, with no
		/// caching; uiImage, baseRarity and bundleImage work the same way.
		/// </summary>
		public UnityAsset image{
			get {
				return baseBoostTO.image == null ? null : root.GetUnityAssetById(baseBoostTO.image);
			}
		}

		public ScalingSprite uiImage{
			get {
				return baseBoostTO.uiImage == null ? null : root.GetScalingSpriteById(baseBoostTO.uiImage);
			}
		}

		public Rarity baseRarity{
			get {
				return baseBoostTO.baseRarity == null ? null : root.GetRarityById(baseBoostTO.baseRarity);
			}
		}

		public ScalingSprite bundleImage{
			get {
				return baseBoostTO.bundleImage == null ? null : root.GetScalingSpriteById(baseBoostTO.bundleImage);
			}
		}

		/// <summary>
		/// Unlike BaseAction.CreateAndPopulate, this does not call Populate, so the caller must
		/// call it before subtype fields are read. Null input returns null.
		/// </summary>
		public static BaseBoost CreateStub(GameConfig root, BaseBoostTO baseBoostTO)
		{
			BaseBoost boost = null;

			if (baseBoostTO != null)
			{
				boost = GetFactory(root, baseBoostTO);
				if (boost == null)
				{
					boost = new BaseBoost(root, baseBoostTO);
				}
			}

			return boost;
		}

		/// <summary>
		/// When several sub-messages are set, BattleSetupBoost wins over BattleBoost, which wins
		/// over BuildingBoost.
		/// </summary>
		private static BaseBoost GetFactory(GameConfig root, BaseBoostTO baseBoostTO)
		{
			if(baseBoostTO.BattleSetupBoost != null)
			{
				return BattleSetupBoost.CreateStub(root, baseBoostTO);
			}
			else if(baseBoostTO.BattleBoost != null)
			{
				return BattleBoost.CreateStub(root, baseBoostTO);
			}
			else if(baseBoostTO.BuildingBoost != null)
			{
				return BuildingBoost.CreateStub(root, baseBoostTO);
			}


			return null;
			
		}

		public virtual void Populate(BaseBoostTO baseBoostTO)
		{
			this.baseBoostTO = baseBoostTO;
		}
	}
}
