/*
 * Applies the linked texture to this object's Renderer through a material it creates from
 * MaterialShader. On failure or clean, it removes that material from the renderer and destroys it.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Renderer))]
public class WeakTextureRendererLink : WeakTextureLink
{
    public Shader MaterialShader;

    private Material material;

    public WeakTextureRendererLink() {}

    protected override void PopulateForPlayMode()
    {
        // In play mode an existing material short-circuits the attempt, and the false result sends
        // OnPopulated into Clean.
        OnPopulated(material == null && TryPopulateMaterial());
    }

    protected override void PopulateForEditMode()
    {
        OnPopulated(TryPopulateMaterial());
    }

    private bool TryPopulateMaterial()
    {
        bool success = false;
        if (MaterialShader == null) return false;

        success = false;
        Texture loadedTexture = TryLoadMainTexture();
        if (loadedTexture != null)
        {
            if(!material)
            {
                material = new Material(MaterialShader);
            }

            // DontSave keeps the generated material out of saved scenes and assets.
            material.hideFlags = HideFlags.DontSave;

            material.shader = MaterialShader;
            material.mainTexture = loadedTexture;

            success = true;
        }

    return success;
}

    private void OnPopulated(bool success)
    {
        if(success)
        {
            Renderer rend = GetComponent<Renderer>();
            if(rend) rend.material = material;
        }
        else
        {
            Clean();
        }
    }

    protected override void Clean ()
    {
        if(material)
        {
            Renderer rend = GetComponent<Renderer>();
            // Reading material in edit mode would create a material instance, so the shared
            // material is compared and cleared there instead.
            if (Application.isPlaying)
            {
                if(rend && rend.material == material) rend.materials = new Material[0];
            }
            else
            {
                if(rend && rend.sharedMaterial == material) rend.sharedMaterials = new Material[0];
            }

            // The material is destroyed only after the renderer stops using it.
            GameObjectUtils.Destroy(material);
        }

        base.Clean();
    }
}
