/*
 * Drives the game screen's quest shortcut: it shows one suggested quest through the QuestItem on
 * the same object and opens the quest dialog when its button is pressed. It refreshes on enable
 * and whenever quests or profile switches change, and it hides its whole object when there is no
 * suggested quest. Handlers added in Awake are removed in OnDestroy.
 */
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Controls the button that opens the quest dialog from the GameUi
/// </summary>
[RequireComponent(typeof(QuestItem))]
public class TopQuestButton : MonoBehaviour {

	public ButtonSymbol button;
    public RoosterSymbol QuestRooster;

	private QuestItem			questItem;
	private LabelSymbol 		labels;
	public bool CloseAllDialogs = true;

	private void Awake()
	{
        questItem = GetComponent<QuestItem>();

        Session.Instance.Quests.OnChanged += Refresh;
		Session.Instance.Profile.Info.SwitchesChanged += Refresh;
		
		if (button == null)
		{
			this.button = GetComponentInChildren<ButtonSymbol>();
		}
		
		if (button != null)
		{
			button.ResetOnClick(
				obj => 
				{ 
					Clicked();
				});
		}

        if (QuestRooster != null)
        {
            // The rooster's count is the number of claimable quests in the profile.
            QuestRooster.SetRoosterFormula(GetQuestRoosterCount);
        }
	}

	private void OnEnable()
	{
		Refresh();

        if (QuestRooster != null)
        {
            QuestRooster.Refresh();
        }
	}

    private int GetQuestRoosterCount()
    {
        return Session.Instance.Profile.Quests.GetNumberOfClaimableQuests();
    }

	private void OnDestroy()
    {
        // Session.Exists is checked before Session.Instance is touched during teardown.
        if (Session.Exists)
        {
            if (Session.Instance.Quests != null)
            {
                Session.Instance.Quests.OnChanged -= Refresh;
            }

            if (Session.Instance.Profile != null)
            {
                Session.Instance.Profile.Info.SwitchesChanged -= Refresh;
            }
        }
	}

    // Shows the first suggested quest that can't be completed yet, or else the first suggested quest
	private void Refresh()
    {
        if (Session.Instance.Quests == null)
        {
            return;
        }

        var quests = Session.Instance.Quests.GetSuggestedQuests(false);

        QuestTemplate questTemplate = null;  
            
        for (var i = 0; i < quests.Count; i++)
        {
            var q = quests[i];
            var status = Session.Instance.Quests.GetQuestStatus(q.id);

            var canComplete = status.CanComplete();

            if (!canComplete)
            {
                questTemplate = q;
                break;
            }
        }

        // Falls back to the first suggestion when every suggested quest can already be completed.
        if (questTemplate == null && quests.Count > 0)
        {
            questTemplate = quests[0];
        }

        if (questTemplate != null)
        {
            questItem.Setup(questTemplate);

            gameObject.SetActive(true);
        }
        else
        {
            // While inactive, OnEnable can't refresh, but the change events still call Refresh and
            // can turn the object back on.
            gameObject.SetActive(false);
        }
	}

	private void Clicked()
	{
        if (CloseAllDialogs)
        {
		    RootUI.Instance.CloseAllDialogs();
        }

		QuestDialog.Show();
	}
}
