// Stand-in for NGUI's UIDrawCall (UI toolkit): the clipping modes and the lists of draw calls; nothing is drawn, so the lists stay empty.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping : int
	{
		None = 0,
		TextureMask = 1,
		SoftClip = 3,
		ConstrainButDontClip = 4,
	}

	static BetterList<UIDrawCall> mActiveList = new BetterList<UIDrawCall>();
	static BetterList<UIDrawCall> mInactiveList = new BetterList<UIDrawCall>();

	public static BetterList<UIDrawCall> activeList { get { return mActiveList; } }
	public static BetterList<UIDrawCall> inactiveList { get { return mInactiveList; } }
}
