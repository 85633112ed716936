// Stand-in for NGUI's UIAnchor (UI toolkit): keeps its side, offsets, camera and container; nothing is drawn, so it moves nothing.
using UnityEngine;

public class UIAnchor : UIAnchorBase
{
	public Camera uiCamera = null;
	public GameObject container = null;
}
