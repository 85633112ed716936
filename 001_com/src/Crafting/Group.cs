/*
 * Buckets recipes by crafting status and ranks the buckets. GroupSortOrder gives each status a
 * rank, lowest first. A Group's first recipe sets its status: Add stores that recipe and computes
 * SortValue from it. A later recipe joins only if ShouldRecipeGoInGroup finds it has the same
 * status as the first recipe, with the flags checked in the order GetSortValue uses. Sort orders
 * the recipes within a group by their own rarity SortValue and then by translated name.
 */
using System;
using System.Collections.Generic;

namespace Crafting
{
    /// <summary>
    /// Lower values sort first in Folder.Sort. Priority groups lead, and a group whose first recipe
    /// matches none of the checks comes last at 10000.
    /// </summary>
    public static class GroupSortOrder
    {
        public static readonly int Priority = 0;
        public static readonly int ReadyToCollect = 1000;
        public static readonly int InProgress = 2000;
        public static readonly int CanCraft = 3000;
        public static readonly int CanCraftButMissingIngredients = 4000;
        public static readonly int Locked = 5000;
        public static readonly int ExceededMaxCrafts = 6000;
        public static readonly int NotOwned = 7000;
        public static readonly int Default = 10000;
    }

    public class Group
    {
        private List<Recipe> Recipes = new List<Recipe>();

        public Group()
        {
            SortValue = GroupSortOrder.Default;
        }

        /// <summary>
        /// Set only when the first recipe is added, from that recipe's state at that moment. Later
        /// state changes and later recipes do not move it.
        /// </summary>
        public int SortValue { get; private set; }

        public bool Add(com.torvinex.wolf.config.CraftingRecipeTemplate recipe, TileEntity craftedFromEntity)
        {
            var recipeRecord = new Recipe(recipe, craftedFromEntity);

            if (Recipes.Count == 0)
            {
                Recipes.Add(recipeRecord);
                // GetSortValue reads Recipes[0], so it has to run after the first Add.
                SortValue = GetSortValue();
                return true;
            }

            // A later recipe joins without changing SortValue.
            if (ShouldRecipeGoInGroup(recipeRecord))
            {
                Recipes.Add(recipeRecord);
                return true;
            }

            return false;
        }

        public int GetRecipeCount()
        {
            return Recipes.Count;
        }

        public Recipe GetRecipeCraftingInThisBuilding()
        {
            foreach (var recipe in Recipes)
            {
                if (recipe.RecipeState == Recipe.State.InProgressInThisBuilding || recipe.RecipeState == Recipe.State.ReadyToComplete)
                    return recipe;
            }
            return null;
        }

        /// <summary>
        /// Checks run from the lowest rank up, and the first true check wins. Example: take a
        /// non-priority recipe that is owned, not locked, not at its limit and not expired, but
        /// short of one ingredient. CanCraft is true and HasAllIngredients is false, so the group
        /// gets 4000.
        /// </summary>
        private int GetSortValue()
        {
            var recipe = Recipes[0];
            if (recipe == null)
                return GroupSortOrder.Default;

            if (recipe.Template.prioritySorting)
                return GroupSortOrder.Priority;

            if (recipe.ReadyToCollect)
                return GroupSortOrder.ReadyToCollect;

            if (recipe.InProgressButNotReadyToCollect)
                return GroupSortOrder.InProgress;

            if (recipe.CanCraft && recipe.HasAllIngredients())
                return GroupSortOrder.CanCraft;

            if (recipe.CanCraft)
                return GroupSortOrder.CanCraftButMissingIngredients;

            if (recipe.IsLocked)
                return GroupSortOrder.Locked;

            if (recipe.HasExceededMaximumCrafts)
                return GroupSortOrder.ExceededMaxCrafts;

            if (!recipe.IsOwned)
                return GroupSortOrder.NotOwned;

            return GroupSortOrder.Default;
        }

        private enum Grouping
        {
            Same,
            Different,
            Continue
        }

        /// <summary>
        /// Returns Different when exactly one flag is set and Same when both are set. When neither
        /// is set it returns Continue, and the caller moves on to the next level.
        /// </summary>
        private Grouping ShouldGroup(bool recipe, bool original)
        {
            if (original != recipe)
                return Grouping.Different;

            if (original && recipe)
                return Grouping.Same;

            return Grouping.Continue;
        }

        /// <summary>
        /// Compares the new recipe with the group's first recipe level by level, in GetSortValue's
        /// order. The first level where either flag is set settles the answer. Example: if neither
        /// recipe has prioritySorting and both are ready to collect, the second check gives Same
        /// and the recipe joins. Two recipes that set no flag at any level end in separate groups,
        /// because the method falls through to false.
        /// </summary>
        private bool ShouldRecipeGoInGroup(Recipe recipe)
        {
            var group = Recipes[0];
            if (group == null)
                return false;

            var comparison = ShouldGroup(recipe.Template.prioritySorting, group.Template.prioritySorting);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;

            comparison = ShouldGroup(recipe.ReadyToCollect, group.ReadyToCollect);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;

            comparison = ShouldGroup(recipe.InProgressButNotReadyToCollect, group.InProgressButNotReadyToCollect);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;

            var recipeHasAllIngredients = recipe.HasAllIngredients();
            var groupHasAllIngredients = group.HasAllIngredients();
            // Two craftable recipes split here when only one of them has every ingredient. If both
            // lack some ingredient, the next check puts them together.
            comparison = ShouldGroup(recipe.CanCraft && recipeHasAllIngredients, group.CanCraft && groupHasAllIngredients);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;

            comparison = ShouldGroup(recipe.CanCraft, group.CanCraft);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;

            comparison = ShouldGroup(recipe.IsLocked, group.IsLocked);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;

            comparison = ShouldGroup(recipe.HasExceededMaximumCrafts, group.HasExceededMaximumCrafts);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;

            // Both flags are negated so this level fires for recipes that are not owned, matching
            // the NotOwned rank.
            comparison = ShouldGroup(!recipe.IsOwned, !group.IsOwned);
            if (comparison == Grouping.Same) return true;
            if (comparison == Grouping.Different) return false;  

            return false;
        }

        public void RefreshRecipeStates()
        {
            Recipes.ForEach(r => r.RefreshState());
        }

        public void Sort()
        {
            Recipes.Sort(SortRecipes);
        }

        private int SortRecipes(Recipe a, Recipe b)
        {
            // Sort by sortOrder first. In the event that they are of the same order, sort them by name.
            var sortOrder = a.SortValue.CompareTo(b.SortValue);
            if (sortOrder != 0)
                return sortOrder;

            // Names are compared after translation, so the order among recipes with the same
            // rarity follows the current language.
            var aName = Lang.Tran(a.Template.name);
            var bName = Lang.Tran(b.Template.name);

            return string.Compare(aName, bName);
        }

        public void FilterByRequirements(ref List<Recipe> output)
        {
            foreach (var recipe in Recipes)
            {
                recipe.FilterByRequirements(ref output);
            }
        }

        /// <summary>
        /// Returns null for an empty group instead of throwing.
        /// </summary>
        public Recipe GetFirstRecipe()
        {
            if (Recipes.Count > 0)
                return Recipes[0];
            return null;
        }
    }
}
