/*
 * Post-processes the camera image through a material built from the assigned shader, or copies it
 * unchanged when there is no material. Start builds that material only when a shader is set and no
 * material was assigned.
 */
using UnityEngine;

public class CameraShaderEffect : MonoBehaviour
{
    public Shader Shader;
    public Material mat;

    public void Start()
    {
        if (this.Shader && !this.mat)
        {
            this.SetShader(this.Shader);
        }
    }

    /// <summary>
    /// Replaces mat with a new Material built from the given shader.
    /// </summary>
    public void SetShader(Shader shader)
    {
        this.Shader = shader;
        this.mat = new Material(shader);
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (this.mat)
        {
            Graphics.Blit(source, destination, this.mat);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }
}
