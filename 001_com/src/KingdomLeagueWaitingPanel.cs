/*
 * Writes the kingdom league's GetTimeSince span as friendly text every frame, skipping frames with
 * no label or no session.
 */
using UnityEngine;

public class KingdomLeagueWaitingPanel : MonoBehaviour
{
	[SerializeField] private UILabel timeLeft;

	private void Update()
	{
		if (timeLeft && Session.Exists)
		{
			timeLeft.text = DateUtils.CreateFriendlyTimeSpanString(Session.Instance.Contests.KingdomLeague.GetTimeSince(), string.Empty, false);
		}
	}
}
