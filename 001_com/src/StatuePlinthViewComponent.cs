/*
 * Drives the visuals of a statue plinth building. It finds the base sprites whose paths end in the
 * configured suffixes, one per plinth level, and adds a sprite on top for the statue. OnInit
 * builds the sprites, subscribes to the plinth's StatueChanged event and refreshes once; OnRelease
 * unsubscribes. Refresh shows the base for the statue's level, or level 0 when there is no statue,
 * and swaps the statue image and effect only when the statue id changes. ShowDefaultView sets up
 * sprites from a given template and shows the level 0 base without reading any statue.
 */
using System;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;

public sealed class StatuePlinthViewComponent : ViewComponent
{
    private EntityStatuePlinth statuePlinth;
    private GameObject[] baseSprites = null;
    private SpriteRenderer statueSprite;
    private GameObject vfxObject;
    /// <summary>
    /// Starts as a non-null marker so that the first SetStatueImage call passes the unchanged-id
    /// check and hides the statue sprite, even when there is no statue (id null).
    /// </summary>
    private string currentStatueId = "invalid";

    public override void OnInit()
    {
        base.OnInit();

        SetupSprites(Entity.TemplateAsBuilding);
        
        if (Entity != null)
        {
            statuePlinth = Entity.StatuePlinth;
            if (statuePlinth != null)
            {
                statuePlinth.StatueChanged += HandleStatueChanged;
            }
            Refresh();
        }
    }

    public override void OnRelease()
    {
        if (Entity != null && Entity.StatuePlinth != null)
        {
            Entity.StatuePlinth.StatueChanged -= HandleStatueChanged;
        }
        base.OnRelease();
    }

    private void HandleStatueChanged()
    {
        Refresh();
    }

    private void SetupSprites(BuildingTemplate template)
    {
        if (template != null)
        {
            var baseSpriteSuffix = Config.Shared.statuePlinths.spriteSuffix;
            BuildingViewComponent buildingView = GetComponent<BuildingViewComponent>();

            baseSprites = new GameObject[baseSpriteSuffix.Length];
            // Length + 1 means no suffix matched; any match lowers it to a valid index, which the
            // check below relies on.
            int firstFound = baseSpriteSuffix.Length + 1;
            for (int spriteIndex = 0, spriteCount = template.sprites.Length; spriteIndex < spriteCount; spriteIndex++)
            {
                var sprite = template.sprites[spriteIndex];
                for (int i = 0; i < baseSpriteSuffix.Length; i++)
                {
                    // Suffix i stands for plinth level i. spriteIndex follows the template's
                    // sprite order, which is also how the building view addresses its sprites.
                    if (sprite.path.EndsWith(baseSpriteSuffix[i] + ".png"))
                    {
                        baseSprites[i] = buildingView.GetSprite(spriteIndex).gameObject;
                        firstFound = Mathf.Min(firstFound, i);
                    }
                }
            }

            if (firstFound > baseSpriteSuffix.Length)
            {
                //Error
                baseSprites = null;
            }
            else
            {
                //Fill in for sprites that don't exist.
                GameObject existingSprite = baseSprites[firstFound];
                // Gaps take the nearest lower match, and leading gaps take the first match. With
                // four suffixes and only levels 1 and 3 found, the array becomes [s1, s1, s1, s3].
                for (int spriteIndex = 0; spriteIndex < baseSprites.Length; spriteIndex++)
                {
                    if (baseSprites[spriteIndex] == null)
                    {
                        baseSprites[spriteIndex] = existingSprite;
                    }
                    else
                    {
                        existingSprite = baseSprites[spriteIndex];
                    }
                }
            }

            // The statue sprite is added even when no base sprites matched.
            statueSprite = buildingView.AddSpriteOnTop();
            statueSprite.color = Color.white;
        }
    }

    private void Refresh()
    {
        var statue = statuePlinth.currentStatue;
        int showBaseLevel = 0;
        if (statue != null)
        {
            showBaseLevel = statue.level;
            SetStatueImage(statue);
        }
        else
        {
            SetStatueImage(null);
        }
        SetBase(showBaseLevel);
    }

    private void SetBase(int showPlinthLevel)
    {
        if (baseSprites != null)
        {
            for (int i = 0; i < baseSprites.Length; i++)
            {
                // The level is compared with the slot index. A level at or beyond the suffix count
                // therefore turns every slot off.
                baseSprites[i].gameObject.SetActive(i == showPlinthLevel);
            }
        }
    }

    private void SetStatueImage(Statue statue)
    {
        string id = statue == null ? null : statue.id;

        // The comparison is by id, so a StatueChanged event for the same statue leaves the current
        // image and effect untouched.
        if (currentStatueId == id)
        {
            //nothing to change
            return;
        }

        currentStatueId = id;

        // The previous effect is destroyed on every id change, even when the new statue has no
        // effect of its own.
        if (vfxObject != null)
        {
            UnityEngine.Object.Destroy(vfxObject);
        }

        if (statue != null)
        {
            if (statue.tintedImage != null)
            {
                var tintedImageSprite = ResourceLoader.Instance.Load(statue.tintedImage, true) as Sprite;
                if (tintedImageSprite != null)
                {
                    statueSprite.sprite = tintedImageSprite;
                    statueSprite.gameObject.SetActive(true);
                    statueSprite.color = CmsConverter.ParseColor(statue.tint);
                }
                else
                {
                    statueSprite.gameObject.SetActive(false);
                }
            }
            else
            {
                statueSprite.gameObject.SetActive(false);
            }

            if (statue.vfxPrefab != null)
            {
                GameObject vfxPrefab = (GameObject)ResourceLoader.Instance.Load(statue.vfxPrefab, false);
                if (vfxPrefab != null)
                {
                    // The effect is parented to the statue sprite with its local transform reset,
                    // so it sits at the sprite's origin and follows it.
                    GameObject vfxInstance = (GameObject)UnityEngine.Object.Instantiate(vfxPrefab);
                    vfxInstance.transform.parent = statueSprite.transform;
                    vfxInstance.transform.localPosition = Vector3.zero;
                    vfxInstance.transform.localScale = Vector3.one;
                    vfxInstance.transform.localRotation = Quaternion.identity;
                    vfxObject = vfxInstance;
                }
            }
        }
        else
        {
            statueSprite.gameObject.SetActive(false);
        }
    }

    public void ShowDefaultView(BuildingTemplate template)
    {
        // Needs no entity or subscription: it builds sprites from the given template and shows the
        // level 0 base only, with no statue image.
        SetupSprites(template);
        SetBase(0);
    }
}
