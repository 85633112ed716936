/*
 * Decides whether a squad takes commands and which tag names them. GetCommandableTag looks at the
 * squad's sample troop and takes its first passive effect whose type is not None. Only an effect
 * with a bomb runner effect counts, as Location. That effect becomes a tag, and IsCommandable is
 * true when the tag is non-empty. EntityCommandData pairs such a tag with an x, y point that
 * starts at 0, 0.
 */
using System;
using com.torvinex.wolf.config;



public class EntityCommandData
{
    public EntityCommandData(string tag)
    {
        x = y = 0;
        this.Tag = tag;
    }

    /// <summary>
    /// / This is the tag for this command type and is referenced in the effect itself
    /// </summary>
    public string Tag { get; private set; }  

    public float x;
    public float y;
}


public static class CommandableEntityUtils
{

    public static bool IsCommandable(this Squad squad)
    {
        return !String.IsNullOrEmpty(GetCommandableTag(squad));
    }

    public static string GetCommandableTag(Squad squad)
    {
        //Based off how the main troops are commandable, not replica troops
        TroopTemplate sampleTroopTemplate = squad.SampleTroop;
        if (sampleTroopTemplate != null)
        {
            EffectTemplate commandableEffectTemplate = FindCommandableEffect(sampleTroopTemplate);
            if ( commandableEffectTemplate != null)
            {
                return GetCommandableTag(commandableEffectTemplate, squad.Id);
            }
        }
        return null;
    }

    private static EffectTemplate FindCommandableEffect(TroopTemplate troop)
    {
        // Array.Find returns null when no effect matches, and GetCommandableTag then returns null,
        // so the squad is not commandable.
        return Array.Find(troop.passiveEffects, e => GetCommandableType(e) != CommandableEntityType.None);
    }

    private static CommandableEntityType GetCommandableType(EffectTemplate effTemplate)
    {
        if (effTemplate != null && effTemplate.bombRunnerEffect != null)
        {
            return CommandableEntityType.Location;
        }

        return CommandableEntityType.None;
    }

    public static string GetCommandableTag(EffectTemplate effTemplate, int inputId)
    {
        if (effTemplate != null && effTemplate.bombRunnerEffect != null)
        {
            if (!string.IsNullOrEmpty(effTemplate.bombRunnerEffect.customCommandableTag))
            {
                return effTemplate.bombRunnerEffect.customCommandableTag;
            }
            else
            {
                // With no custom tag, the tag comes from the id: squad 12 gives "12-effect-bomb".
                return inputId + "-effect-bomb";
            }
        }

        return null;
    }
}
