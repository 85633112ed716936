/*
 * At Start, gives each child renderer its own copy of its shared material with renderQueue set,
 * and destroys those copies in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
    public int renderQueue = 3000;
	[SerializeField] private bool includeInactive = false;

    readonly List<Material> mMats = new List<Material>();

    void Start()
    {
        Renderer[] rens = GetComponentsInChildren<Renderer>(includeInactive);
        foreach (var ren in rens)
        {
            if (ren != null)
            {
                // Copying leaves the shared material unchanged for other renderers; the copies are
                // tracked so that OnDestroy can free them.
                Material ourMat = new Material(ren.sharedMaterial);
                ourMat.renderQueue = renderQueue;
                ren.material = ourMat;

                mMats.Add(ourMat);
            }
        }
    }

    void OnDestroy()
    {
        mMats.ForEach(a => Destroy(a));
    }
}
