using System;
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf;
using com.torvinex.wolf.config;

namespace TitanCollection
{
    /// <summary>
    /// Helpers that turn the session's owned titans and shared config into counts, points, levels
    /// and badges; every per-player method returns 0 when no session exists.
    /// </summary>
    public static class Utils
    {
        #region Owned Titan Counts

        /// <summary>
        /// Returns null before a session exists, so each caller must check and fall back to 0.
        /// </summary>
        private static PlayerTitans GetPlayerTitans()
        {
            if (!Session.HasInstance)
            {
                return null;
            }

            return Session.Instance.Profile.Titans;
        }

        /// <summary>
        /// Gets the number of owned titans.
        /// </summary>
        /// <returns>The number of owned titan for a player.</returns>
        public static int GetNumberOfOwnedTitans()
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            // A titan counts as owned only when it has a level record for its id.
            return playerTitans
                .GetNumberOfTitansAvailable(t => playerTitans.GetTitanLevelTO(t.id) != null);
        }

        /// <summary>
        /// Gets the total titans in the game.
        /// </summary>
        /// <returns>The total titans.</returns>
        /// <remarks>This does not limit to unlocked lore.</remarks>
        public static int GetTotalNumberOfTitans()
        {
            // Counts every available titan in the game, whether or not the player owns it.
            return PlayerTitans.GetTotalNumberOfTitansAvailable();
        }

        public static int GetNumberOfOwnedTitans(TitanElementType element)
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            return playerTitans.GetNumTitans(element);
        }

        public static int GetTotalNumberOfTitans(TitanElementType element)
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            return playerTitans.GetMaxNumTitans(element);
        }

        /// <summary>
        /// Gets the number of owned titans by rarity.
        /// </summary>
        /// <param name="baseRarity">Base rarity.</param>
        /// <returns>The owned titans by rarity.</returns>
        /// <remarks>This does not limit to unlocked lore.</remarks>
        public static int GetNumberOfOwnedTitans(Rarity baseRarity)
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            return playerTitans
                .GetNumberOfTitansAvailable(t => t.baseRarity == baseRarity && playerTitans.GetTitanLevelTO(t.id) != null);
        }

        /// <summary>
        /// Gets the total number of titans available by rarity.
        /// </summary>
        /// <param name="baseRarity">Base rarity.</param>
        /// <returns>Gets the total titans available by rarity.</returns>
        /// <remarks>This does not limit to unlocked lore.</remarks>
        public static int GetTotalNumberOfTitans(Rarity baseRarity)
        {
            return PlayerTitans.GetTotalNumberOfTitansAvailable(t => t.baseRarity == baseRarity);
        }

        /// <summary>
        /// Gets the total level points.
        /// </summary>
        /// <returns>The total level points.</returns>
        public static int GetTitanLevelsPoints()
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            // Only owned titans add levels; a titan without a level record adds nothing.
            return GetTitanLevelsPoints(t => playerTitans.GetTitanLevelTO(t.id) != null);
        }

        /// <summary>
        /// Gets the total level points by filter.
        /// </summary>
        /// <returns>The titan levels points.</returns>
        /// <param name="filter">Filter.</param>
        private static int GetTitanLevelsPoints(Predicate<TitanTemplate> filter)
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            int totalPoints = 0;

            List<TitanTemplate> titans = playerTitans.FindTitansAvailable(filter);

            for (int i = 0; i < titans.Count; i++)
            {
                TitanTemplate titan = titans[i];
                totalPoints += playerTitans.GetTitanLevel(titan);
            }

            return totalPoints;
        }

        /// <summary>
        /// Gets the maximum titan levels points you can have in game
        /// </summary>
        /// <returns>Max titan level points</returns>
        public static int GetMaxTitanLevelsPoints()
        {
            // A null filter takes every available titan; titans with no max rarity or level range
            // add nothing to the maximum.
            return GetTotalAvailableTitanLevelsPoints(null);
        }

        private static int GetTotalAvailableTitanLevelsPoints(Predicate<TitanTemplate> filter)
        {
            int totalPoints = 0;

            List<TitanTemplate> titans = PlayerTitans.GetAllAvailableTitans(filter);

            for (int i = 0; i < titans.Count; i++)
            {
                TitanTemplate titan = titans[i];
                if(titan.maxRarity != null && titan.maxRarity.maxTitanLevelRange != null)
                {
                    totalPoints += titan.maxRarity.maxTitanLevelRange.max;
                }
            }

            return totalPoints;
        }
        #endregion

        #region Titan Collection Points

        public static int GetTitanCollectionPoints()
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            // Each owned titan scores pointsPerTitan plus its level times pointsPerLevel, e.g.
            // with 10 per titan and 2 per level a level 5 titan gives 10 + 5*2 = 20.
            return GetTitanCollectionPoints(t => playerTitans.GetTitanLevelTO(t.id) != null);
        }

        /// <summary>
        /// Gets the titan collection points by filter.
        /// </summary>
        /// <returns>The titan collection points.</returns>
        /// <param name="filter">Filter.</param>
        private static int GetTitanCollectionPoints(Predicate<TitanTemplate> filter)
        {
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            TitanCollectionPoints points = Config.Shared.titanCollectionPoints;
            int totalPoints = 0;

            List<TitanTemplate> titans = playerTitans.FindTitansAvailable(filter);

            for (int i = 0; i < titans.Count; i++)
            {
                TitanTemplate titan = titans[i];
                totalPoints += points.pointsPerTitan;
                totalPoints += playerTitans.GetTitanLevel(titan) * points.pointsPerLevel;
            }

            return totalPoints;
        }

        public static int GetMaxTitanCollectionPoints()
        {
            return GetTotalTitanCollectionPoints(null);
        }

        /// <summary>
        /// Gets the total titan collection points available by filter.
        /// </summary>
        /// <returns>The total titan collection points available.</returns>
        /// <param name="filter">Filter.</param>
        private static int GetTotalTitanCollectionPoints(Predicate<TitanTemplate> filter)
        {
            TitanCollectionPoints points = Config.Shared.titanCollectionPoints;
            int totalPoints = 0;

            List<TitanTemplate> titans = PlayerTitans.GetAllAvailableTitans(filter);

            for (int i = 0; i < titans.Count; i++)
            {
                TitanTemplate titan = titans[i];
				// The flat per-titan points are added even when the titan has no max level range,
				// so the maximum still counts it.
				totalPoints += points.pointsPerTitan;
                if (titan.maxRarity != null && titan.maxRarity.maxTitanLevelRange != null)
                {
                    totalPoints += titan.maxRarity.maxTitanLevelRange.max * points.pointsPerLevel;
                }
            }

            return totalPoints;
        }
        #endregion

		#region Titan Ascention Points

        /// <summary>
        /// Gets the unique titan ascention points by it's rarity
        /// </summary>
        /// <returns>Unique titan ascention points by rarity</returns>
        /// <param name="rarity">Rarity</param>
        public static int GetTitanAscentionPoints(Rarity rarity)
        {
            // Counts owned titans that have been ascended from below this rarity up to at least
            // this rarity; each one adds exactly 1 point.
            PlayerTitans playerTitans = GetPlayerTitans();
            if (playerTitans == null)
            {
                return 0;
            }

            TitanCollectionPoints points = Config.Shared.titanCollectionPoints;
            int totalPoints = 0;

            List<TitanTemplate> titans = playerTitans.FindTitansAvailable(t => playerTitans.GetTitanLevelTO(t.id) != null);
            for (int i = 0; i < titans.Count; i++)
            {
                TitanTemplate titan = titans[i];
                // Titans missing either rarity can't be placed on the order scale, so they are
                // skipped instead of dereferenced.
                if (titan.baseRarity == null || titan.maxRarity == null)
                {
                    continue;
                }
                else if (titan.baseRarity.order >= rarity.order)
                {
                    //We are taking into account only titans which base rarity is less then current rarity
                    continue;
                }
                else if (titan.maxRarity.order < rarity.order)
                {
                    //We are taking into account only titans that can be ascended into this rarity
                    continue;
                }

                // Compared against the player's current rarity for this titan, not the template's
                // base or max.
                Rarity playerTitanRarity = playerTitans.GetTitanRarity(titan);
                if (playerTitanRarity.order < rarity.order)
                {
                    //We are taking into account only titans which are ascended to this rarity
                    continue;
                }

                totalPoints++;
            }

            return totalPoints;
        }

        /// <summary>
        /// Gets the maximum ascetion points for a rarity based on the current env
        /// </summary>
        /// <returns>Max ascention points</returns>
        /// <param name="rarity">Rarity</param>
        public static int GetMaxTitanAscentionPoints(Rarity rarity)
        {
            // Same filters as the owned count but without the current-rarity check, so this is the
            // count of titans able to reach this rarity.
            TitanCollectionPoints points = Config.Shared.titanCollectionPoints;
            int totalPoints = 0;

            List<TitanTemplate> titans = PlayerTitans.GetAllAvailableTitans();
            for (int i = 0; i < titans.Count; i++)
            {
                TitanTemplate titan = titans[i];
                if (titan.baseRarity == null || titan.maxRarity == null)
                {
                    continue;
                }
                else if (titan.baseRarity.order >= rarity.order)
                {
                    //We are taking into account only titans which base rarity is less then current rarity
                    continue;
                }
                else if (titan.maxRarity.order < rarity.order)
                {
                    //We are taking into account only titans that can be ascended into this rarity
                    continue;
                }

                totalPoints++;
            }

            return totalPoints;
        }

        #endregion

        #region Titan Collection Level

        /// <summary>
        /// Level indexes point into collectionLevels; the points fields are thresholds from that
        /// array.
        /// </summary>
        public struct CollectionLevel
        {
            public int CurrentLevel;
            public int NextLevel;
            public int CurrentLevelPoints;
            public int NextLevelPoints;
            public int CurrentPoints;
            public int PointsToNextLevel;
        }
        
        /// <summary>
        /// Get's the current level for a user and what they need till the next level
        /// </summary>
        /// <returns>The current collection level.</returns>
        public static CollectionLevel GetCollectionLevel()
        {
            var collectionLevel = new CollectionLevel();

            collectionLevel.CurrentPoints = GetTitanCollectionPoints();
            var levelPoints = Config.Shared.titanCollectionPoints.collectionLevels;
            if (levelPoints != null)
            {
                // collectionLevels must be ascending; the first threshold above the current points
                // is the next level.
                for (int i = 0; i < levelPoints.Length; i++)
                {
                    if (levelPoints[i] > collectionLevel.CurrentPoints)
                    {
                        // Clamped so that points below the first threshold give level 0 and not
                        // -1; then current and next both read from index 0.
                        collectionLevel.CurrentLevel = Mathf.Max(0, i - 1);
                        collectionLevel.NextLevel = i;
                        collectionLevel.CurrentLevelPoints = levelPoints[collectionLevel.CurrentLevel];
                        collectionLevel.NextLevelPoints = levelPoints[collectionLevel.NextLevel];
                        collectionLevel.PointsToNextLevel = levelPoints[i] - collectionLevel.CurrentPoints;
                        break;
                    }
                }

                // Points at or past the last threshold place the player on the last level.
                if (levelPoints.Length > 0 && collectionLevel.CurrentPoints >= levelPoints[levelPoints.Length - 1])
                {
                    collectionLevel.CurrentLevel = levelPoints.Length - 1;
                    collectionLevel.NextLevel = levelPoints.Length - 1;
                    collectionLevel.CurrentLevelPoints = levelPoints[levelPoints.Length - 1];
                    collectionLevel.NextLevelPoints = levelPoints[levelPoints.Length - 1];
                }
            }

            // If the array is null, no threshold matches and every field except CurrentPoints
            // stays 0.
            return collectionLevel;
        }

        /// <summary>
        /// Badges are checked in config order; the first one whose range holds the position is
        /// applied and the method returns.
        /// </summary>
        public static void GetCollectionBadge(int globalLeaderboardPosition, UISprite sprite, UILabel label = null, UISprite badgeBanner = null)
        {
            var collectionBadges = Config.Shared.titanCollectionPoints.badges;

            for (int badgeIndex = 0; badgeIndex < collectionBadges.Length; badgeIndex++)
            {
                var collectionBadge = collectionBadges[badgeIndex];

                // A position at or beyond fromPosition skips this badge, except on the last badge,
                // which catches every position not taken earlier.
                if (globalLeaderboardPosition >= collectionBadge.fromPosition && badgeIndex < collectionBadges.Length - 1)
                {
                    continue;
                }
                else if (globalLeaderboardPosition < collectionBadge.toPosition)
                {
                    continue;
                }

                if (label != null)
                {
                    label.text = Lang.Tran(collectionBadge.name);
                }
                
                if (badgeBanner != null && !String.IsNullOrEmpty(collectionBadge.color))
                {
                    badgeBanner.color = collectionBadge.color.GetColorFromHexString();
                }

                if (sprite != null)
                {
                    ResourceLoader.Instance.LoadInto(sprite, collectionBadge.badge_id);
                    // Unlike the banner, this applies the colour without checking for an empty
                    // string.
                    sprite.color = collectionBadge.color.GetColorFromHexString();
                }

                return;
            }
        }
        #endregion
    }


    public class TtianCollectionDialog : BaseDialog
    {
        public override void DialogShown()
        {
            base.DialogShown();

            // The level-up dialog opens only when the collection level has risen above the last
            // one stored on the device.
            if(HasLeveledUp())
            {
                GameObject levelUpPrefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.titanCollectionLevelUp) as GameObject;
                OpenSubDialog<TitanCollectionLevelUpDialog>(levelUpPrefab);
            }
        }

        bool HasLeveledUp()
        {
            // With the leaderboard feature off, no level-up is ever reported.
            if(!FeatureFlags.CheckFlag("ancientCollectionLeaderboard"))
            {
                return false;
            }

            int levelViewedLast = DeviceSettings.LastViewedTitanCollectionLevel;
            if(Utils.GetCollectionLevel().CurrentLevel > levelViewedLast)
            {
                return true;
            }

            return false;
        }

        public void OnTooltipClicked()
        {
            GameObject rankingsPrefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.titanCollectionRankings) as GameObject;
            BaseDialog dialog = OpenSubDialog<BaseDialog>(rankingsPrefab);
            if (dialog != null)
            {
                var collectionBadgeTable = dialog.GetComponentInChildren<CollectionBadgeTable>();
                if (collectionBadgeTable != null)
                {
                    collectionBadgeTable.Setup();
                }
            }
        }

    }
}
