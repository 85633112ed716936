/*
 * Applies a Texture2D as the main texture of the sibling Renderer's material. The base destroys
 * this component once that material shows a different texture.
 */
using UnityEngine;

public class AutoReleaseTexture : AutoReleaseBase<Texture2D, Renderer>
{
    #region implemented abstract members of AutoReleaseBase

    protected override void SetOnContainer(Renderer container, Texture2D resource)
    {
        container.material.mainTexture = resource;
    }

    protected override bool ShouldDestroy(Renderer container, Texture2D resource)
    {
        return container && container.material.mainTexture != resource;
    }

    #endregion
}
