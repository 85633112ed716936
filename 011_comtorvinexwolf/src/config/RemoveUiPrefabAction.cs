/*
 * BaseAction subtype carrying one id, read from the RemoveUiPrefabAction sub-record that Populate
 * stores. The id property throws a NullReferenceException if Populate never found that sub-record.
 */
namespace com.torvinex.wolf.config
{
	public class RemoveUiPrefabAction : BaseAction
	{
		public RemoveUiPrefabActionTO removeUiPrefabActionTO;
		
		protected RemoveUiPrefabAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}
		
		public string id { get { return removeUiPrefabActionTO.id; } }
		
		public static new RemoveUiPrefabAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new RemoveUiPrefabAction(root, _base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.RemoveUiPrefabAction != null) Populate(_base.RemoveUiPrefabAction);
		}
		
		public void Populate(RemoveUiPrefabActionTO removeUiPrefabActionTO)
		{
			this.removeUiPrefabActionTO = removeUiPrefabActionTO;
		}
	}
}
