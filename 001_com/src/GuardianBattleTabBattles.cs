using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Controls the content of the GuardianModeBattleDialog when you're in the battle tab and not the rewards tab
/// </summary>
public class GuardianBattleTabBattles : MonoBehaviour
{

    // This is also the guardian battle countdown and handles refreshing opponents 
    [SerializeField]
    private UILabel TimeLeftLbl;

    [SerializeField]
    private GuardianAttackItem[] Slots;

    private UserGuardianMode _gm;
    /// <summary>
    /// Cached on first use; later profile changes are not picked up by this instance.
    /// </summary>
    protected UserGuardianMode GM
    {
        get
        {
            if(_gm == null)
            {
                _gm = UserProfile.Current.GuardianMode;
            }
            return _gm;
        }
    }

    /// <summary>
    /// Slots are filled straight away only while the start-battle window is open; otherwise the
    /// loop below fetches new opponents.
    /// </summary>
    private void OnEnable()
    {
        // Refresh time then hit server to also force a refresh of guardian targets
        if (!GM.IsExpiredToStartBattle())
        {
            PopulateSlots();
        }

        StartCoroutine(UpdateLoop());
    }

    /// <summary>
    /// Runs while a profile exists. Each pass either ticks the countdown or, once the window has
    /// expired, shows loading slots and asks for new opponents.
    /// </summary>
    IEnumerator UpdateLoop()
    {
        UserProfile profile = UserProfile.Current;

        while(Session.HasProfile)
        {
            if( GM.IsExpiredToStartBattle() )
            {
                SetSlotsLoading();
                GameObjectUtils.SetActiveIfExists(TimeLeftLbl, false);
                yield return profile.GuardianMode.FindPlayersToAttack();

                // Don't break out of loop to give the targets a second before refreshing again
                if(GM.IsExpiredToStartBattle())
                {
                    // Still expired after the request, so wait before trying again rather than
                    // sending a request every frame.
                    yield return new WaitForSeconds(3.0f);
                }
                else
                {
                    // Always update the time after some form of yield
                    UpdateTime();
                    PopulateSlots();
                }
                
            }
            else
            {
                UpdateTime();
                yield return null;
            }
        }

        yield break;
    }
    void UpdateTime()
    {
        if(TimeLeftLbl)
        {
            GameObjectUtils.SetActiveIfExists(TimeLeftLbl, true);
            TimeSpan span = GM.StartBattleExpireTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
            TimeLeftLbl.text = DateUtils.CreateFriendlyTimeSpanString(span, String.Empty, false);
        }
    }
    void PopulateSlots()
    {
        foreach (GuardianAttackItem item in Slots)
        {
            if (item)
            {
                item.SetupForLoaded();
            }
        }
    }

    void SetSlotsLoading()
    {
        foreach (GuardianAttackItem item in Slots)
        {
            if (item)
            {
                item.SetLoading();
            }
        }
    }
}
