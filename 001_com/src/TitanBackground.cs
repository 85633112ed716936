/*
 * Fills a titan portrait screen with the large portrait, a background chosen by rarity or by
 * template, and an optional element prefab. The lock methods grey the background at once and
 * toggle the VFX child. They also queue the first child sprite for a greyscale atlas material,
 * which Update applies later; UnlockPortraitPicture queues the reverse.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public sealed class TitanBackground : MonoBehaviour {
	
	[SerializeField] private UITexture ForegroundPortrait;
	[SerializeField] private UIScalingSprite ForegroundSprite;
	[SerializeField] private UITexture Background;	
	
	[SerializeField] private GameObject vfx;
	
	private bool hideVFX;
	
	public void Setup(TitanTemplate template, Rarity rarity = null) {
		if (ForegroundPortrait != null) {

			// With a streaming portrait, the UITexture is disabled and a UIScalingSprite on the
			// same object, added if missing, shows the portrait instead.
			if (template.streamingLargePortrait != null) {
				
				ForegroundPortrait.enabled = false;
				
				UIScalingSprite  fullPortrait = ForegroundPortrait.gameObject.AddMissingComponent<UIScalingSprite>();
				
				ResourceLoader.Instance.LoadInto(fullPortrait, template.streamingLargePortrait);
				
			}
			
		}

		template.LoadLargePortraitInto(ForegroundSprite);
		
		if (Background != null) {
			
			// A rarity replacement wins over the template's own texture; with neither, the
			// background is left as it is.
			UnityAsset bgIcon = TitanUtils.GetTitanReplacementBGForRarity(rarity);
			if (bgIcon == null) {
				bgIcon = template.backgroundTexture;
			}
			if (bgIcon != null) {
				ResourceLoader.Instance.LoadInto(Background, bgIcon);
			}
			
			// hideVFX is set only here, inside the Background check, and later overrides every
			// SetVfxActive(true).
			hideVFX = TitanUtils.ShouldRarityHideTitanDetailsVFX(rarity);
			
			// Add titan element prefab
			UnityAsset elementPrefab = TitanUtils.GetTitanReplacementBGPrefabForRarity(rarity);
			if (elementPrefab != null) {
				GameObject prefab = NGUITools.AddChild(gameObject, ResourceLoader.Instance.Load(elementPrefab) as GameObject);
				BackgroundElementSpawner besp = prefab.GetComponent<BackgroundElementSpawner>();
				if (besp != null) {
					besp.Setup(template.elementType, Background);
				}
			}
		}
	}
	
	private UISprite spriteToGrayscale;
	private UISprite spriteToUnGrayscale;
	
	public void Update(){
		// Waits until the sprite has an atlas. The new material is set on the atlas itself, so
		// every sprite drawn from that atlas turns grey.
		if(  spriteToGrayscale != null && spriteToGrayscale.atlas != null)		
		{
			Material greyMat = new Material(Shader.Find("BWShader"));
			greyMat.mainTexture = spriteToGrayscale.atlas.texture;
			
			spriteToGrayscale.atlas.spriteMaterial = greyMat;
			spriteToGrayscale = null;
		}
		if(spriteToUnGrayscale != null )
		{
			if(spriteToUnGrayscale.atlas != null )
			{
				Material uiMat = new Material(Shader.Find("Unlit/Transparent Colored"));
				uiMat.mainTexture = spriteToUnGrayscale.atlas.texture;				
				spriteToUnGrayscale.atlas.spriteMaterial = uiMat;
				spriteToUnGrayscale = null;
			}
			
			// The unlock request is dropped after one attempt, even if no atlas was present yet.
			spriteToUnGrayscale  = null;
		}
	}
	
	public void SetToLockedState(bool bgLocked, bool titanLocked) {
		
		if(Background != null && Background.mainTexture != null && bgLocked) {
			Background.material = new Material(Shader.Find("BWShader"));
		}
		
		SetVfxActive(! titanLocked);
		
		if(titanLocked) {
			spriteToGrayscale = gameObject.GetComponentInChildren<UISprite>();	
		}
	}
	
	public void UnlockPortraitPicture() {
		spriteToUnGrayscale = gameObject.GetComponentInChildren<UISprite>();
	}
	
	public void SetToLockedState(bool locked) {
		
		if(Background != null && Background.mainTexture != null && locked) {
			Background.material = new Material(Shader.Find("BWShader"));
		}
		
		SetVfxActive(! locked);
		
		if(locked) {
			spriteToGrayscale = gameObject.GetComponentInChildren<UISprite>();	
		}
	}
	
	private void SetVfxActive(bool act) {
		// When no VFX object is assigned, it is looked up by its child name.
		if(vfx == null) {
			PopulateVfx();
		}
		
		if(vfx != null) {
			vfx.SetActive(act && !hideVFX);
		}
	}
	
	private void PopulateVfx() {		
		Transform child = gameObject.transform.FindChild("VFX");
		if(child != null) {
			vfx = child.gameObject;
		}
	}
}
