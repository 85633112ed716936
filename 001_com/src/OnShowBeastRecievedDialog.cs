/*
 * Event value holding one TemporaryGriffinTO, assigned only by its constructor.
 */
using com.torvinex.wolf.model;

public struct OnShowBeastRecievedDialog {
	public OnShowBeastRecievedDialog(TemporaryGriffinTO griffin) : this() {
		Griffin = griffin;
	}

	public TemporaryGriffinTO Griffin { get; private set; }
}
