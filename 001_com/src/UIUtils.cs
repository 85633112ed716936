/*
 * Static helpers for NGUI widgets. They stretch a widget across its parent, reset scroll views now
 * or a few frames later, and push a transform back inside the screen. They add marker components
 * only when missing, and switch a sprite between grayscale and normal shaders or materials by one
 * of three routes, depending on whether it has a texture-sprite component, an atlas, or a weak
 * texture link. A transparent texture is created once and shared.
 */
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using com.torvinex.wolf;
using com.torvinex.wolf.config;

public static class UIUtils
{
	/// <summary>
	/// Name given to generated grayscale atlases; CleanGrayscale finds them among the sprite's
	/// children by this name.
	/// </summary>
	private const string GRAYSCALE_ATLAS_NAME = "FakeGrayscaleAtlas***";

	/// <summary>
	/// Channel values are given as 0-255 and divided by 255 into Unity's 0-1 range.
	/// </summary>
	public static Color YellowColor = new Color(235.0f / 255.0f, 165.0f / 255.0f, 53.0f / 255.0f);
	public static Color RedColor = new Color(173.0f / 255.0f, 38.0f / 255.0f, 27.0f / 255.0f);
	
	/// <summary>
	/// Anchors the left and right edges to the parent with zero offset and frees top and bottom, so
	/// the width follows the parent on every update; does nothing without a UIWidget.
	/// </summary>
	public static void StretchWidgetWidth(Transform target)
	{
		UIWidget widget = target.GetComponent<UIWidget>();
		
		if (widget)
		{
			Transform parent = target.parent;
			
			widget.leftAnchor.target = parent;
			widget.leftAnchor.absolute = 0;
			
			widget.rightAnchor.target = parent;
			widget.rightAnchor.absolute = 0;

			widget.topAnchor.target = null;
			widget.bottomAnchor.target = null;
			
			widget.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
			widget.UpdateAnchors();
			
			widget.Invalidate(true);
		}	
	}

	public static void StretchWidgetWidthHack(Transform target)
	{
		StretchWidgetWidth(target);
		
		//since we're trying to avoid flash when switching CustomizeSelectionTray widgets
		//we need to delay the widget invalidation until after the next layout after the inactive/active switch
		UIWidget widget = target.GetComponent<UIWidget>();		
		if (widget)
		{
			widget.StartCoroutine(DelayStretchWidget(widget));
		}
	}
	
	/// <summary>
	/// Waits two frames before marking the widget changed and invalidating it.
	/// </summary>
	public static System.Collections.IEnumerator DelayStretchWidget(UIWidget widget)
	{
		yield return null;
		yield return null;
		widget.MarkAsChanged();
		widget.Invalidate(true);
	}
	
	/// <summary>
	/// Instant mode recomputes bounds and resets right away; otherwise a coroutine on the scroll
	/// view does it after two fixed updates.
	/// </summary>
	public static void ResetScrollViewPosition(UIScrollView scrollView, bool instant=false)
	{
		if (scrollView != null)
		{
			if (instant)
			{
				scrollView.InvalidateBounds();
				scrollView.ResetPosition();
			}
			else 
			{
				scrollView.StartCoroutine(resetScrollViewPositionEnumerator(scrollView));
			}	
		}
	}
	
	static System.Collections.IEnumerator resetScrollViewPositionEnumerator(UIScrollView scrollView)
	{
		yield return new WaitForFixedUpdate();
		
		//it seems that the more complex dimensions of certain cards require us to wait an additional frame
		//for the bounds to finish updating before we reset the position
		yield return new WaitForFixedUpdate();
		
		// The scroll view may have been destroyed during the wait.
		if(scrollView != null)
		{
			scrollView.InvalidateBounds();
			scrollView.ResetPosition();
		}
	}

	/// <summary>
	/// Measures the target's widgets in its panel's space against half the screen size minus
	/// padding; with a width of 1024 and padding 10 the limit is 502, so min.x -520 gives offset.x
	/// 18. Moves the target by the offset and returns it, which is zero when it already fits.
	/// </summary>
	public static Vector3 ClampWithinScreen(Transform target, float padding=0f, bool includeInactive=true)
	{
		Vector3 offset = Vector3.zero;
		UIPanel panel = UIPanel.Find(target);

		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(panel.transform, target, includeInactive);

		float halfScreenWidth = RootUI.Instance.Width * 0.5f - padding;
		float halfScreenHeight = RootUI.Instance.Height * 0.5f - padding;

		if (bounds.min.x < -halfScreenWidth)
		{
			offset.x = -halfScreenWidth - bounds.min.x;
		}
		else if (bounds.max.x > halfScreenWidth)
		{
			offset.x = halfScreenWidth - bounds.max.x;
		}

		if (bounds.min.y < -halfScreenHeight)
		{
			offset.y = -halfScreenHeight - bounds.min.y;
		}
		else if (bounds.max.y > halfScreenHeight)
		{
			offset.y = halfScreenHeight - bounds.max.y;
		}

		if (offset.x != 0 || offset.y != 0)
		{
			target.localPosition += offset;
		}
		return offset;
	}
	
	public static void UpdateAllAnchors(GameObject gameObject)
	{
		foreach (UIWidget w in gameObject.GetComponentsInChildren<UIWidget>())
		{
			w.UpdateAnchors();
		}
	}

	public static void MakeUISceneLoadPersisted(GameObject go)
	{
		if (go.GetComponent<SAUISceneLoadPersisted>() == null)
		{
			go.AddComponent<SAUISceneLoadPersisted>();
		}
	}
	
	public static void MakeUIPassthrough(Collider c)
	{
		if (c.GetComponent<SAUITouchHitPassThough>() == null)
		{
			c.gameObject.AddComponent<SAUITouchHitPassThough>();
		}
	}

	/// <summary>
	/// Returns false only when no route applied, for example an atlas sprite with missing sprite
	/// data or texture.
	/// </summary>
	public static bool Grayscale(this UISprite sprite)
	{
		AutoReleaseTextureSprite sceneLoadReleaseSprite = sprite.GetComponent<AutoReleaseTextureSprite>();
		
		if (sceneLoadReleaseSprite)
		{
			sceneLoadReleaseSprite.SetShaderToCurrent(Shader.Find("BWShader (SoftClip)"));
			return true;
		}

		if (sprite.atlas)
		{
			UISpriteData spriteData = sprite.GetAtlasSprite();
			Texture texture = sprite.atlas.texture;

			if (spriteData != null && texture != null)
			{
				// Render-texture atlases have the shader changed on the atlas's own material
				// rather than on a new atlas.
				if (texture is RenderTexture)
				{
					sprite.atlas.spriteMaterial.shader = Shader.Find("BWShader (SoftClip)");
				}
				else
				{
					// Other textures get a new single-sprite atlas with a grayscale material,
					// named so that CleanGrayscale can find it, and the original sprite data is
					// copied into it.
					Material material = new Material(Shader.Find("BWShader (SoftClip)"));
					material.mainTexture = texture;
					
					UIAtlas newAtlas = AtlasUtils.CreateAtlasForTexture(texture, spriteData.name, material, sprite.transform);
					newAtlas.name = GRAYSCALE_ATLAS_NAME;
					
					UISpriteData newSpriteData = newAtlas.GetSprite(spriteData.name);
					newSpriteData.CopyFrom(spriteData);
					
					sprite.atlas = newAtlas;
				}

				return true;
			}
		}
		else
		{
			WeakTextureUISpriteLink link = sprite.GetComponent<WeakTextureUISpriteLink>();
			if (link)
			{
				link.SetShaderToCurrent(Shader.Find("BWShader (SoftClip)"));
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Uses a copy of the given material, with the atlas's current texture as its main texture.
	/// </summary>
	public static void ReplaceMaterial(this UIAtlas atlas, Material material)
	{
		Texture original = atlas.texture;
		atlas.spriteMaterial = new Material(material);
		atlas.spriteMaterial.mainTexture = original;
	}
	
	public static Material GetMaterial(UISprite sprite)
	{
		AutoReleaseTextureSprite sceneLoadReleaseSprite = sprite.GetComponent<AutoReleaseTextureSprite>();
		
		if (sceneLoadReleaseSprite)
		{
			return sceneLoadReleaseSprite.GetMaterial();
		}
		else
		{
			if (!sprite.atlas)
				return null;
			
			return sprite.atlas.spriteMaterial;
		}
	}

	public static void ResetMaterial(this UISprite sprite, Material newMaterial)
	{
		AutoReleaseTextureSprite sceneLoadReleaseSprite = sprite.GetComponent<AutoReleaseTextureSprite>();
		
		if (sceneLoadReleaseSprite)
		{
			sceneLoadReleaseSprite.SetMaterialToCurrent(newMaterial);
		}
		else
		{
			if (!sprite.atlas)
				return;
			
			// The atlas returned by ResourceLoader.Instantiate gets the new material and replaces
			// the sprite's atlas.
			UIAtlas atlas = ResourceLoader.Instantiate(sprite.atlas) as UIAtlas;
			atlas.ReplaceMaterial(newMaterial);
			sprite.atlas = atlas;
		}
	}
	
	public static void UnsetGrayscale(this UISprite sprite)
	{
		// Acts only on sprites that have an atlas with sprite data and a texture, and an
		// AutoReleaseTextureSprite component; the shader is set on the atlas material.
		if (sprite != null && sprite.atlas)
		{
			UISpriteData spriteData = sprite.GetAtlasSprite();
			Texture texture = sprite.atlas.texture;

			if (spriteData != null && texture != null)
			{
				AutoReleaseTextureSprite sceneLoadReleaseSprite = sprite.GetComponent<AutoReleaseTextureSprite>();
				if (sceneLoadReleaseSprite)
				{
					sprite.atlas.spriteMaterial.shader = Shader.Find("Unlit/Transparent Colored");
				}
			}
		}
	}
	
	public static void CleanGrayscale(UISprite sprite)
	{
		Transform parentTranform = sprite.transform;		

		for (int i = parentTranform.childCount-1; i >= 0; --i)
		{			
			Transform child = parentTranform.GetChild(i);
			
			if (child.name == GRAYSCALE_ATLAS_NAME)
			{
				//check if this was being used
				if (sprite.atlas == child.GetComponent<UIAtlas>())
				{
					sprite.atlas = null;
				}
				
				Object.Destroy(child.gameObject);
			}
		}
	}

	private static Texture2D blankTexture;

	public static Texture2D GetSharedBlankTexture()
	{
		if (blankTexture == null)
		{
			// 16 by 16 gives 256 pixels, matching the array, and each pixel has zero alpha, so the
			// texture is fully transparent; Apply uploads the pixels.
			blankTexture = new Texture2D(16, 16);
			Color32 c = new Color32(1, 1, 1, 0);
			Color32[] colors = new Color32[256];
			for (int i = colors.Length - 1; i >= 0; --i)
			{
				colors[i] = c;
			}
			blankTexture.SetPixels32(colors);
			blankTexture.Apply();
		}

		return blankTexture;
	}

	public static void DetectDrawCallCountAfterDelay(int maxCalls, float delaySeconds)
	{
	}

	public static void DetectDrawCallCount(int maxCalls)
	{
	}
}
