/*
 * Holds one player's data in a world: index, name, color, profile-derived identity, alliance,
 * perks, castle level and survival event. The constructor either copies from a profile or creates
 * an empty perks collection.
 */
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class WorldPlayerInfo
{
    public int              Index;
    public string           Name = string.Empty;
    public Color            Color;
    public PlayerProfile    Profile;
    public string           Clide;
    public Alliance         Alliance;
    public PerksCollection  Perks;
    public int              CastleLevel;
    public SurvivalEventTO  SurvivalEvent;
    public AllianceTO       AllianceTO;

    public WorldPlayerInfo(int index, PlayerProfile profile = null)
    {
        Index = index;
        if(profile != null)
        {
            SetProfile(profile);
        }
        else
        {
            // Without a profile Perks still gets an empty collection built from a null id array.
            Perks = new PerksCollection((string[])null);
        }
    }

    public void SetProfile(PlayerProfile profile)
    {
        Profile = profile;
        // An empty profile name keeps the current Name, which starts as an empty string.
        if(!string.IsNullOrEmpty(profile.Name))
        {
            Name = profile.Name;
        }
        Clide = profile.Clide;
        Alliance = profile.Alliance;
        Perks = profile.Perks;
    }
    
}
