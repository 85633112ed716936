// Stand-in for NGUI's UIAnchorBase (UI toolkit, modified): the screen sides an anchor can stick to, with its offsets; there is no screen to place against.
using UnityEngine;

public abstract class UIAnchorBase : MonoBehaviour
{
	public enum Side
	{
		BottomLeft,
		Left,
		TopLeft,
		Top,
		TopRight,
		Right,
		BottomRight,
		Bottom,
		Center,
	}

	public Side side = Side.Center;
	public bool runOnlyOnce = true;
	public Vector2 relativeOffset = Vector2.zero;
	public Vector2 pixelOffset = Vector2.zero;
}
