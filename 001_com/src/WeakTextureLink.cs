/*
 * Base component that holds a texture by GUID and loads it on demand instead of referencing it
 * directly. Update keeps calling Populate while nothing is loaded, within ResourceLoader's
 * per-tick image budget in play mode. Subclasses override the populate hooks and call
 * TryLoadMainTexture. Clean returns the texture to ResourceLoader, and OnDestroy also runs it.
 */
using System.Collections.Generic;

using UnityEngine;

[ExecuteInEditMode]
public abstract class WeakTextureLink : GuidReferencer
{
    public string MainTextureGUID;

    private Texture loadedResource;

    protected WeakTextureLink() {}

    protected virtual void Start()
    {

    }

    public virtual void Populate()
    {
        if (!string.IsNullOrEmpty(MainTextureGUID))
        {
            if (Application.isPlaying)
            {
                PopulateForPlayMode();
            }
            else
            {
                PopulateForEditMode();
            }
        }
        else
        {
            // An empty GUID unloads whatever was loaded.
            Clean();
        }
    }

    protected virtual void PopulateForPlayMode() {}
    protected virtual void PopulateForEditMode() {}

    protected virtual void Update()
    {
        if (loadedResource == null && !string.IsNullOrEmpty(MainTextureGUID))
        {
            // Outside play mode the per-tick budget is bypassed.
            if (ResourceLoader.Instance.CanLoadImageThisTick(MainTextureGUID) || !Application.isPlaying)
            {
                ResourceLoader.Instance.ImageLoadsThisTick++;
                Populate();

                if (loadedResource == null)
                {
                    Logger.ErrorCh ("UI", "Failed to load texture resource: " + MainTextureGUID);
                    // A failed load gives its slot back to the tick budget, and the next Update
                    // tries again.
                    ResourceLoader.Instance.ImageLoadsThisTick--;
                }
            }
        }
    }

    protected Texture TryLoadMainTexture()
    {
        Texture texture = null;
        // Loading only happens in play mode; in edit mode this returns null.
        if (Application.isPlaying)
        {
            // The previous texture is released to ResourceLoader before loading again.
            if (loadedResource != null)
            {
                CleanLoadedResource();
            }

            loadedResource = texture = ResourceLoader.Instance.Load(MainTextureGUID) as Texture;

        if (loadedResource == null)
        {
            Logger.ErrorCh("UI", "Failed to load texture resource: " + MainTextureGUID);
        }
    }

    return texture;
}

    public virtual List<string> GetTextureIds()
    {
        List<string> guids = new List<string>();
        if(!string.IsNullOrEmpty(MainTextureGUID))guids.Add(MainTextureGUID);
        return guids;
    }

    protected virtual void Clean()
    {
        CleanLoadedResource();
    }

    protected void CleanLoadedResource()
    {
        // ResourceLoader may no longer exist at teardown; the field is cleared either way.
        if(loadedResource && ResourceLoader.HasInstance())
        {
            ResourceLoader.Instance.Release(loadedResource);
        }

        loadedResource = null;
    }

    protected virtual void OnDestroy()
    {
        // We have to destroy this in OnDestroy instead of OnDisable because unity
        // kind of sucks and and OnDisable can happen when a scene is unloaded. After
        // a scene is unloaded the you can't destroy gameobjects (which we do in this call)
        Clean();
    }

    /// <summary>
    /// Reports the same single GUID as GetTextureIds, or none when it is empty.
    /// </summary>
    public override List<string> GetGuids()
    {
        List<string> guids = new List<string>();
        if (!string.IsNullOrEmpty(MainTextureGUID)) guids.Add(MainTextureGUID);
        return guids;
    }

}
