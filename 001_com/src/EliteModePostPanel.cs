/*
 * Refreshes a countdown label every frame with the elite-mode stage's time to expire, while a
 * session exists.
 */
using UnityEngine;

public class EliteModePostPanel : MonoBehaviour {

    [SerializeField]
    private UILabel timeLeftLabel;

    private void Update() {
        if (Session.Exists) {
            EliteModeStage elitemode = Session.Instance.Contests.EliteMode;
            PopulateUtil.Populate(timeLeftLabel, DateUtils.CreateFriendlyTimeSpanString(elitemode.GetTimeToExpire(), string.Empty));
        }
    }
}
