/*
 * Builds and holds the crafting folders shown for one building, using the shared recipe config. It
 * keeps only recipes the current user owns whose folder the building's folder filter allows.
 * RefreshAllRecipes clears the list, then puts each remaining recipe into the first existing
 * folder that accepts it, or into a new folder when none does. Sort then orders the recipes inside
 * each folder, and the folders by template sort order. FilterByResource is a static variant that
 * collects the same filtered recipes into one folder when an ingredient option matches a given
 * crafting resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace Crafting
{
    public class Collection
    {
        /// <summary>
        /// Top-level folders, rebuilt by RefreshAllRecipes; their order only follows template
        /// sortOrder after Sort has run.
        /// </summary>
        List<Folder> Folders = new List<Folder>();
        
        public Collection() {}

        public void RefreshAllRecipes(TileEntity craftedFromEntity)   
        {
            CraftingRecipeTemplate[] craftingConfig = Config.Shared.craftingRecipes;

            if(craftingConfig == null)
                return;

            // Stays null when there is no current profile or crafting data, and is passed to
            // IsRecipeOwned unchanged in that case.
            CraftingRecipeTO[] recipesOwned = null;
            if(UserProfile.Current != null && UserProfile.Current.Crafting != null)
            {
                recipesOwned = UserProfile.Current.Crafting.GetAllCrafting();
            }

            // Clearing happens only after the config null check, so a missing config leaves the
            // previous folders in place.
            Clear();
            for(int index = 0; index < craftingConfig.Length; ++index)
            {
                CraftingRecipeTemplate recipe = craftingConfig[index];
                if(recipe == null)
                    continue;

                if(!PlayerCrafting.IsRecipeOwned(recipe, recipesOwned))
					continue;

                if(!IsFolderVisible(recipe.folder, craftedFromEntity))
                    continue;

                // Each existing folder is offered the recipe in turn. When none accepts it, a new
                // folder is seeded with it, so the first recipe of each folder creates that
                // folder.
                if(!FindAndAddToFolder(recipe, craftedFromEntity))
                {
                    Folder folderContent = new Folder(recipe, craftedFromEntity);
                    Folders.Add(folderContent);
                }
            }
        }

        /// <summary>
        /// Returns null when the config is missing or no owned, visible recipe uses the resource.
        /// Otherwise the first match seeds a folder, later matches are added with the third
        /// argument true, and the result is sorted before return.
        /// </summary>
        public static Folder FilterByResource(CraftingResourceReward resource, TileEntity craftedFromEntity)
        {
            Folder newFolder = null;

            CraftingRecipeTemplate[] craftingConfig = Config.Shared.craftingRecipes;

            if(craftingConfig == null)
                return null;

            CraftingRecipeTO[] recipesOwned = null;
            if(UserProfile.Current != null && UserProfile.Current.Crafting != null)
            {
                recipesOwned = UserProfile.Current.Crafting.GetAllCrafting();
            }

            for(int index = 0; index < craftingConfig.Length; ++index)
            {
                CraftingRecipeTemplate recipe = craftingConfig[index];
                if(recipe == null)
                    continue;

                if(!PlayerCrafting.IsRecipeOwned(recipe, recipesOwned))
                    continue;

                if(!IsFolderVisible(recipe.folder, craftedFromEntity))
                    continue;

                if(RecipeContainsIngredient(recipe, resource))
                {
                    if(newFolder == null)
                    {
                        newFolder = new Folder(recipe, craftedFromEntity);
                    }
                    else
                    {
                        newFolder.Add(recipe, craftedFromEntity, true);
                    }
                }
            }

            if(newFolder != null)
            {
                newFolder.Sort();
            }

            return newFolder;
        }

        /// <summary>
        /// Scans every option of every ingredient and returns true at the first
        /// CraftingResourceReward with the same craftingResource_id; options holding other reward
        /// types are skipped.
        /// </summary>
        static bool RecipeContainsIngredient(CraftingRecipeTemplate recipe, CraftingResourceReward resource)
        {
            foreach(CraftingRecipeIngredientTemplate ingredient in recipe.ingredients)
            {
                foreach(CraftingRecipeOptionalIngredientTemplate option in ingredient.ingredientOptions)
                {
                    CraftingResourceReward reward = option.ingredientOptions as CraftingResourceReward;
                    if(reward == null)
                        continue;

                    if(reward.craftingResource_id == resource.craftingResource_id)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Folders are asked in list order, and the first non-null recipe wins.
        /// </summary>
        public Recipe GetRecipeCraftingInThisBuilding()
        {
            foreach(var folder in Folders)
            {
                Recipe result = folder.GetRecipeCraftingInThisBuilding();
                if(result != null)
                {
                    return result;
                }
            }
            return null;
        }

        bool FindAndAddToFolder(CraftingRecipeTemplate recipe, TileEntity craftedFromEntity)
        {
            foreach(Folder firstLayerFolderContents in Folders)
            {
                if(firstLayerFolderContents.Add(recipe, craftedFromEntity, false))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A null folder is never visible. With no entity, no building template, no filter or a
        /// null folders array, every folder is visible. Otherwise the folder's id must appear in
        /// the building's filter, e.g. a filter listing ids a and b hides folder c.
        /// </summary>
        static bool IsFolderVisible(CraftingFolderTemplate folder, TileEntity craftedFromEntity)
        {
            if(folder == null)
            {
                return false;
            }

            if(craftedFromEntity == null)
            {
                return true;
            }

            BuildingTemplate template = craftedFromEntity.TemplateAsBuilding;
            if(template == null)
            {
                return true;
            }

            CraftingFolderFilter folderFilterForBuilding = template.craftingFolderFilter;
            if(folderFilterForBuilding == null)
            {
                return true;
            }

            CraftingFolderTemplate[] folders = folderFilterForBuilding.folders;
            if(folders == null)
            {
                return true;
            }

            if(!Array.Exists(folders, f => (f.id == folder.id)))
                return false;

            return true;
        }

        public void Clear()
        {
            Folders.Clear();
        }

        public void RefreshRecipeStates()
        {
            Folders.ForEach(f => f.RefreshRecipeStates());
        }

        /// <summary>
        /// Matches on the recipe's folder id and returns null when no folder has that template.
        /// </summary>
        public Folder Find(CraftingRecipeTemplate recipe)
        {
            return Folders.FirstOrDefault(f => f.Template.id == recipe.folder.id);
        }

        public Folder Find(CraftingFolderTemplate folder)
        {
            return Folders.FirstOrDefault(f => f.Template.id == folder.id);
        }

        /// <summary>
        /// Recipes are sorted inside each folder first, then the folders are ordered by ascending
        /// template sortOrder.
        /// </summary>
        public void Sort()
        {
            Folders.ForEach(f => f.Sort());
            Folders.Sort( delegate(Folder a, Folder b) {
                return a.Template.sortOrder.CompareTo(b.Template.sortOrder);
            });
        }

        /// <summary>
        /// Each folder decides what it appends to the shared output list through the ref parameter;
        /// the list is preallocated to the folder count.
        /// </summary>
        public List<Folder> FilterByRequirements()
        {
            var output = new List<Folder>(Folders.Count);

            Folders.ForEach(f => f.FilterByRequirements(ref output));
            return output;
        }
    }
}
