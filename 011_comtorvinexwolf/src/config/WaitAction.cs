/*
 * A BaseAction subclass. Populate hands the shared BaseActionTO to BaseAction, then keeps the
 * WaitAction part when present, and seconds and worldBound read from it. CreateStub is static new
 * and hides the base factory.
 */
namespace com.torvinex.wolf.config
{
	public class WaitAction : BaseAction
	{
		public WaitActionTO waitActionTO;
		
		protected WaitAction( GameConfig root, BaseActionTO _base ) : base( root, _base )
		{
		}
		
		public float seconds
		{
			get { return waitActionTO.seconds; }
		}

		public bool worldBound
		{
			get { return waitActionTO.worldBound; }
		}

		public static new WaitAction CreateStub( GameConfig root, BaseActionTO _base )
		{
			return new WaitAction( root, _base );
		}
		
		public override void Populate( BaseActionTO _base )
		{
			base.Populate( _base );
			if ( _base != null && _base.WaitAction != null ) Populate( _base.WaitAction );
		}
		
		public void Populate( WaitActionTO waitActionTO )
		{
			this.waitActionTO = waitActionTO;
		}
	}
	
}
