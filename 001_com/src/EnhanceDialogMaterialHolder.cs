using com.torvinex.wolf.config;
using System;
using UnityEngine;

/// <summary>
/// One feed slot of the titan enhance dialog. Setting Material shows it in the slot (or empties
/// the slot for null) and raises OnMaterialChanged; tapping a filled slot empties it. A material
/// matching the required element shows the match highlight.
/// </summary>
public class EnhanceDialogMaterialHolder : MonoBehaviour
{
	public PortraitPanelSymbol Portrait;
	public GameObject EmptyNode;
	public GameObject MatchNode;

	public event Action OnMaterialChanged;

	private MaterialReward material;
	private TitanElementType requiredElement = TitanElementType.TitanElementWildcard;

	public MaterialReward Material
	{
		get { return material; }
		set
		{
			material = value;
			Refresh();
			if (OnMaterialChanged != null)
			{
				OnMaterialChanged();
			}
		}
	}

	void Awake()
	{
		ButtonSymbol button = GetComponent<ButtonSymbol>();
		if (button)
		{
			button.ResetOnClick(b =>
			{
				if (material != null)
				{
					Material = null;
				}
			});
		}
		Refresh();
	}

	public void SetRequiredElement(TitanElementType element)
	{
		requiredElement = element;
		Refresh();
	}

	private void Refresh()
	{
		GameObjectUtils.SetActiveIfExists(EmptyNode, material == null);
		GameObjectUtils.SetActiveIfExists(Portrait, material != null);
		if (material != null && Portrait)
		{
			Portrait.SetTemplate(material, 1, false);
		}
		GameObjectUtils.SetActiveIfExists(MatchNode, material != null && ConfigUtils.ElementsMatch(requiredElement, material.GetElementType()));
	}
}
