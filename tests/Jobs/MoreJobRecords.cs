using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.torvinex.wolf.config;
using comms;
using UnityEngine;

namespace Tests.Jobs
{
    /// <summary>
    /// What the jobs of BattleJobsTests, TitanJobsTests, InventoryJobsTests and SocialJobsTests add to the offline
    /// start (host's start config and prefab table): config records (an asset, titans) and the ways a test reaches the
    /// game as a player does (a dialog the table holds no script for, opened as its opener would; a button pressed; the
    /// requests waiting to be sent).
    /// </summary>
    public static class MoreJobRecords
    {
        /// <summary>Adds a core asset (its ResourceLink under Resources/Managed/core) and returns it.</summary>
        public static UnityAsset Asset(GameConfig config, string id)
        {
            UnityAsset asset = new UnityAsset { id = id, path = id, bundle_id = "core" };
            config.unityAssets = config.unityAssets.Concat(new[] { asset }).ToArray();
            return asset;
        }

        /// <summary>A titan "ember" (rarity "common", one gear slot) with an upgrade path costing 100, 200, 4000 gold.</summary>
        public static void Titans(GameConfig config)
        {
            config.rarities = new[] { new Rarity { id = "common", order = 1 } };
            config.titanUpgradePaths = new[]
            {
                new TitanUpgradePath { id = "ember-path", levels = new[]
                {
                    new TitanUpgradePathLevel(), new TitanUpgradePathLevel { cost = Gold(100) },
                    new TitanUpgradePathLevel { cost = Gold(200) }, new TitanUpgradePathLevel { cost = Gold(4000) },
                } },
            };
            config.titans = new[] { new TitanTemplate { id = "ember", name = "ember", upgradePath_id = "ember-path", baseRarity_id = "common", numberOfGearSlots = 1 } };
        }

        public static Resource Gold(int amount)
        {
            return new Resource { type = ResourceType.Gold, amount = amount };
        }

        /// <summary>Runs frames until the game has arrived where it was going (no scene travel, no loading screen).</summary>
        public static bool Arrive(OfflineGame game, int maxFrames = 600)
        {
            return game.StepUntil(() => !Session.Instance.Scenes.TravellingOrTransitioning, maxFrames);
        }

        /// <summary>The game's last warnings and errors, for a failed assertion's message.</summary>
        public static string Why(OfflineGame game)
        {
            return string.Join("\n", game.Log.ToString().Split('\n').Where(l => !l.StartsWith("Log")).Reverse().Take(15).Reverse());
        }

        /// <summary>
        /// Gives a core asset the prefab the game's opener expects: a blank placeholder carrying the script T, its
        /// serialized fields filled as the editor leaves them; call after the start. Returns the prefab's T.
        /// </summary>
        public static T Link<T>(string assetId) where T : Component
        {
            GameObject prefab = Resources.Load<GameObject>("Jobs/" + assetId);
            T script = prefab.AddComponent<T>();
            Resources.Load<ResourceLink>("Managed/core/" + assetId).Resource = prefab;
            return script;
        }

        /// <summary>The newest open BasicDialog (null if none).</summary>
        public static BasicDialog TopBasicDialog()
        {
            return Object.FindObjectsOfType<BasicDialog>().LastOrDefault(d => d && d.gameObject.activeInHierarchy);
        }

        /// <summary>Clicks a button as NGUI does (on its collider, where the button's touches arrive).</summary>
        public static void Press(Component button)
        {
            ButtonSymbol symbol = button as ButtonSymbol;
            Component target = symbol != null && symbol.InternalCollider ? symbol.InternalCollider : button;
            target.gameObject.SendMessage("OnClick");
        }

        /// <summary>
        /// A component from a prefab the project does not hold, opened under the UI root as the game opens its
        /// dialogs: a blank placeholder prefab, its serialized fields filled as the editor leaves them.
        /// </summary>
        public static T Open<T>(string prefab) where T : Component
        {
            return RootUI.AddPrefab(Resources.Load<GameObject>("Jobs/" + prefab)).GetComponent<T>();
        }

        /// <summary>A private serialized field of a component (a reference the prefab holds).</summary>
        public static T Field<T>(object owner, string name)
        {
            for (System.Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new KeyNotFoundException(name);
        }

        /// <summary>The commands waiting in the network's queue, oldest first.</summary>
        public static List<WolfServiceCommand> Queued()
        {
            object queue = Field<CommandQueue>(Session.Instance.Network, "queue");
            return new List<WolfServiceCommand>(Field<List<WolfServiceCommand>>(queue, "queue"));
        }

        /// <summary>The newest queued command of this type (null if none).</summary>
        public static T Queued<T>() where T : WolfServiceCommand
        {
            return Queued().OfType<T>().LastOrDefault();
        }
    }
}
