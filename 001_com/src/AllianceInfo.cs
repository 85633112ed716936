/*
 * Keeps an alliance's profile and war record, filled from and written back to an AllianceTO, and
 * raises events when the flag or fame changes locally. On populate, level and wars won only move
 * upward, so a smaller TO value never lowers them, while most other fields are overwritten.
 */
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class AllianceInfo : AllianceComponent
{
    public event Action<AllianceFlag> FlagUpdated;
    public event Action FameUpdated;

    public string Motto;
    public string MotD;
    public DateTime MotdDate;
    public int LeagueLevel;
    public AllianceTO.AllianceType Type;
    public VerificationType Verification;

    public int PermanentLevel { get; private set; }
    public int TempFame { get; private set; }
    public int TotalLevel { get { return PermanentLevel; } private set { } }
    public int WarsWon { get; private set; }
    public int WarsFought { get; private set; }
    public int WarStreak { get; private set; }
    public int WarBestStreak { get; private set; }
    public int TitanStars { get; private set; }
    public int Honor { get; private set; }
    public string RelicId { get; set; }
    public int RelicStreak { get; private set; }
    public string CurrentBiddingRelicId { get; set; }

    public AllianceFlag Flag { get; private set; }

    public AllianceInfo(Alliance alliance) :
        base(alliance)
    {
        PermanentLevel = 1; // Alliances start at level 1
        Type = AllianceTO.AllianceType.Closed; // Default to this so friend requests have to be approved from the beginning
    }

    public override void PopulateFromTO(com.torvinex.wolf.model.AllianceTO to)
    {
        Type = to.type;

        // Only raises the level: a local PermanentLevel of 5 with TO level 4 stays 5, while TO
        // level 6 gives 6.
        if (to.level > PermanentLevel)
            PermanentLevel = to.level;

        TempFame = to.tempFame;

        if (to.warsWon > WarsWon)
            WarsWon = to.warsWon;

        WarsFought = Math.Max(WarsWon, WarsFought);

        Honor = to.honor;

        Flag = to.flag;
        LeagueLevel = to.league;
        Type = to.type;
        TitanStars = to.titanStars;
        Motto = to.moto;
        MotD = to.motd;
        RelicId = to.relicId;
        CurrentBiddingRelicId = to.currentBiddingRelicId;
        RelicStreak = to.relicStreak;

        // A zero or negative timestamp leaves the previous MotdDate in place.
        if (to.motdTimestamp > 0)
            MotdDate = DateUtils.UnixTimeStampToDateTime(to.motdTimestamp);

        // A TO marked NotVerified never clears an earlier verification; only other values are
        // copied.
        if (to.verification != VerificationType.NotVerified)
            Verification = to.verification;
    }

    public override void PopulateToTO(AllianceTO to)
    {
        to.type = Type;
        to.level = PermanentLevel;
        to.warsWon = WarsWon;
        to.honor = Honor;
        to.flag = Flag;
        to.league = LeagueLevel;
        to.type = Type;
        to.titanStars = TitanStars;
        to.moto = Motto;
        to.motd = MotD;
        to.relicId = RelicId;
        to.relicStreak = RelicStreak;
        to.currentBiddingRelicId = CurrentBiddingRelicId;
        to.motdTimestamp = DateUtils.DateTimeToUnixMSTimestamp(MotdDate);
        to.verification = Verification;
    }

    /// <summary>
    /// Any type other than Open or ByRequest maps to the Closed string.
    /// </summary>
    public string GetOpenCloseString()
    {
        if (Type == AllianceTO.AllianceType.Open)
            return Lang.Tran("alliance-setting-open", "Open");
        else if (Type == AllianceTO.AllianceType.ByRequest)
            return Lang.Tran("alliance-setting-byrequest", "By Request");
        else
            return Lang.Tran("alliance-setting-closed", "Closed");
    }

    /// <summary>
    /// FlagUpdated listeners receive the new flag after it is stored.
    /// </summary>
    public void SetFlag(AllianceFlag flag)
    {
        Flag = flag;

        if (FlagUpdated != null)
            FlagUpdated(flag);
    }

    /// <summary>
    /// Adds straight onto PermanentLevel, which TotalLevel also reads, then notifies FameUpdated; a
    /// negative amount lowers the level.
    /// </summary>
    public void IncreaseFame(int famePoints)
    {
        PermanentLevel += famePoints;

        if (FameUpdated != null)
            FameUpdated();
    }

    public void IncreaseTempFame(int famePoints)
    {
        TempFame += famePoints;

        if (FameUpdated != null)
            FameUpdated();
    }

    /// <summary>
    /// Does nothing when iconName fails its bool check. The verified icon is loaded into the
    /// symbol's internal sprite and shown beside the name only when three things hold: the alliance
    /// has any verification, that sprite exists, and the config names an icon. Otherwise the name
    /// is shown with no icon.
    /// </summary>
    public void PopulateIconName(InlineIconSymbol iconName)
    {
        if (iconName)
        {
            //set Icon If Alliance Verified
            if (Verification != VerificationType.NotVerified && iconName.InternalIconSprite && Config.UIConfig.verifiedAllianceIcon != null)
            {
                ResourceLoader.Instance.LoadInto(iconName.InternalIconSprite, Config.UIConfig.verifiedAllianceIcon, true);
                iconName.Set(iconName.InternalIconSprite.spriteName, Alliance.Name);
            }
            else
            {
                iconName.Set(null, Alliance.Name);
            }
        }
    }
}
