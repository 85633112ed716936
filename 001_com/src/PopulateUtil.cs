using com.torvinex.wolf.config;
using TorviNex.Lang;
using System;
using System.Collections.Generic;
using UnityEngine;

/**
 * Fills in a UILabel with a value, where `content` can be a function (closure)
 * that may evolve over time.  This function is evaluated only once when UpdateListeners is.
 * 
 * useful for making ComponentData.UpdateListeners clean, especially when null checks are needed
 * 
 * @param label The optional label to fill
 * @param content The value that will go into the label
 **/
public static class PopulateUtil
{
	/// <summary>
	/// Populate the specified label
	/// </summary>
	/// <param name="label">Label to populate into</param>
	/// <param name="content">Content to populate with, which gets evaluated here.</param>
    public static void Populate(UILabel label, Func<string> content)
    {
        // The label check comes first, so content is not evaluated when there is no label.
        if (label)
			label.text = content();
    }

    public static void Tran(UILabel label, string langKey, string fallback = null)
    {
        // The translation lookup happens even when label is missing.
        Populate(label, Lang.Tran(langKey, fallback));
    }

    public static void Populate(this UILabel label, string content)
    {
        if (label)
			label.text = content;
    }

	/// <summary>
	/// Populate the specified label with a number (integer only, floats will need custom code)
	/// </summary>
	/// <param name="label">Label to populate into</param>
	/// <param name="num">Number to populate with.</param>
    public static void Populate(this UILabel label, Int32 num)
    {
		// The number is shown with thousands separators.
		if (label)
			label.text = StringUtils.AddCommasToNumber(num);
    }

    public static void Populate(UILabel label, TimeSpan timeSpan)
    {
        if (label)
            label.text = DateUtils.CreateFriendlyTimeSpanString(timeSpan);
    }

    public static void Populate(UILabel label, com.torvinex.wolf.langconfig.Translation content)
    {
        Populate(label, Lang.Tran(content.id));
    }

    public static void PopulateAlliance(UILabel label, String roleId, Int32 castleLevel)
    {
        if (label)
        {
            // The level text is translated first and then substituted into level-and-role, with
            // "[Level] [RoleName]" as the default pattern.
            String extraLevel = Lang.Tran("levelNum", "level", castleLevel.ToString());
            Dictionary<string, string> replacements = new Dictionary<string, string>() {
                {"RoleName", AllianceUtils.GetLocalisedRoleSingular(roleId, false)},
                {"Level", extraLevel}
            };
            label.text = Lang.Tran("level-and-role", replacements, "[Level] [RoleName]");
        }
    }

    public static void Activate(this UILabel label, string content)
    {
        if (label)
		{
			// Null or empty content hides the label and leaves its old text in place.
			if (!String.IsNullOrEmpty(content))
			{
				label.text = content;
				label.gameObject.SetActive(true);
			}
			else
			{
				label.gameObject.SetActive(false);
			}
		}
    }

    public static void Activate(UISprite sprite, string content)
    {
        if (sprite)
        {   
            if (!String.IsNullOrEmpty(content))
            {
                // The sprite is loaded before the object is shown.
                ResourceLoader.Instance.LoadInto(sprite, content);
                sprite.gameObject.SetActive(true);
            }
            else
            {
                sprite.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// content is evaluated only when the sprite exists.
    /// </summary>
    public static void Activate(UISprite sprite, Func<string> content)
    {
        if (sprite)
        {
            Activate(sprite, content());
        }
    }

    public static void Populate(UILabel label, BaseReward template, Int32 quantity, bool hideQuantity)
    {
        if (label)
        {
            label.text = ConfigUtils.GetBaseRewardString(template, quantity, hideQuantity);
        }
    }
}
