/*
 * Works in two modes. Without a titan, it counts titan level entries at or above minLevel and
 * compares the count with minTitanCount. With a titan, it compares that titan's level with
 * minLevel.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class TitanPredicate : BasePredicate
{
    public readonly TitanRequirement template;

    public TitanPredicate(TitanRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }


    public override bool Evaluate(RequirementContext context)
    {
        return GetCurrentProgress(context) >= GetGoalProgress();
    }

    public override int GetGoalProgress()
    {
        // The goal uses the same branch as the progress, so both always measure the same quantity.
        return template.titan == null ? (int)template.minTitanCount : (int)template.minLevel;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        if( template.titan == null )
        {
            TitanLevelsTO idleTitans = context.Profile.profileExtraTo.titanLevels;
            if( idleTitans != null )
            {
                TitanLevelTO[] theList = idleTitans.levels;
                var minLevel = template.minLevel;

                int count;
                // A minLevel of 1 or less counts every entry without checking levels. Example:
                // minLevel 3 with levels 1, 3 and 4 gives a count of 2.
                if (minLevel <= 1)
                {
                    count = theList.Length;
                }
                else
                {
                    count = 0;
                    for (var i = theList.Length - 1; i >= 0; i--)
                    {
                        if (theList[i].level >= minLevel) count ++;
                    }
                }

                return count;
            }
        }
        else
        {
            return context.Profile.Titans.GetTitanLevel(template.titan);
        }

        // Reached only when the titan levels object is missing, which gives progress 0.
        return 0;
    }
}
