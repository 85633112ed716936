/*
 * Renders one chat channel entry: its name, whether it is the session's active channel, and an
 * activity colour by idle time. OnClicked forwards to the Clicked action.
 */
using UnityEngine;

public class ChatChannelCell : MonoBehaviour 
{
    [SerializeField]
	UILabel label;
	[SerializeField]
	UISprite selectedSprite;
	[SerializeField]
	UISprite unselectedSprite;

	[SerializeField]
	UISprite activitySprite;
	[SerializeField]
	Color activeColor;
	[SerializeField]
	Color awayColor;
	[SerializeField]
	Color inactiveColor;

	public System.Action Clicked;

	ButtonSymbol btn;

	void Awake()
	{
		btn = GetComponent<ButtonSymbol>();
	}
	
	public void Populate(ChatChannel channel)
	{
		PopulateUtil.Populate(label, channel.GetChannelName());
		
		// Selection and activity are updated only when a ButtonSymbol sits on the same object.
		if(btn)
		{
			bool selected = (Session.Instance.Chat.ActiveChannel == channel);
			GameObjectUtils.SetActiveIfExists(selectedSprite, selected);
			GameObjectUtils.SetActiveIfExists(unselectedSprite, !selected);

			if(activitySprite)
			{
				float secondsSinceLastActivity = channel.SecondsSinceActivity();
				// Idle under 180 s counts as active and under 3600 s as away, and anything longer
				// as inactive; e.g. 600 s gives the away colour.
				if(secondsSinceLastActivity < 3 * 60)
				{
					activitySprite.color = activeColor;
				}
				else if(secondsSinceLastActivity < 60 * 60)
				{
					activitySprite.color = awayColor;
				}
				else
				{
					activitySprite.color = inactiveColor;
				}
			}
		}
	}

	public void OnClicked()
	{
		if(Clicked != null)
		{
			Clicked();
		}
	}
}
