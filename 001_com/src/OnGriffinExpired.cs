/*
 * Event value wrapping one TemporaryGriffinTO, settable only through its constructor.
 */
using com.torvinex.wolf.model;

public struct OnGriffinExpired {
	public OnGriffinExpired(TemporaryGriffinTO griffin) : this() {
		Griffin = griffin;
	}

	public TemporaryGriffinTO Griffin { get; private set; }
}
