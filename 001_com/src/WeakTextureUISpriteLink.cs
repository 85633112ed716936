/*
 * Shows the linked texture on a UISprite by wrapping it in a generated single-sprite atlas.
 * TryPopulateAtlas loads the texture, replaces any earlier atlas, sizes the sprite entry to the
 * texture and binds it. Shaders set through PostShader or SetShaderToCurrent go on the atlas
 * material. Clean detaches the sprite and destroys the atlas object.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UISprite))]
public class WeakTextureUISpriteLink : WeakTextureLink
{
    private const string SpriteName = "Sprite";

    private string lastTextureGuid;
    private UIAtlas atlas;
    private Shader queuedShader;

    public Shader PostShader; //shader (effect) we apply to the sprite after doing the initial bind, this sets the shader, but keeps the sprites atlas, which OnStart/OnEnable normally stomp

    public WeakTextureUISpriteLink() { }

    protected override void PopulateForPlayMode()
    {
        // Play mode builds no atlas while the sprite already has one from any source.
        if (atlas == null && GetComponent<UISprite>().atlas == null)
        {
            TryPopulateAtlas();
        }
    }

    protected override void PopulateForEditMode()
    {
        if (TryPopulateAtlas())
        {
            UIPanel panel = UIPanel.Find(this.transform, false);
            panel.Invalidate(true);
        }
    }

    private bool TryPopulateAtlas()
    {
        // The GUID is recorded before loading, so a failed load is not retried until
        // MainTextureGUID changes.
        if (lastTextureGuid == MainTextureGUID) return false;
        lastTextureGuid = MainTextureGUID;

        Texture loadedTexture = TryLoadMainTexture();
        if (loadedTexture != null)
        {
            if (atlas)
            {
                DestroyImmediate(atlas.gameObject);
            }

            // The atlas exposes the whole texture as one sprite named by SpriteName, whose size is
            // set below.
            atlas = AtlasUtils.CreateAtlasForTexture(loadedTexture, SpriteName);
            atlas.gameObject.name = "TexturePreviewAtlas";
            // HideAndDontSave keeps the generated atlas object out of the hierarchy and out of
            // saved scenes.
            atlas.gameObject.hideFlags = HideFlags.HideAndDontSave;

            if (PostShader && atlas.spriteMaterial)
            {
                atlas.spriteMaterial.shader = PostShader;
            }

            UISprite sprite = GetComponent<UISprite>();
            if (sprite)
            {
                UISpriteData temp = atlas.GetSprite(SpriteName);
                if (temp != null)
                {
                    temp.width = loadedTexture.width;
                    temp.height = loadedTexture.height;

                    sprite.spriteName = SpriteName;
                    sprite.atlas = atlas;

                    // A shader queued before the atlas existed wins over PostShader, since it is
                    // applied last.
                    if(queuedShader != null)
                    {
                        atlas.spriteMaterial.shader = queuedShader;
                    }
                }
            }

            return true;
        }

        Clean();
        return false;
    }

    public void SetShaderToCurrent(Shader shader)
    {
        //if we aren't loaded yet, queue it to be applied later, otherwise apply it immediately
        if(atlas != null)
        {
            atlas.spriteMaterial.shader = shader;
        }
        else
        {
            queuedShader = shader;
        }
    }

    protected override void Clean()
    {
        if(atlas)
        {
            // The sprite is detached first so it does not keep pointing at the destroyed atlas.
            UISprite sprite = GetComponent<UISprite>();
            if(sprite)
            {
                sprite.atlas = null;
            }

            GameObjectUtils.Destroy(atlas.gameObject);
        }

        base.Clean();
    }
}
