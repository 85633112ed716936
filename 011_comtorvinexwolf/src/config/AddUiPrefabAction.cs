/*
 * Adds an id and a UI prefab to BaseAction. The prefab is resolved through root.GetUnityAssetById
 * each time it is read.
 */
namespace com.torvinex.wolf.config
{
	public class AddUiPrefabAction : BaseAction {

		public AddUiPrefabActionTO addUiPrefabActionTO;

		protected AddUiPrefabAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}

		public string id
		{
			get
			{
				return addUiPrefabActionTO.id;
			}
		}
		
		public UnityAsset prefab
		{
			get
			{
				return addUiPrefabActionTO.prefab == null ? null : root.GetUnityAssetById(addUiPrefabActionTO.prefab);
			}
		}

		public static AddUiPrefabAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new AddUiPrefabAction(root, _base);
		}
	
		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			// Runs after base.Populate. Without a nested AddUiPrefabActionTO the typed TO stays
			// null, so id and prefab depend on that payload being present.
			if(_base != null && _base.AddUiPrefabAction != null) Populate(_base.AddUiPrefabAction);
		}

		public void Populate(AddUiPrefabActionTO addUiPrefabActionTO)
		{
			this.addUiPrefabActionTO = addUiPrefabActionTO;

		}

	}

}
