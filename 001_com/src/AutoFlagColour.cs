/*
 * Tints groups of UI widgets with a flag's two colours, and gives a second group of widgets a
 * black or white contrast colour for each one. On Start, Apply chooses a flag source from
 * AutoMode: the player's profile, the player's alliance, or the rival alliance in the current war
 * stage. The Setup overloads narrow that source down to a pair of colour ids, which are looked up
 * in shared config and parsed. Each parsed colour goes to its widget array. Its complement array
 * gets white or black, depending on how bright the colour is.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class AutoFlagColour : MonoBehaviour
{
	/// <summary>
	/// Modes that Apply does not match leave every widget untouched.
	/// </summary>
	public EmblemSymbol.FlagSymbolAutoMode AutoMode;

	public UIWidget[] Colour1;

	public UIWidget[] Colour2;

	public UIWidget[] ComplementColour1;

	public UIWidget[] ComplementColour2;

	public AutoFlagColour()
	{
	}

	public void Apply()
	{
		Alliance myAlliance = Session.Instance.MyAlliance;
		UserProfile profile = Session.Instance.Profile;
		EmblemSymbol.FlagSymbolAutoMode autoMode = this.AutoMode;
		if (autoMode == EmblemSymbol.FlagSymbolAutoMode.MyPersonalFlag)
		{
			Setup(profile);
			return;
		}
		if (autoMode == EmblemSymbol.FlagSymbolAutoMode.MyAllianceFlag)
		{
			// With no alliance, the alliance mode falls through and nothing changes. The rival
			// branch below is skipped in the same case.
			if (myAlliance != null)
			{
				Setup(myAlliance);
				return;
			}
		}
		else if (autoMode == EmblemSymbol.FlagSymbolAutoMode.RivalAlliance && myAlliance != null)
		{
			// A null war stage passes null to Setup(Alliance), which returns without changing any
			// colours.
			WarContestStage warStage = Session.Instance.Contests.GetWarStage(RelicUtils.GetContestTypeForUIMagic());
			Setup(warStage != null ? warStage.GetRivalAlliance() : null);
			return;
		}
	}

	public void Setup(AllianceFlag flag)
	{
		if (flag == null)
		{
			return;
		}
		Setup(flag.background_id, flag.foreground_id);
	}

	public void Setup(Alliance alliance)
	{
		if (alliance == null || alliance.Info == null)
		{
			return;
		}
		Setup(alliance.Info.Flag);
	}

	public void Setup(PersonalFlag flag)
	{
	}

	public void Setup(PlayerProfile profile)
	{
		Setup(profile.Info.Flag);
	}

	public void Setup(string colour1Id, string colour2Id)
	{
		FlagColour flagColour1 = Config.Shared.GetFlagColourById(colour1Id);
		FlagColour flagColour2 = Config.Shared.GetFlagColourById(colour2Id);
		// These defaults are only locals. When an id is not found in config, that colour's widgets
		// keep their current colour.
		Color colour1 = Color.black;
		Color colour2 = Color.white;
		if (flagColour1 != null && this.Colour1 != null)
		{
			colour1 = CmsConverter.ParseColor(flagColour1.colour);
			AutoFlagColour.SetWidgetsColour(this.Colour1, colour1);
			AutoFlagColour.SetWidgetsComplementColour(this.ComplementColour1, colour1);
		}
		if (flagColour2 != null)
		{
			colour2 = CmsConverter.ParseColor(flagColour2.colour);
			AutoFlagColour.SetWidgetsColour(this.Colour2, colour2);
			AutoFlagColour.SetWidgetsComplementColour(this.ComplementColour2, colour2);
		}
	}

	public void Setup(Color patternColour1, Color patternColour2)
	{
		AutoFlagColour.SetWidgetsColour(this.Colour1, patternColour1);
		AutoFlagColour.SetWidgetsComplementColour(this.ComplementColour1, patternColour1);
		AutoFlagColour.SetWidgetsColour(this.Colour2, patternColour2);
		AutoFlagColour.SetWidgetsComplementColour(this.ComplementColour2, patternColour2);
	}

	public void Start()
	{
		this.Apply();
	}

	private static float Luminance(Color col)
	{
		// Each channel is raised to the power 2.2 and then weighted. For example, pure red (1,0,0)
		// gives 0.2126 and pure green (0,1,0) gives 0.7151.
		return 0.2126f * Mathf.Pow(col.r, 2.2f) + 0.7151f * Mathf.Pow(col.g, 2.2f) + 0.0721f * Mathf.Pow(col.b, 2.2f);
	}

	public static void SetWidgetsComplementColour(UIWidget[] list, Color col)
	{
		if (list == null || list.Length <= 0)
		{
			return;
		}
		// The threshold is 0.5. Pure red (0.2126) gets a white complement, and pure green (0.7151)
		// gets a black one.
		AutoFlagColour.SetWidgetsColour(list, (AutoFlagColour.Luminance(col) <= 0.5f ? Color.white : Color.black));
	}

	public static void SetWidgetsColour(UIWidget[] list, Color col)
	{
		if (list == null || list.Length <= 0)
		{
			return;
		}
		for (int i = 0; i < list.Length; i++)
		{
			UIWidget widget = list[i];
			// Unity's bool check on the widget skips destroyed or empty array slots.
			if (widget)
			{
				// Only RGB is replaced. The widget's own alpha is kept, so any transparency it
				// already has survives the tint.
				widget.color = new Color(col.r, col.g, col.b, widget.color.a);
			}
		}
	}
}
