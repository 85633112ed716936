/*
 * Shows a texture on a UISprite by wrapping it in a one-sprite atlas, using the base class's
 * set-and-release handling. LoadAsync releases the current texture and queues an asset, which
 * TryLoadQueue loads once the loader allows an image this tick, then applies any material or
 * shader requested while it waited. A sprite whose texture arrives late starts transparent, and
 * Update fades it in at 5 alpha per second, which takes about 0.2 seconds. ShouldDestroy returns
 * true once the sprite points at another atlas.
 */
using UnityEngine;
using com.torvinex.wolf.config;

[RequireComponent(typeof(UISprite))]
public class AutoReleaseTextureSprite : AutoReleaseBase<Texture, UISprite> {
    UIAtlas atlas;

    UnityAsset queuedAsset;
    Shader queuedShader;
    Material queuedMaterial;

    /// <summary>
    /// The loaded texture has arrived, so the queue is cleared. queuedMaterial is kept because
    /// TryLoadQueue applies it after Set.
    /// </summary>
    protected override void SetOnContainer(UISprite container, Texture resource) {
        queuedAsset = null;
        queuedShader = null;
        this.atlas = AtlasUtils.CreateAtlasForTexture(resource, "autoReleaseSprite", container.material, transform);
        container.atlas = atlas;
        container.spriteName = "autoReleaseSprite";
    }

    public void LoadAsync(UnityAsset asset) {
        EnsureContainer();
        if (container) {
            Release();
            // Clearing the atlas is what makes Update keep retrying the queue.
            container.atlas = null;
            queuedAsset = asset;
            TryLoadQueue(false);
            // If the asset is still queued, the load was put off, so the sprite stays hidden until
            // it arrives.
            if (queuedAsset != null) {
                container.alpha = 0;
            }
        }
    }

    /// <summary>
    /// While an asset is queued, this returns the stored material request instead of a live
    /// material.
    /// </summary>
    public Material GetMaterial() {
        if (atlas != null) {
            return atlas.spriteMaterial;
        } else if (queuedAsset != null) {
            return queuedMaterial;
        }

        return null;
    }

    public void SetMaterialToCurrent(Material material) {
        if (atlas != null) {
            UIUtils.ReplaceMaterial(atlas, material);
        } else if (queuedAsset != null) {
            queuedMaterial = material;
        }
    }

    public void SetShaderToCurrent(Shader shader) {
        if (atlas != null) {
            atlas.spriteMaterial.shader = shader;
        } else if (queuedAsset != null) {
            queuedShader = shader;
        }
    }

    protected override void Update() {
        if (queuedAsset != null && container != null && container.atlas == null) {
            TryLoadQueue(true);
        } else {
            if (container && atlas && container.atlas == atlas && container.alpha < 1) {
                container.alpha += Time.deltaTime * 5;
            }
            base.Update();
        }
    }

    void TryLoadQueue(bool doFade) {
        if (queuedAsset != null && container != null && ResourceLoader.Instance.CanLoadImageThisTick(queuedAsset.id)) {
            // Copied before Set, because SetOnContainer clears queuedShader.
            var shader = queuedShader;
            if (doFade) {
                container.alpha = 0;
            }
            Set(ResourceLoader.Instance.Load(queuedAsset, false) as Texture);
            if (queuedMaterial != null && atlas != null) {
                UIUtils.ReplaceMaterial(atlas, queuedMaterial);
            }
            if (shader && atlas) {
                atlas.spriteMaterial.shader = shader;
            }
        }
    }

    protected void RemoveAtlas() {
        if (atlas) {
            if (container) {
                // Resets alpha so a sprite that is reused later is not left partly faded.
                container.alpha = 1;
            }
            Object.Destroy(atlas);
            atlas = null;
        }
    }

    protected override void OnRelease(UISprite container, Texture resource) {
        queuedAsset = null;
        queuedShader = null;
        queuedMaterial = null;
        RemoveAtlas();
        base.OnRelease(container, resource);
    }

    protected override bool ShouldDestroy(UISprite container, Texture resource) {
        return container && atlas && (container.atlas != atlas);
    }
}
