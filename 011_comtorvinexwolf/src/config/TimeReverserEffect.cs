/*
 * Read-only view of a TimeReverserEffectTO in which every property reads straight through to the
 * stored message, so a later Populate call with another message changes all values at once.
 * CreateStub and Populate both just store the message, and no property here is resolved through
 * root.
 */
namespace com.torvinex.wolf.config
{
	public class TimeReverserEffect
	{
		protected GameConfig root;
		public TimeReverserEffectTO timeReverserEffectTO;

		protected TimeReverserEffect(GameConfig root, TimeReverserEffectTO timeReverserEffectTO)
		{
			this.root = root;
			this.timeReverserEffectTO = timeReverserEffectTO;
		}

		public string commandTag
		{ get { return timeReverserEffectTO.commandTag; }	}

		public float recLength
		{ get { return timeReverserEffectTO.recLength; }	}

		public float recFreq
		{ get { return timeReverserEffectTO.recFreq; }	}

		public bool reverseHealth
		{ get { return timeReverserEffectTO.reverseHealth; }	}

		public bool reversePos
		{ get { return timeReverserEffectTO.reversePos; }	}

		public static TimeReverserEffect CreateStub(GameConfig root, TimeReverserEffectTO timeReverserEffectTO)
		{ return new TimeReverserEffect(root, timeReverserEffectTO); }

		public void Populate(TimeReverserEffectTO timeReverserEffectTO)
		{
			this.timeReverserEffectTO = timeReverserEffectTO;
		}
	}
}
