/*
 * BaseAction subtype with no data of its own. CreateStub wraps the base record, and Populate fills
 * the base fields, then stores the RandomNameAction sub-record when it is present.
 */
namespace com.torvinex.wolf.config
{
	public class RandomNameAction : BaseAction
	{
		public RandomNameActionTO randomNameActionTO;
		
		protected RandomNameAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}
		
		public static new RandomNameAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new RandomNameAction(root, _base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.RandomNameAction != null) Populate(_base.RandomNameAction);
		}
		
		public void Populate(RandomNameActionTO randomNameActionTO)
		{
			this.randomNameActionTO = randomNameActionTO;
		}
	}
}
