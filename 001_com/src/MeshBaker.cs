using UnityEngine;
using System; 
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Simple utility class for combining diverse submeshes together, as long as they share a material.
/// </summary>
public sealed partial class MeshBaker
{
    /// <summary>
    /// Bake settings.
    /// </summary>
    public Attributes AttributesToBake { get; set; }
	
	/// <summary>
	/// 65000 keeps each batch under the 16-bit index limit of 65535 vertices per mesh.
	/// </summary>
	private const int VertexLimitPerBatch = 65000;
	
    /// <summary>
    /// Bakes meshes into a single <see cref="GameObject"/> per material per 65k vertex limit
    /// </summary>
    public GameObject[] Bake(IEnumerable meshes)
    {
		// Add all SkinnedMeshRenderers down the hierarchy
		int initialCount = 0;
		// Counting first lets the list be sized once, so meshes is enumerated twice and must be
		// re-enumerable.
		foreach(GameObject meshObject in meshes){
			initialCount += meshObject.GetComponentsInChildren<SkinnedMeshRenderer>().Length;
		}

		List<SkinnedMeshRenderer> sourceRenderers = new List<SkinnedMeshRenderer>(initialCount);
		foreach (GameObject meshObject in meshes)
		{
			foreach (Animation anim in meshObject.GetComponentsInChildren<Animation>())
			{
				// The source renderers get disabled during baking, so animations must not be
				// culled by visibility; the batch is skinned to these same bones.
				anim.cullingType = AnimationCullingType.AlwaysAnimate;
			}

			sourceRenderers.AddRange(meshObject.GetComponentsInChildren<SkinnedMeshRenderer>());
		}

		// Skip disabled meshRenderers
        sourceRenderers.RemoveAll(r => !r.enabled);

		// Each inner array shares one material and stays within the vertex limit, and
		// single-renderer batches are already dropped.
		SkinnedMeshRenderer[][] attributeBatches = SplitIntoBatches(sourceRenderers.ToArray());
		return Array.ConvertAll(attributeBatches, renderers => BakeToBatch(renderers).gameObject);
    }
	
	/// <summary>
	/// These totals size the arrays that CombineModels fills, so they must count the same renderers
	/// in the same way.
	/// </summary>
	private void GetContainerCounts (SkinnedMeshRenderer[] sourceRenderers, out int bakedboneWeights, out int bakedBones, out int combines)
	{
		bakedboneWeights = 0;
		bakedBones = 0;
		combines = 0;
		for (int i = 0; i < sourceRenderers.Length; i++)
		{
			SkinnedMeshRenderer sourceRenderer = sourceRenderers[i];
			Mesh sourceMesh = sourceRenderer.sharedMesh;
			
			bakedboneWeights += sourceMesh.boneWeights.Length;
			bakedBones += sourceRenderer.bones.Length;
			combines++;
		}
	}
	
	private GameObject CreateBatchObject (SkinnedMeshRenderer[] sourceRenderers, out SkinnedMeshRenderer renderer)
	{
		// The first renderer's material stands for the whole batch because SplitIntoBatches
		// grouped them by material.
		Material material = sourceRenderers[0].sharedMaterial ?? sourceRenderers[0].material;
		GameObject batchObject = new GameObject(material.name);
		renderer = batchObject.AddComponent<SkinnedMeshRenderer>();
		renderer.material = material;
		// Bone1 means each vertex follows only its strongest bone.
		renderer.quality = SkinQuality.Bone1;  
		renderer.useLightProbes = false; // Too expensive for mobile
		renderer.receiveShadows = false;
		renderer.castShadows = false;		
		// A 1000-unit cube around the origin is large enough that the batch is effectively never
		// culled.
		renderer.localBounds = new Bounds(Vector3.zero,Vector3.one * 1000f); //so no culling--(because base mesh is offset so animations are in the middle).
		renderer.updateWhenOffscreen = false;
		return batchObject;
	}

	/// <summary>
	/// Bone indices are offset by the bones copied before; if the first renderer has 20 bones, the
	/// second renderer's bone 3 becomes 23.
	/// </summary>
	private void CombineModels(SkinnedMeshRenderer[] sourceRenderers, Transform[] bakedBones, BoneWeight[] bakedboneWeights, CombineInstance[] combines)
	{	
		int weightIndex = 0;
		int boneIndex = 0;
		
		for (int sourceIndex = 0; sourceIndex < sourceRenderers.Length; sourceIndex++)
		{
			SkinnedMeshRenderer sourceRenderer = sourceRenderers[sourceIndex];
			
			// Zero the position
			sourceRenderer.transform.localPosition = Vector3.zero;
			sourceRenderer.transform.localRotation = Quaternion.identity;
			sourceRenderer.transform.localScale    = Vector3.one;

			// Make a 'snapshot' of the animated mesh in the correct pose, as we can't combine skinned meshes.
			Mesh snapshot = new Mesh();
			snapshot.name = sourceRenderer.sharedMesh.name + "_bake_snapshot";
			sourceRenderer.BakeMesh (snapshot);

			Mesh sourceMesh = sourceRenderer.sharedMesh;

			// Copy in all bones and adjust boneWeights to use the new lookup table
			Array.Copy(sourceRenderer.bones, 0, bakedBones, boneIndex, sourceRenderer.bones.Length);
			foreach (BoneWeight sourceWeight in sourceMesh.boneWeights) 
			{
				BoneWeight weight = sourceWeight;
				weight.boneIndex0 += boneIndex;
				weight.boneIndex1 += boneIndex;
				weight.boneIndex2 += boneIndex;
				weight.boneIndex3 += boneIndex;
				bakedboneWeights[weightIndex] = weight;
				weightIndex++;
			}			
			boneIndex += sourceRenderer.bones.Length;

			CombineInstance combine = new CombineInstance();
			combine.mesh = CloneMesh(sourceRenderer.sharedMesh);			
			combine.mesh.vertices = snapshot.vertices; // We lose our bindposes here, which we handle later.
			// Because the renderer's own transform was reset, the parent's matrix carries the
			// world placement.
			combine.transform = sourceRenderer.transform.parent.localToWorldMatrix;	// Find any parent in source hierarchy for combining
			combines[sourceIndex] = combine;

			// Hide the source, we'll be baking to a mesh, not deleting it.
			sourceRenderer.enabled = false;
			// The snapshot is only needed for its vertex positions, which were already copied.
			UnityEngine.Object.Destroy(snapshot);
		}
	}

    /// <summary>
    /// Bake all SkinnedMeshRenderers in <see cref="sourceRenderers"/> into a single <see cref="SkinnedMeshRenderer"/>
    /// </summary>
    private GameObject BakeToBatch(SkinnedMeshRenderer[] sourceRenderers)
    {
        // With fewer than two renderers there is nothing to merge; SplitIntoBatches never passes
        // such batches.
        if (sourceRenderers.Length <= 1)
            return null;

		// Create a renderer & game object for the new layer
		SkinnedMeshRenderer renderer;
		GameObject bakedObject = CreateBatchObject(sourceRenderers, out renderer);

		int bakedboneWeights, bakedBones, combines;
		GetContainerCounts(sourceRenderers, out bakedboneWeights, out bakedBones, out combines);

		BoneWeight[] 		bakedBoneWeights = new BoneWeight[bakedboneWeights];
		Transform[] 		bakedBonesXForms = new Transform[bakedBones];
		CombineInstance[] 	meshCombines	 = new CombineInstance[combines];

		CombineModels(sourceRenderers, bakedBonesXForms, bakedBoneWeights, meshCombines);

		// Finally we want to create a bakedMesh that contains all combined meshes

		Mesh bakedMesh = new Mesh();
		bakedMesh.name = meshCombines.Length > 0 && meshCombines[0].mesh != null ? meshCombines[0].mesh.name + "_bake_destination" : "_bake_destination";

		renderer.bones = bakedBonesXForms; //bone transforms
		// mergeSubMeshes gives one submesh for the single material, and useMatrices applies each
		// parent transform.
		bakedMesh.CombineMeshes(meshCombines, true, true);

		//Find bindPoses:
		Matrix4x4[] bindPoses = new Matrix4x4[bakedBonesXForms.Length];
		for (int i=0;i<bakedBonesXForms.Length;i++)
		{
			// Bindposes come from the current bone pose, because the snapshot vertices are already
			// in that pose.
			bindPoses[i] = bakedBonesXForms[i].worldToLocalMatrix * renderer.transform.worldToLocalMatrix;
		}

		// Weights are set after CombineMeshes because the clones carry none; their order follows
		// the combine order.
		bakedMesh.boneWeights = bakedBoneWeights;
		bakedMesh.bindposes = bindPoses;
		renderer.sharedMesh = bakedMesh;
		renderer.sharedMesh.Optimize();

        // Add it to the gameobject so we can be sure to clean it up later
        bakedObject.gameObject.AddComponent<MeshBakerCleanup>();

        // Garbage collection
        for (int i = 0; i < meshCombines.Length; i++)
        {
            // The clones were only inputs, and CombineMeshes has already copied their data.
            UnityEngine.Object.Destroy(meshCombines[i].mesh);
        }

        return bakedObject;
    }

	private SkinnedMeshRenderer[][] SplitIntoBatches(SkinnedMeshRenderer[] meshRenderers)
	{
		// Group into batches based on material
		var attributeBatches = new List<List<object>>();
		foreach(var renderer in meshRenderers)
		{
			Material mat = renderer.sharedMaterial ?? renderer.material;
			
			// Materials are compared by reference with a linear search across the existing groups.
			var matchingBatch = attributeBatches.Find(attr => (((SkinnedMeshRenderer)attr[0]).sharedMaterial ?? ((SkinnedMeshRenderer)attr[0]).material) == mat);
			if (matchingBatch == null)
			{
				matchingBatch = new List<object>();
				attributeBatches.Add(matchingBatch);
			}
			
			matchingBatch.Add(renderer);
		}

		// Split into groups of <=65k vertices
		var vertexBatches = new List<List<object>>();
		foreach (var attributeBatch in attributeBatches)
		{
			int vertexCount = 0;
			var currentBatch = new List<object>();
			vertexBatches.Add(currentBatch);
			foreach(var una in attributeBatch)
			{
				var renderer = (SkinnedMeshRenderer)una;

				// Renderers without a mesh are left out of every batch.
				if (!renderer.sharedMesh)
				{
					// Skip this renderer
					continue;
				}
				
				vertexCount += renderer.sharedMesh.vertexCount;
				// For example, 40000 plus 30000 exceeds the limit, so the second mesh starts a new
				// batch at 30000.
				if (vertexCount > VertexLimitPerBatch) 
				{
					// This mesh will go over the batch's limit, start a new batch
					vertexCount = renderer.sharedMesh.vertexCount;
					currentBatch = new List<object>();
					vertexBatches.Add(currentBatch);
				}
				
				currentBatch.Add(renderer);
			}
		}

		// Remove unnecessary batches (where only one or zero mesh exists)
		vertexBatches.RemoveAll(r => r.Count <= 1);

		// Change into array type
		var renderers = new SkinnedMeshRenderer[vertexBatches.Count][];
		for (int i = 0; i < renderers.Length; i++)
		{
			var rendererList = vertexBatches[i];
			var rendererBatch = new SkinnedMeshRenderer[rendererList.Count];
			for (int index = rendererList.Count - 1; index >= 0; index--)
			{
				rendererBatch[index] = (SkinnedMeshRenderer)rendererList[index];
			}
			renderers[i] = rendererBatch;
		}

		return renderers;
	}

	private Mesh CloneMesh (Mesh source)
	{
		Mesh clone = new Mesh();
		clone.name = source.name + "_bake_clone";
		
		clone.vertices = source.vertices;
		// The clone's weights and bindposes are emptied so the combined mesh gets them only from
		// the baked arrays.
		clone.boneWeights = new BoneWeight[0];
		clone.bindposes = new Matrix4x4[0];
		clone.triangles = source.triangles;
		clone.uv	= (AttributesToBake & Attributes.UV)		!= 0 ? source.uv	: null;
		clone.uv2	= (AttributesToBake & Attributes.UV1)		!= 0 ? source.uv2	: null;
		clone.uv3 	= (AttributesToBake & Attributes.UV2)		!= 0 ? source.uv3	: null;
		clone.colors32 = (AttributesToBake & Attributes.Color)	!= 0 ? source.colors32	: null;
		clone.normals  = (AttributesToBake & Attributes.Normal) != 0 ? source.normals	: null;
		clone.tangents = (AttributesToBake & Attributes.Tangent)!= 0 ? source.tangents	: null;
		return clone;
	}

	/// <summary>
	/// Attributes to include in the baked mesh.
	/// More will lead to bigger meshes that take more time and memory to create.
	/// </summary>
    public enum Attributes
    {
        /// <summary>
        /// These are bit flags; a value of 0 bakes none of the optional attributes.
        /// </summary>
        Color = 1 << 1,
        Tangent = 1 << 2,
        Normal = 1 << 3,
        UV = 1 << 4,
        UV1 = 1 << 5,
        UV2 = 1 << 6,
    }
	bool AssertSameBatch(IList<SkinnedMeshRenderer> renderers){
		return AssertSameMaterial(renderers) && AssertVertexLimit(renderers);
	}
	bool AssertSameMaterial(IList<SkinnedMeshRenderer> renderers){
		Material first = renderers[0].sharedMaterial ?? renderers[0].material;
		foreach(SkinnedMeshRenderer r in renderers){
			if((r.sharedMaterial ?? r.material) != first) return false;
		}
		return true;
	}
	bool AssertVertexLimit(IEnumerable renderers){
		int vertices = 0;
		foreach(SkinnedMeshRenderer r in renderers){
			vertices+=r.sharedMesh.vertexCount;
		}
		return (vertices <= VertexLimitPerBatch);
	}
}
