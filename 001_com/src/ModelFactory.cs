/*
 * Keeps pools of ready-made model instances keyed by their template and hands them out, building a
 * fresh instance when the template has no pool or its pool allows it. AllocateModels runs a
 * coroutine that fills a new Pool under the Pools node and gives each instance a Model component.
 * It then bakes the instances' skinned meshes into shared batch objects under the Batches node and
 * hides the instances off screen. The Pools dictionary ties each template to its pool and batches,
 * and Clear destroys both. Released instances are hidden through their OnReleased handler and
 * shown again by GetModel.
 */
using UnityEngine;
using System; //ICloneable
using System.Collections;
using System.Collections.Generic;
using System.Reflection; //PropertyInfo
using System.Text; //StringBuilder


public sealed class ModelFactory : MonoBehaviour
{
	Dictionary<GameObject, ModelFactoryPool> Pools;
	MeshBaker meshBaker;
	
	Transform batchesNode;
	Transform poolsNode;

	bool isAllocating;
	
	void Awake ()
	{
		Pools = new Dictionary<GameObject, ModelFactoryPool>(50);
		meshBaker = new MeshBaker();
		
		batchesNode = new GameObject("Batches").transform;
		batchesNode.parent = transform;
		poolsNode = new GameObject("Pools").transform;
		poolsNode.parent = transform;

		// Baked meshes always keep UVs and keep normals only on High lighting LOD; MeshBaker's
		// clone drops every attribute not listed here.
		meshBaker.AttributesToBake = MeshBaker.Attributes.UV;
		if (WolfDevice.LightingLOD == ELODLevel.High)
		{
			meshBaker.AttributesToBake |= MeshBaker.Attributes.Normal;
		}
	}
	
	public Model GetModel (GameObject template, Vector3? pos = null)
	{
		Model model = null;

		ModelFactoryPool factoryPool;
		// A pooled instance is used only when this template has a pool with at least one free
		// instance.
		if (Pools.TryGetValue(template, out factoryPool) && factoryPool.TemplatePool.NumInstancesLeft > 0)
		{
			PooledObject pooledObject = factoryPool.TemplatePool.Get();
			ReactivatePooledModel(pooledObject);
			model = pooledObject.GetComponent<Model>();

			if (pos.HasValue)
			{
				pooledObject.transform.position = pos.Value;
			}
		}
		else
		{
			// factoryPool is null when the lookup failed; an empty pool whose policy is not
			// CreateNewInstance makes this return null.
			bool buildOnTheFly = (factoryPool == null) || (factoryPool.TemplatePool.EmptyPoolPolicy == Pool.EEmptyPoolPolicy.CreateNewInstance);

			if (buildOnTheFly)
			{
				// The instance keeps the template's rotation and is parented under the factory,
				// not under any pool.
				GameObject instance = Instantiate(template, pos.HasValue ? pos.Value : Vector3.zero, template.transform.rotation) as GameObject;
				instance.transform.parent = transform;
				model = instance.AddComponent<Model>();
			}
		}

		return model;
	}

	/// <summary>
	/// Allocates batched pooled instances of the 'template' model.
	/// </summary>
	/// <param name='template'>Template to clone.</param>
	/// <param name='count'>Count of instances to preallocate.</param>
	/// <param name='parentCanChange'>Flag indicating whether the parent of an instance may change over a pooled instance's lifetime. In these cases, the parent is not restored when the object is released.</param>
	/// <param name="emptyPoolPolicy">Flag indicating what action to take when the pool is out of instances.</param>
	/// <param name="pooledInstanceConstructor">Optional constructor to use on created pooled objects.</param>
	public Coroutine AllocateModels (
							GameObject template,
							int count,
							EntityTag poolTag,
							bool parentCanChange,
							Pool.EEmptyPoolPolicy emptyPoolPolicy = Pool.EEmptyPoolPolicy.CreateNewInstance,
							Action<PooledObject> pooledInstanceConstructor = null)
	{
		return StartCoroutine(AllocateModels_Coroutine(template, count, poolTag, parentCanChange, emptyPoolPolicy, pooledInstanceConstructor));
	}

	private IEnumerator AllocateModels_Coroutine (
							GameObject template,
							int count,
							EntityTag poolTag,
							bool parentCanChange,
							Pool.EEmptyPoolPolicy emptyPoolPolicy,
							Action<PooledObject> pooledInstanceConstructor)
	{
		// With pooling off no pool is made, so GetModel builds every instance on the fly.
		if (!GameFeatures.Instance.Display_UsePooling)
		{
			yield break;
		}

		// A call made while another allocation has the flag set is logged and ignored.
		if (isAllocating)
		{
			Logger.Error(26, "You must wait for AllocateModels to finish before calling it again");
			yield break;
		}
		
		if (count <= 0)
		{
			Logger.Error(26, "ModelFactory.AllocateModels: Count must be greater than 0");
			yield break;
		}

		// Asking for no more than is already pooled does nothing; asking for more discards the old
		// pool and batches and builds count anew, e.g. 5 existing and 8 requested gives 8 new
		// instances.
		int existingCount = GetCountAllocatedForModel(template);

		if (existingCount >= count)
		{
			yield break;
		}

		Clear(template);
		isAllocating = true;

		// Instantiate models
		int instanceCount = count;
		List<GameObject> 	instances 	= new List<GameObject>(instanceCount);
		GameObject		 	poolObject	= new GameObject(template.name);
		poolObject.transform.parent 	= poolsNode;
		Pool 				modelPool	= poolObject.AddComponent<Pool>();
		modelPool.ParentCanChange		= parentCanChange;
		modelPool.EmptyPoolPolicy		= emptyPoolPolicy;
		
		// Runs for each created instance: adds Model, hooks deactivation on release, collects it
		// for baking, then calls the optional constructor.
		Action<PooledObject> addModelComponent = delegate(PooledObject instance)
		{
			instance.gameObject.AddComponent<Model>();
			instance.OnReleased += DeactivatePooledModel;
			instances.Add(instance.gameObject);

			if (pooledInstanceConstructor != null)
			{
				pooledInstanceConstructor(instance);
			}
		};

		modelPool.Allocate(template, instanceCount, addModelComponent);
		// The tag's hash is appended to the pool's name so Clear(EntityTag) can find it by suffix.
		AppendTagToName(modelPool, poolTag);
		
		// Bake instances together
		GameObject[] batches = meshBaker.Bake(instances);
		foreach (GameObject batch in batches)
		{
			AppendTagToName(batch, poolTag);
			batch.transform.parent = batchesNode;
		}
		
		// Store the link
		Pools.Add(template, new ModelFactoryPool(modelPool, batches));
		
		// Hide the instances
		foreach (GameObject instance in instances)
		{
			// Hiding comes after baking, so the meshes are captured before instances move
			// offscreen and deactivate.
			DeactivatePooledModel(instance.GetComponent<PooledObject>());
		}
		
		isAllocating = false;
	}

	public void Clear (EntityTag tag)
	{
		Clear(delegate (GameObject a)
			{
				// Pools[a] cannot miss here because a is a key taken from the dictionary being
				// iterated.
				return MatchesTag(Pools[a].TemplatePool, tag);
			});
	}

	public void Clear (GameObject template)
	{
		Clear(delegate (GameObject a)
			{
				return a == template;
			});
	}

	void Clear (Predicate<GameObject> predicate)
	{
		// Do not remove while iterating
		List<GameObject> keystoRemove = new List<GameObject>();

		foreach (var kvp in Pools)
		{
			Pool 	pool = kvp.Value.TemplatePool;
						
			if (predicate(kvp.Key))
			{
				foreach (GameObject batch in kvp.Value.Batches)
				{
					Destroy(batch);
				}
				
				Destroy(pool.gameObject);

				keystoRemove.Add(kvp.Key);
			}
		}	

		keystoRemove.ForEach(a => Pools.Remove(a));
	}

	bool MatchesTag (UnityEngine.Object element, EntityTag tag)
	{
		// Matching is by name suffix only, so a name that ends with the tag hash's digits matches.
		string hash = tag.GetHashCode().ToString();
		return element.name.EndsWith(hash);
	}

	void AppendTagToName (UnityEngine.Object element, EntityTag poolTag)
	{
		element.name += poolTag.GetHashCode().ToString();
	}

	void ReactivatePooledModel (PooledObject instance)
	{
		instance.gameObject.SetActive(true);
		foreach(var animation in instance.GetComponentsInChildren<Animation>())
		{
			animation.enabled = true;
		}
	}

	void DeactivatePooledModel (PooledObject instance)
	{
		// Moved offscreen and animations stopped before deactivating; ReactivatePooledModel turns
		// animations back on.
		instance.transform.position = Constants.OFFSCREEN_LOCATION;
		foreach (Animation animation in instance.GetComponentsInChildren<Animation>())
		{
			animation.enabled = false;
		}
		instance.gameObject.SetActive(false);
	}

	public bool IsModelAllocated (GameObject template)
	{
		// Returns false for a null or destroyed template without using it as a dictionary key.
		return template && Pools.ContainsKey(template);
	}

	public int GetCountAllocatedForModel(GameObject template)
	{
		int count = 0;
		ModelFactoryPool factoryPool;
		if (Pools.TryGetValue(template, out factoryPool))
		{
			// Reports the pool's own Count; a template with no pool gives 0.
			count = factoryPool.TemplatePool.Count;
		}
		return count;
	}
}

/// <summary>
/// Pairs a template's pool with the batch objects baked from its instances, so Clear can destroy
/// them together.
/// </summary>
public class ModelFactoryPool
{
	public ModelFactoryPool (Pool pool, GameObject[] batches)
	{
		TemplatePool = pool;
		Batches		 = batches;
	}

	public Pool 	TemplatePool { get; private set; }
	public GameObject[] Batches { get ; private set; }
}
