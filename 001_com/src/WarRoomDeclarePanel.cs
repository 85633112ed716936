/*
 * Enables the declare button from the war's CanStartContest check. A click starts the contest and
 * then re-checks the button. Both steps do nothing when the profile has no alliance.
 */
using UnityEngine;
using com.torvinex.wolf.model;

public class WarRoomDeclarePanel : MonoBehaviour
{
	[SerializeField] private ButtonSymbol DeclareButton;

	#region Unity
	private void Start()
	{
		UpdateDeclareButton();
	}
	#endregion

	private void UpdateDeclareButton()
	{
		Alliance alliance = Session.Instance.Profile.Alliance;

		if(alliance == null)
			return;

		if (DeclareButton)
		{
			DeclareButton.Enabled = Session.Instance.Contests.War.CanStartContest();
		}
	}

	#region Declare Button
	/// <summary>
	///  Contests the alliance responsible for the node who is next in the queue.
	/// </summary>
	public void DeclareButtonClicked()
	{
		Alliance alliance = Session.Instance.Profile.Alliance;

		if(alliance == null) 
			return;

		Session.Instance.Contests.War.StartContest();
		UpdateDeclareButton();
	}
	#endregion
}
