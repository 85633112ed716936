/*
 * Sets the resource as the UITexture's main texture, and reports it for destruction once the
 * widget shows a different texture.
 */
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class AutoReleaseUITexture : AutoReleaseBase<Texture, UITexture> {
    protected override void SetOnContainer(UITexture container, Texture resource) {
		container.mainTexture = resource;
    }

    protected override bool ShouldDestroy(UITexture container, Texture resource) {
        return container && (container.mainTexture != resource);
    }
}
