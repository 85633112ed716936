/*
 * Scrolls the renderer's main texture each frame. Speeds are divided by ten, so the default
 * scrollSpeedY of -3 moves 0.3 UV per second.
 */
using UnityEngine;

// Scrolls a texture
public class ScrollingTextureBehaviour : MonoBehaviour {
	[@SerializeField]
	private float scrollSpeedX;
	[@SerializeField]
	private float scrollSpeedY = -3.0f;

	private float offsetX;
	private float offsetY;

	private void Update() {
		offsetX += Time.deltaTime * scrollSpeedX / 10.0f;
		offsetY += Time.deltaTime * scrollSpeedY / 10.0f;
		// The C# remainder keeps the dividend's sign, so offsets stay within (-1, 1) and negative
		// ones stay negative.
		offsetX = offsetX % 1.0f;
		offsetY = offsetY % 1.0f;

		if(GetComponent<Renderer>() != null && GetComponent<Renderer>().material != null) {
			GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
		}
	}
}
