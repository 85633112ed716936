/*
 * Reference-counts Unity objects so a shared resource is destroyed only when its last holder
 * releases it. Each retained object has one record, indexed both by the object and by the id it
 * was first retained under, so FindRetained can look it up by id. Release lowers the count. At
 * zero it drops both index entries and destroys the object, first freeing GPU memory for render
 * textures.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourcePool
{
    private Dictionary<string, RetainedResource> retainsById = new Dictionary<string, RetainedResource>();
    private Dictionary<Object, RetainedResource> retainsByResource = new Dictionary<Object, RetainedResource>();

    public ResourcePool()
    {
    }

    /// <summary>
    /// Returns null when the id is unknown or was unmapped by a full release.
    /// </summary>
    public Object FindRetained(string id)
    {
        var res = (RetainedResource) null;

        if (this.retainsById.TryGetValue(id, out res))
        {
            return res.Resource;
        }

        return null;
    }

    public void Retain(string id, Object resource)
    {
        if (resource == null)
        {
            return;
        }
        // An object already retained only gains a count; the id passed now is ignored and its
        // record keeps the first id.
        if (this.retainsByResource.ContainsKey(resource))
        {
            this.retainsByResource[resource].Count++;
        }
        else
        {
            RetainedResource retainedResource = new RetainedResource();
            retainedResource.Id = id;
            retainedResource.Count = 1;
            retainedResource.Resource = resource;

            // If another object already holds this id, the id index now points here, while the
            // older record stays reachable by object only.
            this.retainsById[id] = retainedResource;
            this.retainsByResource[resource] = retainedResource;
        }
    }

    public void Release(Object resource)
    {
        if (resource == null)
        {
            return;
        }

        if (this.retainsByResource.ContainsKey(resource))
        {
            RetainedResource retainedResource = this.retainsByResource[resource];
            retainedResource.Count -= 1;

            if (retainedResource.Count <= 0)
            {
                RetainedResource byId;
                // Removing the id entry only when it still maps to this record keeps a newer
                // object retained under the same id findable.
                if (this.retainsById.TryGetValue(retainedResource.Id, out byId) && byId == retainedResource)
                {
                    this.retainsById.Remove(retainedResource.Id);
                }
                this.retainsByResource.Remove(resource);
                this.OnFullyReleased(resource);
            }
        }
        else
        {
            // An object that was never retained, or is already fully released, is destroyed at
            // once.
            this.OnFullyReleased(resource);
        }
    }

    private void OnFullyReleased(Object resource)
    {
        // A render texture must give up its GPU memory before the object itself is destroyed. No
        // temporary is ever retained, so none goes back to the temporary pool.
        if (resource is RenderTexture)
        {
            RenderTexture rt = (RenderTexture)resource;
            rt.Release();
            GameObjectUtils.Destroy(resource);
        }
        else
        {
            bool forceDestroyResouce = true;

            if (forceDestroyResouce)
            {
                GameObjectUtils.Destroy(resource);
            }
        }
    }

    public string GetDebugReportString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.AppendLine("Resource pool report:");

        foreach (RetainedResource rr in this.retainsByResource.Values)
        {
            Object resource = rr.Resource;
            sb.AppendFormat("Res: {0} ({1}), count: {2} name:{3}\n", rr.Id, (resource != null) ? resource.ToString() : "NULL", rr.Count, (resource != null) ? resource.name : string.Empty);
        }

        sb.AppendFormat("Total resources: {0}", this.retainsByResource.Count.ToString());

        return sb.ToString();
    }

    private class RetainedResource
    {
        public string Id;
        public int Count;
        public Object Resource;
    }
}
