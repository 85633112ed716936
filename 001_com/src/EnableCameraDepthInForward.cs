using UnityEngine;

// Ensures the camera renders a depth texture.
[RequireComponent(typeof(Camera))]
public class EnableCameraDepthInForward : MonoBehaviour 
{
	/// <summary>
	/// Enables a depth texture only if none is set, so an existing mode such as depth-normals is
	/// kept.
	/// </summary>
	void Start()
	{
		Set();
	}

	void Set()
	{
		if (this.GetComponent<Camera>().depthTextureMode == DepthTextureMode.None)
		{
			this.GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
		}
	}

}
