using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Inventory tile of the titan enhance dialog: one kind of material, with how many of it are
/// left to choose. An invalid material (one that feeds no slot) is shown greyed out.
/// </summary>
public class EnhanceDialogDraggableMaterial : MonoBehaviour
{
	public PortraitPanelSymbol Portrait;
	public UILabel CountLabel;
	public UILabel ExperienceLabel;
	public GameObject InvalidNode;

	private int groupCount;

	public MaterialReward Material { get; private set; }

	/// <summary>
	/// The count label shows "xN" and hides for a single item.
	/// </summary>
	public int GroupCount
	{
		get { return groupCount; }
		set
		{
			groupCount = value;
			GameObjectUtils.SetActiveIfExists(CountLabel, value > 1);
			PopulateUtil.Populate(CountLabel, "x" + value);
		}
	}

	/// <summary>
	/// The experience shown includes the bonus for matching requiredElement.
	/// </summary>
	public void SetMaterial(MaterialReward material, TitanElementType requiredElement)
	{
		Material = material;
		int bonus;
		int experience = material.GetExperienceAmountWithBonus(out bonus, requiredElement);
		PopulateUtil.Populate(ExperienceLabel, experience + bonus);
		if (Portrait)
		{
			Portrait.SetTemplate(material, 1, false);
		}
	}

	public void SetInvalid(bool invalid)
	{
		GameObjectUtils.SetActiveIfExists(InvalidNode, invalid);
		if (Portrait && Portrait.ScalingSprite)
		{
			if (invalid)
			{
				Portrait.ScalingSprite.Grayscale();
			}
			else
			{
				UIUtils.CleanGrayscale(Portrait.ScalingSprite);
			}
		}
	}
}
