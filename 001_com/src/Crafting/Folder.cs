/*
 * Collects recipes that share one folder template and splits them into groups of recipes with the
 * same crafting status. The public constructor takes its template from the first recipe's folder
 * and starts the first group with that recipe. Add then offers each further recipe to the existing
 * groups in list order, and opens a new group only when none accepts it. Sort orders the recipes
 * inside each group and then the groups by their SortValue. MeetsRequirements and
 * FilterByRequirements decide whether the folder itself is listed, and FilterRecipesByRequirements
 * gathers the visible recipes from every group.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

namespace Crafting
{
    public class Folder
    {
        /// <summary>
        /// After the public constructor this list holds one group. It starts empty only through the
        /// protected constructor, and IsEmpty reports that case.
        /// </summary>
        private List<Group> RecipeGroups = new List<Group>();

        public Folder(CraftingRecipeTemplate recipe, TileEntity craftedFromEntity)
        {
            Template = recipe.folder;
            AddGroup(recipe, craftedFromEntity);
        }

        protected Folder(CraftingFolderTemplate template)
        {
            Template = template;
        }

        public CraftingFolderTemplate Template { get; private set; }

        public bool IsEmpty
        {
            get { return RecipeGroups.Count == 0; }
        }

        public Recipe GetRecipeCraftingInThisBuilding()
        {
            foreach (var group in RecipeGroups)
            {
                var recipeInGroupThatIsBeingCraftedHere = group.GetRecipeCraftingInThisBuilding();
                if (recipeInGroupThatIsBeingCraftedHere != null)
                    return recipeInGroupThatIsBeingCraftedHere;
            }
            return null;
        }

        public int GetRecipeCount()
        {
            int recipeCount = 0;
            foreach (var group in RecipeGroups)
                recipeCount += group.GetRecipeCount();
            return recipeCount;
        }

        private void AddGroup(CraftingRecipeTemplate recipe, TileEntity craftedFromEntity)
        {
            var group = new Group();
            group.Add(recipe, craftedFromEntity);
            RecipeGroups.Add(group);
        }

        /// <summary>
        /// A recipe whose folder differs from Template is refused with false unless force is set.
        /// Any accepted recipe always lands in some group, so the result is then true. It joins the
        /// first group whose leading recipe matches it.
        /// </summary>
        public bool Add(CraftingRecipeTemplate recipe, TileEntity craftedFromEntity, bool force = false)
        {
            if (recipe.folder != Template && !force)
                return false;
            foreach (var group in RecipeGroups)
            {
                if (group.Add(recipe, craftedFromEntity))
                    return true;
            }
            AddGroup(recipe, craftedFromEntity);
            return true;
        }

        public void RefreshRecipeStates()
        {
            RecipeGroups.ForEach(g => g.RefreshRecipeStates());
        }

        public void Sort()
        {
            RecipeGroups.ForEach(g => g.Sort());
            // A group's SortValue is set when the group gets its first recipe, so
            // RefreshRecipeStates does not change the group order here.
            RecipeGroups.Sort(SortGroups);
        }

        private int SortGroups(Group a, Group b)
        {
            return a.SortValue.CompareTo(b.SortValue);
        }

        public bool MeetsRequirements()
        {
            // A null Template counts as met, so the Template checks in FilterByRequirements are
            // skipped.
            if (Template  == null)
                return true;
            var requirementsSatisfied = Requirements.Eval(Template.enabledRequirement);
            // enableInverse flips the result, so the folder is enabled exactly when its
            // requirement fails.
            return Template.enableInverse ? !requirementsSatisfied : requirementsSatisfied;
        }

        public void FilterByRequirements(ref List<Folder> output)
        {
            // A folder that fails its requirement is still listed unless hidesWhenDisabled is set.
            if (MeetsRequirements() || !Template.hidesWhenDisabled)
                output.Add(this);
        }

        public List<Recipe> FilterRecipesByRequirements()
        {
            var output = new List<Recipe>();
            RecipeGroups.ForEach(g => g.FilterByRequirements(ref output));
            return output;
        }  
    }
}
