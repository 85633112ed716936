using comms;
using UnityEngine;
using Wolf;

/// <summary>
/// Starts play with no server. It clears any session and initialises the app. With BattleSelf set,
/// it opens a debug battle built from a fresh profile with the intro turned off; otherwise it
/// starts mocked play.
/// </summary>
public class OfflineLogin : MonoBehaviour
{
    public bool BattleSelf = false;

    void Start()
    {
        if (Session.HasInstance)
        {
            Session.Instance.Destroy();
        }

        App.EnsureInit();

        if (BattleSelf)
        {
            UserProfile profile = Session.Instance.InitUserProfile();
            var attackSetup = AttackPlayerCommand.CreateDebugBattleSetup(profile, false);
            attackSetup.PopulateRewardsForBattleStreak(profile.Records.BattleStreak);
            attackSetup.BattleIntro = false;
            Session.Instance.Scenes.GoToWorld(attackSetup);
        }
        else
        {
            Session.Instance.StartPlayingMocked();
        }
    }
}
