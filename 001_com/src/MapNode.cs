/*
 * Configures a UI marker for one node of a map. The serialized node type picks the bottom label's
 * translated text. Track hands a world transform to the required TransformTrackingUI, which keeps
 * the marker positioned over it. Awake hides the highlight and applies the type set in the
 * inspector, so the label is right before any call to SetType, and SetHighlightVisible toggles the
 * optional highlight object.
 */
using UnityEngine;

/// <summary>
/// Description.
/// ---------------- 
/// Allows you to add an icon, name and graphic to a node on the alliance
/// war map.
/// </summary>	
/// 
[RequireComponent(typeof(TransformTrackingUI))]
[DisallowMultipleComponent]
public class MapNode : MonoBehaviour
{
	//_____________________________________
	//PUBLIC VARS
	[SerializeField]
	private EType type = EType.None;

	[SerializeField]
	private UISprite mainIcon;
	[SerializeField]
	private UILabel topText;	
	[SerializeField]
	private UILabel bottomText;	
	[SerializeField]
	private UISprite topIcon;
	[SerializeField]
	private UISprite fillIcon;
	[SerializeField]
	private GameObject highlight;
	/// <summary>
	/// Copied into TransformTrackingUI when Track runs; a value of zero there leaves the marker's
	/// scale unchanged.
	/// </summary>
	[SerializeField]
	public float zoomScaleFactor;	

	public enum EType
	{
		None,
		ThroneRoom,
		Workshop,
		GuildHall,
		WarRoom,
		Project
	}

	private TransformTrackingUI trackingUI;

	public void Track(Transform trackee)
	{
		TransformTrackingUI trackingUI = gameObject.GetComponent<TransformTrackingUI>();
		trackingUI.zoomScaleFactor = zoomScaleFactor;
		trackingUI.Track(trackee);
		
		// Each Track call adds a new ActionHighlightUi, and its key uses the enum name as written,
		// so WarRoom gives "alliancemap-WarRoom".
		var actionHiglightUi = gameObject.AddComponent<ActionHighlightUi>();
		actionHiglightUi.HighlightType = ActionHighlightType.DownArrow;
		actionHiglightUi.SetHighlightKey("alliancemap-" + type);
	}

	private void Awake()
	{
		SetHighlightVisible(false);
		SetType(type);
	}

	//_____________________________________
	//PUBLIC FUNCTIONS

	public void SetType(EType type)
	{
		this.type = type;
		// The top icon and top text are hidden whatever the type, so only the bottom label carries
		// the title.
		this.SetActiveIfExists(topIcon, false);
		this.SetActiveIfExists(topText, false);
		SetNodeTitle();
	}

	public void SetHighlightVisible(bool visible)
	{
		if (highlight != null)
		{
			highlight.SetActive(visible);
		}
	}

	//_____________________________________
	//PRIVATE FUNCTIONS

    private void SetNodeTitle()
    {
        if (bottomText == null)
        {
            return;
        }

        switch (type)
        {
            // Project nodes keep whatever bottom text is already set, while every other type gets
            // a lower-cased key, so GuildHall looks up "alliance-guildhall".
            case EType.Project:
                break;

            default:
                bottomText.text = Lang.Tran("alliance-" + type.ToString().ToLower());
                break;
        }
    }

	private void SetActiveIfExists<T>(T go, bool active)
		where T : Component
	{
		if (go != null)
		{
			go.gameObject.SetActive(active);
		}
	}

}
