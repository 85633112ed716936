/*
 * Event value carrying one TemporaryGriffinTO, read-only outside its constructor.
 */
using com.torvinex.wolf.model;

public struct OnShowBeastExpiredDialog {
	public OnShowBeastExpiredDialog(TemporaryGriffinTO griffin) : this() {
		Griffin = griffin;
	}

	public TemporaryGriffinTO Griffin { get; private set; }
}
