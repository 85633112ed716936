/*
 * Lets the player pick enhancement materials for a titan from a fixed row of holder slots and a
 * grid of inventory items grouped by material id. SetUp must run first: it records the required
 * element, builds the exclusion set, loads the inventory list and creates the holders. Every
 * change ends in RefreshMaterialGrid, whether it comes from a grid click, SelectMaterial, a
 * holder's change event or OnEnhanceComplete. RefreshMaterialGrid regroups the inventory, takes
 * out whatever the holders already hold, rebuilds the grid and reports the current selection
 * through OnMaterialChanged. The holders list is the shared state from which both the grid counts
 * and the reported selection are derived.
 */
using System;
using System.Collections.Generic;
using comms;
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanEnhanceMaterialSelect : MonoBehaviour
{
    /// <summary>
    /// Invoked at the end of every grid rebuild with the materials currently in holders, in holder
    /// order; it may be left null.
    /// </summary>
    public MaterialSelectDelegate OnMaterialChanged;

    public EnhanceDialogMaterialHolder holderPrefab;
    public EnhanceDialogDraggableMaterial materialPrefab;
    public SAUIGrid holderGrid;
    public UIGrid materialGrid;

    public UIScrollView MaterialsScrollView;
    /// <summary>
    /// Inventory snapshot that every rebuild groups from; it is filled by the first SetUp and
    /// replaced in OnEnhanceComplete, and SelectMaterial only accepts rewards found in it.
    /// </summary>
    private List<MaterialReward> materialAvailable;

    public int NumMaterialSlots = 5;

    /// <summary>
    /// Grid items from the previous rebuild; each rebuild destroys them all before creating new
    /// ones.
    /// </summary>
    private List<EnhanceDialogDraggableMaterial> dragMaterials = new List<EnhanceDialogDraggableMaterial>();
    
    /// <summary>
    /// Filled by holderGrid.Populate in SetUp and read by every refresh and placement method, so it
    /// stays empty until SetUp has run.
    /// </summary>
    private List<EnhanceDialogMaterialHolder> holders = new List<EnhanceDialogMaterialHolder>();

    public Action OnConfirm;

    private TitanElementType requiredElement;

    /// <summary>
    /// Allowed elements that share the required element's core status; this set is passed as the
    /// exclusion set to the inventory query.
    /// </summary>
    private HashSet<TitanElementType> elementsAllowedHashSet = new HashSet<TitanElementType>(); 

    public void SetUp(TitanElementType element, TitanElementType[] allowedElements)
    {
        requiredElement = element;;
        
        // Allowed elements are filtered to the same core status as the required element, so with a
        // core required element only core allowed elements enter the set; a repeated entry is
        // added once.
        bool isCore = TitanUtils.IsGriffinCore(element);

        elementsAllowedHashSet.Clear();
        if (allowedElements != null)
        {
            for(int i=0; i<allowedElements.Length; i++)
            {
                bool allowedIsCore = TitanUtils.IsGriffinCore(allowedElements[i]);
                if (!elementsAllowedHashSet.Contains(allowedElements[i]) && isCore == allowedIsCore)
                {
                    elementsAllowedHashSet.Add(allowedElements[i]);
                }
            }
        }

        // The inventory is read only when no list is held yet, so a second SetUp keeps the earlier
        // list until OnEnhanceComplete reloads it with the new exclusion set.
        if (materialAvailable == null)
        {
            materialAvailable = Session.Instance.InitUserProfile().Inventory.GetAllMaterialsExcluding(elementsAllowedHashSet);
        }

        // Passing a list of NumMaterialSlots nulls gives Populate one item per slot, so the
        // default of 5 creates five empty holders.
        List<MaterialReward> emptyMaterialRewards = new List<MaterialReward>();
        for(int i=0; i< NumMaterialSlots; i++)
        {
            emptyMaterialRewards.Add(null);
        }

        int count = 0;
        if (holderGrid != null)
        {
            holderGrid.Populate(holderPrefab, emptyMaterialRewards, delegate(EnhanceDialogMaterialHolder holder, MaterialReward mat) 
            {
                // count is post-incremented, so names run from Holder 0 to Holder 4 for five
                // slots, while the position and highlight key below already see the incremented
                // value and give enhance-1 to enhance-5.
                holder.name = "Holder " + (count++); 
                holder.transform.localPosition = new Vector3(count, count, 0);
                holder.SetRequiredElement(requiredElement);
                // A change in any holder rebuilds the grid through OnMaterialSelectionChanged
                // unless ignoreChanges is set.
                holder.OnMaterialChanged += OnMaterialSelectionChanged;
                
                var ah = holder.GetComponent<ActionHighlightUi>();
                if (ah != null)
                {
                    ah.SetHighlightKey("enhance-"+count);
                }
            }, holders);
        }

        RefreshMaterialGrid();
    }

    private void OnMaterialSelectionChanged()
    {
        if(ignoreChanges == false)
        {
            RefreshMaterialGrid();
        }
    }

    public void OnEnhanceComplete()
    {
        // Reloads the inventory with the same exclusion set so that consumed materials drop out of
        // the grid.
        materialAvailable = Session.Instance.InitUserProfile().Inventory.GetAllMaterialsExcluding(elementsAllowedHashSet);
        
        // Holder change events are ignored while the slots are cleared, so the grid is rebuilt
        // once, after all slots are empty, against the reloaded inventory.
        ignoreChanges = true;
        foreach (EnhanceDialogMaterialHolder holder in holders)
        {
            holder.Material = null;
        }
        ignoreChanges = false;

        RefreshMaterialGrid();
    }

    private bool ignoreChanges = false;

    /// <summary>
    /// Groups the inventory by material id and keeps only materials whose core status matches the
    /// given element; null rewards and rewards without a material are logged and skipped. For
    /// example, three rewards of id X and one of id Y, with everything non-core, give X with 3
    /// entries and Y with 1.
    /// </summary>
    private Dictionary<string, List<MaterialReward>> FindMaterialsToAddByEnhanceMaterial(TitanElementType titanElementType)
    {
        Dictionary<string, List<MaterialReward>> materialsToAddByMaterialId = new Dictionary<string, List<MaterialReward>>();
        bool selectedIsCore = TitanUtils.IsGriffinCore(titanElementType);

        foreach (MaterialReward mat in materialAvailable)
        {
            if (mat != null)
            {
                if (mat.material != null)
                {
                    TitanElementType matElement = mat.material.materialElement;
                    bool matElementIsCore = TitanUtils.IsGriffinCore(matElement);
                    if(selectedIsCore != matElementIsCore)
                    {
                        continue;
                    }

                    List<MaterialReward> entry;
                    if (materialsToAddByMaterialId.ContainsKey(mat.material.id))
                    {
                        entry = materialsToAddByMaterialId[mat.material.id];
                    }
                    else
                    {
                        entry = new List<MaterialReward>();
                        materialsToAddByMaterialId.Add(mat.material.id, entry);
                    }
                    entry.Add(mat);
                }
                else
                {
                    Debug.LogErrorFormat("material reward without material");
                }
            }
            else
            {
                Debug.LogErrorFormat("null material reward");
            }
        }

        return materialsToAddByMaterialId;
    }

    /// <summary>
    /// Collects the material from each occupied holder, in holder order, and removes that exact
    /// reward instance from its group in the passed dictionary, so the grid counts only free
    /// rewards. A selected reward that is missing from the groups is still reported.
    /// </summary>
    private List<MaterialReward> FindSelectedMaterials(Dictionary<string, List<MaterialReward>> matsToAddByEnhanceMaterial)
    {
        List<MaterialReward> selectedMaterials = new List<MaterialReward>();
        if(holders != null)
        {
            foreach(var holder in holders)
            {
                if(holder != null)
                {
                    MaterialReward selectedMaterial = holder.Material;
                    if(selectedMaterial != null)
                    {
                        if(matsToAddByEnhanceMaterial.ContainsKey(selectedMaterial.material.id) &&
                           matsToAddByEnhanceMaterial[selectedMaterial.material.id].Contains(selectedMaterial))
                        {
                            matsToAddByEnhanceMaterial[selectedMaterial.material.id].Remove(selectedMaterial);
                        }
                        
                        selectedMaterials.Add(selectedMaterial);
                    }
                }
            }
        }

        return selectedMaterials;
    }
    
    
    private void RefreshMaterialGrid()
    {
        Dictionary<string, List<MaterialReward>> matsToAddByEnhanceMaterial = FindMaterialsToAddByEnhanceMaterial(requiredElement);
        List<MaterialReward> selectedMaterials = FindSelectedMaterials(matsToAddByEnhanceMaterial);
        
        if(dragMaterials != null)
        {
            // Runs in reverse so RemoveAt leaves the remaining indices valid; each item is
            // detached first because Unity's Destroy only takes effect at the end of the frame,
            // and the grid is laid out again before then.
            for(int i = dragMaterials.Count - 1; i >= 0; i--)
            {
                GameObject matUiGo = dragMaterials[i].gameObject;
                matUiGo.transform.parent = null;
                GameObject.Destroy(matUiGo);
                dragMaterials.RemoveAt(i);
            }
        }
        
        int count = 0;
        if (materialGrid != null)
        {
            if(dragMaterials == null)
            {
                dragMaterials = new List<EnhanceDialogDraggableMaterial>();
            }
            foreach (KeyValuePair<string, List<MaterialReward>> itemGroup in matsToAddByEnhanceMaterial)
            {
                // A group emptied by FindSelectedMaterials gets no grid item: if X has 3 rewards
                // and all 3 sit in holders, X disappears from the grid.
                if (itemGroup.Value.Count > 0)
                {
                    GameObject clone = NGUITools.AddChild(materialGrid.gameObject,materialPrefab.gameObject);
                    EnhanceDialogDraggableMaterial matUi = clone.GetComponent<EnhanceDialogDraggableMaterial>();
                    dragMaterials.Add(matUi);

                    // The item name starts with a key that puts required-element materials (a)
                    // before wildcards (b) and all others (z), followed by the element and the
                    // experience padded to five digits (250 becomes 00250), so a sort by name also
                    // orders by experience within an element.
                    string orderingKey = "z";

                    // The first remaining reward stands for the group; clicking the item places
                    // this instance in a holder, and the next rebuild removes it from the group so
                    // the following click takes the next one.
                    MaterialReward material = itemGroup.Value[0];
                    bool valid = false; // can consume SOMEWHERE
                    if (material.GetElementType() == requiredElement)
                    {
                        orderingKey = "a";
                        valid = true;
                    }
                    else if (material.GetElementType() == TitanElementType.TitanElementWildcard)
                    {
                        orderingKey = "b";
                        valid = true;
                    }

                    // Materials of any other element stay listed but are flagged invalid.
                    matUi.SetInvalid(!valid);

                    matUi.name = orderingKey + material.GetElementType() + material.GetExperienceAmount().ToString("00000");
                    matUi.transform.localPosition = new Vector3(count, count, 0);
                    matUi.SetMaterial(material, requiredElement);
                    // GroupCount is the number of rewards in the group that are not in any holder.
                    matUi.GroupCount = itemGroup.Value.Count;

                    var ah = clone.GetComponent<ActionHighlightUi>();
                    if (ah != null)
                    {
                        ah.SetHighlightKey("inventory-"+count);
                    }

                    var symbol = clone.GetComponent<ButtonSymbol>();
                    if (symbol != null)
                    {
                        // A click places this item's reward in the first empty holder through
                        // MaterialClicked.
                        symbol.ResetOnClick (delegate(ButtonSymbol click) {
                            MaterialClicked (matUi);
                        });
                    }
                }
            }

            // repositionNow makes the NGUI grid lay out the new children on its next update.
            materialGrid.repositionNow = true;
        }

        // The selection is reported even when materialGrid is missing.
        if (OnMaterialChanged != null)
        {
            OnMaterialChanged.Invoke(selectedMaterials);
        }
    }
    
    /// <summary>
    /// Places the clicked item's reward in the first empty holder and plays a sound; when every
    /// holder is full nothing is placed, but the grid is rebuilt either way.
    /// </summary>
    private void MaterialClicked(EnhanceDialogDraggableMaterial matUi)
    {
        if (matUi != null)
        {
            MaterialReward item = matUi.Material;

            if (item != null)
            {
                foreach (EnhanceDialogMaterialHolder holder in holders)
                {
                    if (holder.Material == null)
                    {
                        Sound.PostEvent ("troop_assign");
                        holder.Material = item;
                        break;
                    }
                }
            }
        }
        
        RefreshMaterialGrid();
    }

    /// <summary>
    /// Places the reward in the first empty holder only if that same instance, compared by
    /// reference, is in the current inventory list; otherwise, or when all holders are full, the
    /// method only rebuilds the grid.
    /// </summary>
    public void SelectMaterial(MaterialReward material)
    {
        MaterialReward matReward = null;

        foreach (MaterialReward reward in materialAvailable)
        {
            if (reward == material)
            {
                matReward = reward;
                break;
            }
        }

        if (matReward != null)
        {
            foreach (EnhanceDialogMaterialHolder holder in holders)
            {
                if (holder.Material == null)
                {
                    holder.Material = matReward;
                    break;
                }
            }
        }
        
        RefreshMaterialGrid();
    }

    /// <summary>
    /// Returns the live holder list rather than a copy, so callers see later changes.
    /// </summary>
    public List<EnhanceDialogMaterialHolder> GetHolders()
    {
        return holders;
    }
}
