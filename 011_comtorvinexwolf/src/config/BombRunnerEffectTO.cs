/*
 * Data for a bomb runner effect: flight speed, minimum range, starting and maximum ammo, refill
 * time, a refill flag, intro and outro times and effect ids.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BombRunnerEffectTO : IExtensible
	{
		public BombRunnerEffectTO()
		{
		}

		public float flightSpeed = 0f;
		public float minRange = 0f;
		public int startingAmmo = 0;
		public int maxAmmo = 0;
		public float refillSeconds = 0f;
		public bool useTitanRoostRefill = false;
		/// <summary>
		/// Intro and outro are the only fields here with non-zero defaults, 1.75 and 0.5 seconds.
		/// </summary>
		public float introSeconds = 1.75f;
		public float outroSeconds = 0.5f;
		public string[] activeEffects = new string[] { };
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
