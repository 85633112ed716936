using UnityEngine;

// Use this class to animate an object's material's offset
// this is similar to ScrollingTextureBehaviour, but uses the shared material, 
// thus modifing all other objects using the same material.
public class MaterialOffsetAnimator : MonoBehaviour
{
	[SerializeField]
	private MeshRenderer meshRenderer;

	[SerializeField]
	Vector2 materialOffset = Vector2.zero;

	/// <summary>
	/// This runs every frame so that animating the serialized field drives the material. The
	/// material is shared, so every renderer that uses it moves too.
	/// </summary>
	void Update()
	{
		MaterialOffset = materialOffset;
	}

	Vector2 MaterialOffset
	{
		get { return materialOffset; }
		set
		{
			materialOffset = value;
			if (meshRenderer != null)
				meshRenderer.sharedMaterial.mainTextureOffset = materialOffset;
		}
	}
}
