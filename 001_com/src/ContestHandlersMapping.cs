/*
 * Maps each contest type and stage type to the ContestStageBase subclass that handles it, and
 * builds a prepared handler for a given stage. The static constructor fills a two-level table
 * once: contest type first, then stage type, each keyed by its int value. Create tries the exact
 * stage, then the type's entry under key 0, and otherwise uses ContestStageNone, so callers get a
 * non-null handler on which Prep has already run.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public static class ContestHandlersMapping
{
    /// <summary>
    /// Values are Dictionary&lt;int, Type&gt; stored as object; Register and Create cast them back,
    /// so only Register should write entries here.
    /// </summary>
    private static Dictionary<int, object> typeToStageToClass;

    static ContestHandlersMapping()
    {
        typeToStageToClass = new Dictionary<int,object>();
        Register<PersonalTournamentNone>(ContestType.PersonalTournament, ContestStageType.ContestStageUnknown);
        Register<PersonalTournamentInProgress>(ContestType.PersonalTournament, ContestStageType.ContestStageInProgress);
        Register<PersonalTournamentPost>(ContestType.PersonalTournament, ContestStageType.ContestStagePost);

        Register<WarStageNone>(ContestType.War, ContestStageType.ContestStageUnknown);
        Register<WarStageWaiting>(ContestType.War, ContestStageType.ContestStageWaiting);
        Register<WarStagePre>(ContestType.War, ContestStageType.ContestStagePre);
        Register<WarStageInProgress>(ContestType.War, ContestStageType.ContestStageInProgress);
        Register<WarStagePost>(ContestType.War, ContestStageType.ContestStagePost);
        Register<WarStageFinished>(ContestType.War, ContestStageType.ContestStageFinished);

        Register<KingdomLeagueNone>(ContestType.KingdomLeague, ContestStageType.ContestStageUnknown);
        Register<KingdomLeagueWaiting>(ContestType.KingdomLeague, ContestStageType.ContestStageWaiting);
        Register<KingdomLeagueInProgress>(ContestType.KingdomLeague, ContestStageType.ContestStageInProgress);
        Register<KingdomLeaguePost>(ContestType.KingdomLeague, ContestStageType.ContestStagePost);

        // RelicWar reuses the War stage classes one for one; RelicLeague below uses
        // KingdomLeagueStage for its unknown entry and registers no waiting stage.
        Register<WarStageNone>(ContestType.RelicWar, ContestStageType.ContestStageUnknown);
        Register<WarStageWaiting>(ContestType.RelicWar, ContestStageType.ContestStageWaiting);
        Register<WarStagePre>(ContestType.RelicWar, ContestStageType.ContestStagePre);
        Register<WarStageInProgress>(ContestType.RelicWar, ContestStageType.ContestStageInProgress);
        Register<WarStagePost>(ContestType.RelicWar, ContestStageType.ContestStagePost);
        Register<WarStageFinished>(ContestType.RelicWar, ContestStageType.ContestStageFinished);

        Register<KingdomLeagueStage>(ContestType.RelicLeague, ContestStageType.ContestStageUnknown);
        Register<KingdomLeagueInProgress>(ContestType.RelicLeague, ContestStageType.ContestStageInProgress);
        Register<KingdomLeaguePost>(ContestType.RelicLeague, ContestStageType.ContestStagePost);

        // EliteMode registers a single entry, so any other EliteMode stage type misses the exact
        // lookup in Create and takes its fallback path.
        Register<EliteModeStage>(ContestType.EliteMode, ContestStageType.ContestStageUnknown);
    }

    private static void Register<T>(ContestType contestType, ContestStageType key) where T : ContestStageBase
    {
        int ct = (int)contestType;
        Dictionary<int, Type> mapping = null;
        // The inner table for a contest type is created on its first registration; registering the
        // same pair again replaces the class.
        if (typeToStageToClass.ContainsKey(ct))
        {
            mapping = (Dictionary<int, Type>) typeToStageToClass[ct];
        } else
        {
            var stageToClass = new Dictionary<int, Type>();
            typeToStageToClass[ct] = stageToClass;
            mapping = stageToClass;
        }
        mapping[(int)key] = typeof(T);
    }

    public static ContestStageBase Create(UserContests contests, ContestType type, ContestStage stage, ContestTemplate contest=null)
    {
        ContestStageBase instance = null;
        int ct = (int) type;
        if (typeToStageToClass.ContainsKey(ct))
        {
            Type classType;
            Dictionary<int, Type> stageToClass = (Dictionary<int, Type>) typeToStageToClass[ct];
            // Handlers are built by reflection, so each registered class needs a public
            // parameterless constructor.
            stageToClass.TryGetValue((int)stage.type, out classType);
            if (classType != null)
            {
                instance = (ContestStageBase)Activator.CreateInstance(classType);
            } else if (stageToClass.TryGetValue(0, out classType))  // Unknown stage
            {
                instance = (ContestStageBase)Activator.CreateInstance(classType);
            } else
            {
                instance = null;
            }
        }

        // Unregistered contest types, and stages with neither a match nor a key-0 entry, end up
        // here, so Prep always runs on some handler.
        if (instance == null)
        {
            instance = new ContestStageNone();
        }
        if (instance != null)
        {
            instance.Prep(contests, contest, stage, type);
        } else
        {
            Logger.ErrorCh("comms", "Failed to find class mapping for ", stage.type);
        }

        return instance;
    }
}
