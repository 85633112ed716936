/*
 * When its object is destroyed, destroys the shared meshes of its MeshFilter and
 * SkinnedMeshRenderer, such as the mesh MeshBaker builds.
 */
using UnityEngine;

public class MeshBakerCleanup : MonoBehaviour {
	MeshFilter MyMeshFilter;
	SkinnedMeshRenderer MySkinnedMeshRenderer;

	// Use this for initialization
	void Start () {
		MyMeshFilter = GetComponent<MeshFilter>();
		MySkinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
	}

	void OnDestroy () {
		if (MyMeshFilter != null)
			UnityEngine.Object.Destroy(MyMeshFilter.sharedMesh);
		if (MySkinnedMeshRenderer != null)
			UnityEngine.Object.Destroy(MySkinnedMeshRenderer.sharedMesh);
	}
}
