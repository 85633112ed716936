/*
 * A BaseAction subclass. Populate lets BaseAction handle the shared BaseActionTO, then stores the
 * UseBoostAction part if present. The boost property resolves that part's id through
 * GameConfig.GetBoostById on each read. CreateStub is static new, so it must be called on this
 * type.
 */
namespace com.torvinex.wolf.config
{
	public class UseBoostAction : BaseAction
	{
		public UseBoostActionTO useBoostActionTO;
		
		protected UseBoostAction( GameConfig root, BaseActionTO _base ) : base( root, _base )
		{
		}
		
		public BaseBoost boost
		{
			get { return useBoostActionTO.boost == null ? null : root.GetBoostById( useBoostActionTO.boost );  }
		}

		public static new UseBoostAction CreateStub( GameConfig root, BaseActionTO _base )
		{
			return new UseBoostAction( root, _base );
		}
		
		public override void Populate( BaseActionTO _base )
		{
			base.Populate( _base );
			if ( _base != null && _base.UseBoostAction != null ) Populate( _base.UseBoostAction );
		}
		
		public void Populate( UseBoostActionTO useBoostActionTO )
		{
			this.useBoostActionTO = useBoostActionTO;
		}
	}
	
}
