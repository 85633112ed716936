/*
 * Keeps one resource applied to a sibling component and hands it back to ResourceLoader once it is
 * no longer needed. Set releases the previous resource, finds the container if it is missing, then
 * stores the new resource and applies it through the subclass's SetOnContainer. Each frame, Update
 * asks the subclass's ShouldDestroy whether the container has moved on. If so, it destroys this
 * component, and OnDestroy then releases the resource.
 */
using System;
using UnityEngine;

public abstract class AutoReleaseBase<RESOURCETYPE, CONTAINERTYPE> : MonoBehaviour
    where RESOURCETYPE : UnityEngine.Object
    where CONTAINERTYPE : Component
{
	protected RESOURCETYPE resource;
	protected CONTAINERTYPE container;
	
    protected abstract void SetOnContainer(CONTAINERTYPE container, RESOURCETYPE resource);
	protected abstract bool ShouldDestroy(CONTAINERTYPE container, RESOURCETYPE resource);

	protected void Awake() 
	{
		EnsureContainer();
	}

	protected void EnsureContainer() 
	{
		if (container == null) 
		{
			container = GetComponent<CONTAINERTYPE>();
		}
	}

	public virtual void Set(RESOURCETYPE resource) 
	{
		// Releasing first means that a null or destroyed argument still returns the old resource
		// and leaves this component holding nothing.
		this.Release();
		
		if (!container)
		{
			container = GetComponent<CONTAINERTYPE>();
		}
		            
        if (resource)
        {
			this.resource = resource;
			this.SetOnContainer(this.container, resource);
        }
	}

	protected virtual void Update() 
	{
		if (container != null) 
		{
			if(ShouldDestroy(container, resource))	
			{
				Destroy(this);
			}
		}
	}

	protected void Release() 
	{
		if (resource != null) 
		{
            OnRelease(container, resource);
            resource = null;
		}
	}

	private void OnDestroy() 
	{
		Release();
	}

    protected virtual void OnRelease(CONTAINERTYPE container, RESOURCETYPE resource)
    {
        
        if (ResourceLoader.HasInstance())
        {
            ResourceLoader.Instance.Release(resource);
        }
    }
}
