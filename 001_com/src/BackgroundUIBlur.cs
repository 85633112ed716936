/*
 * Shows a full-screen texture behind dialogs, blurs it when the device supports it, and fades it
 * in and out. EnsureInit lazily adds a UITexture and a BackgroundUIAcclerometer to this object.
 * GetOrCreateRenderSource supplies the texture, BlurIn starts the fade-in, and Update then blurs
 * again each frame while raising the parallax multiplier. BlurOut lowers alpha until the object is
 * deactivated and the source released. inOutDirection holds the state: 1 fading in, −1 fading out,
 * 0 idle.
 */
using UnityEngine;

public class BackgroundUIBlur : MonoBehaviour
{
    Texture renderSource;
    Material material;
    UITexture uiTexture;
    BackgroundUIAcclerometer accelBackground;
    /// <summary>
    /// Seconds elapsed in the current fade-in, capped at the fade duration.
    /// </summary>
    float blurInTime;
    int inOutDirection;

    private void EnsureInit()
    {
        if (this.uiTexture)
        {
            return;
        }

        this.uiTexture = this.gameObject.AddComponent<UITexture>();
        // The far z position and very low depth place the texture behind the other widgets.
        this.uiTexture.transform.localPosition = new Vector3(0,0,1000);
        this.uiTexture.depth = -10000;
        this.accelBackground = this.gameObject.AddComponent<BackgroundUIAcclerometer>();
        this.accelBackground.SetToScreenSize();

        if (!this.material)
        {
            // The material is created once and kept across calls; OnDestroy destroys it.
            this.material = new Material(Shader.Find("TorviNex/BlurPass"));
        } 
    }

    public void BlurIn(Texture render)
    {
        // A different texture replaces the current one, so the old source is released first.
        if (render != this.renderSource)
        {
            this.CleanSourceTexture();
            this.renderSource = render;
            this.uiTexture.mainTexture = render;
        }

        this.EnsureInit();

        this.gameObject.SetActive(true);

        this.blurInTime = 0.0f;
        this.inOutDirection = 1;
        this.uiTexture.alpha = 1f;

        if (this.accelBackground != null)
        {
            // Multiplier 0 returns the widget to its base size and centre; Update then grows it
            // during the fade-in.
            this.accelBackground.SetMultiplier(0);
            this.accelBackground.ResetInput();
        }

        this.DoBlurPass(3);
    }

    void Update()
    {
        if (this.inOutDirection > 0)
        {
            // The fade lasts at least half a second; a DialogFadeIn of 0.3 becomes 0.5.
            float dialogFadeInTime = Mathf.Max(0.5f, RootUI.Instance.DialogFadeIn);

            if (this.blurInTime < dialogFadeInTime)
            {
                // The texture is blurred in place again every frame, so the blur deepens over the
                // fade-in.
                this.DoBlurPass(6.5f);
                this.blurInTime += Time.deltaTime;

                if (this.blurInTime >= dialogFadeInTime)
                {
                    this.blurInTime = dialogFadeInTime;
                    this.inOutDirection = 0;
                }

                // Example: 0.25 s into a 0.5 s fade gives 0.5, and EaseInOut(0, 1, 0.5) = 0.5.
                float percent = BackgroundUIAcclerometer.EaseInOut(0, 1, Mathf.Clamp(this.blurInTime / dialogFadeInTime, 0, 1));

                if (this.accelBackground != null)
                {
                    this.accelBackground.SetMultiplier(percent);
                }
            }
        }
        else if (this.inOutDirection < 0)
        {
            if (this.uiTexture && this.uiTexture.alpha > 0)
            {
                // Alpha falls by 2 per second, so a fade-out from full takes about half a second.
                this.uiTexture.alpha -= Time.deltaTime * 2;

                if (this.accelBackground != null)
                {
                    // (alpha − 0.5) × 2 maps alpha 1 to 1 and 0.5 to 0. Below that, SetMultiplier
                    // clamps to 0 and resets input, so the parallax is gone by the midpoint of the
                    // fade.
                    this.accelBackground.SetMultiplier((this.uiTexture.alpha - 0.5f) * 2);
                }
            }
            else
            {
                this.inOutDirection = 0;
                this.gameObject.SetActive(false);
                this.CleanSourceTexture();
            }
        }
    }
    
    void DoBlurPass(float spread = 1f)
    {
        // Only a created RenderTexture is blurred; any other source is shown as it is.
        if (WolfDevice.IsBlurSupported())
        {
            RenderTexture texture = this.renderSource as RenderTexture;

            if (texture != null)
            {
                if (!texture.IsCreated())
                {
                    return;
                }

                if (this.material)
                {
                    this.material.SetFloat("Spread", spread);
                }

                RenderTexture previous = RenderTexture.active;
                RenderTexture.active = texture;
                // Downsamples to a quarter per side (1920x1080 becomes 480x270); blitting back up
                // to full size adds to the blur.
                RenderTexture temp = RenderTexture.GetTemporary((int)(texture.width * 0.25f), (int)(texture.height * 0.25f), 0);
                
                if (temp == null)
                {
                    return;
                }

                if (this.material)
                {
                    Graphics.Blit(texture, temp, this.material);
                }
                else
                {
                    Graphics.Blit(texture, temp);
                }

                // Marks the old contents as not needing preservation before they are overwritten.
                texture.DiscardContents();
                Graphics.Blit(temp, texture);

                RenderTexture.ReleaseTemporary(temp);
                // Restores whatever render target was active before the pass.
                RenderTexture.active = previous;
            }
        }
    }

    public void BlurOut()
    {
        if (!this.uiTexture)
        {
            return;
        }

        this.inOutDirection = -1;
    }

    public void BlurOutImmediate()
    {
        if (!this.uiTexture)
        {
            return;
        }

        this.inOutDirection = 0;
        this.gameObject.SetActive(false);
        this.CleanSourceTexture();
    }

    public Texture GetOrCreateRenderSource()
    {
        this.EnsureInit();

        if (this.renderSource == null)
        {
            if (WolfDevice.IsBlurSupported())
            {
                // Screen-sized with a 16-bit depth buffer for the cameras to render into;
                // CleanSourceTexture returns it with ReleaseTemporary.
                this.renderSource = RenderTexture.GetTemporary (Screen.width, Screen.height, 16);
            }
            else if(RootUI.Instance.BlurredBackground != null)
            {
                // The shared background is not owned here; CleanSourceTexture does not destroy it
                // while RootUI still holds one.
                this.renderSource = RootUI.Instance.BlurredBackground;
            }
            else
            {
                // Last resort: a 2x2 black texture stretched over the screen.
                Texture2D texture = new Texture2D(2, 2);

                for (int x = 0; x < texture.width; x++)
                {
                    for (int y = 0; y < texture.height; y++)
                    {
                        texture.SetPixel(x, y, Color.black);
                    }
                }

                texture.Apply();
                this.renderSource = texture;
            }

            this.uiTexture.mainTexture = this.renderSource;
        }

        return this.renderSource;
    }

    private void OnDestroy()
    {
        this.CleanSourceTexture();

        if (this.material)
        {
            GameObject.Destroy(this.material);
        }
    }

    private void CleanSourceTexture()
    {
        if (this.uiTexture)
        {
            this.uiTexture.mainTexture = null;
        }

        // Disposal follows how the source was obtained: a temporary RenderTexture is released, a
        // texture created here is destroyed, and a shared background is left alone.
        if (this.renderSource)
        {
            if (WolfDevice.IsBlurSupported())
            {
                RenderTexture texture = this.renderSource as RenderTexture;

                if (texture != null)
                {
                    RenderTexture.ReleaseTemporary(texture);
                }
            }
            else if (RootUI.Instance.BlurredBackground == null)
            {
                GameObject.Destroy(this.renderSource);
            }

            this.renderSource = null;
        }
    }
}
