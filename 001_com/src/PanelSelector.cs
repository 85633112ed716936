/*
 * Wires previous and next buttons to cycle through a list, wrapping at both ends. Setup hides each
 * supplied button when the list is empty; otherwise it shows the button and replaces its click
 * handler with one that reads the current item from selector and passes its neighbour to
 * onSelected.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelSelector : MonoBehaviour {

    [SerializeField]
	ButtonSymbol PrevButton;

    [SerializeField]
	ButtonSymbol NextButton;

	public void HideSelectionButtons()
	{
		GameObjectUtils.SetActiveIfExists(PrevButton, false);
		GameObjectUtils.SetActiveIfExists(NextButton, false);
	}

	public void Setup<T>(IList<T> list, System.Func<T> selector, System.Action<T> onSelected)
	{
		// Don't set if button is not supplied
		if (PrevButton != null)
		{
			if (list.Count > 0)
			{
				PrevButton.gameObject.SetActive(true);
				PrevButton.ResetOnClick(
					(button) =>
					{
						if (selector() != null)
						{
							int curIndex = list.IndexOf(selector());
							// Adding list.Count keeps the index non-negative: with 4 items, index
							// 0 gives (0 + 4 - 1) % 4 = 3, the last item.
							onSelected(list[(curIndex + list.Count - 1) % list.Count]);
						}
						
					});
			}
			else
			{
				PrevButton.gameObject.SetActive(false);
			}
		}

		// Don't set if button is not supplied
		if (NextButton != null)
		{
			if (list.Count > 0)
			{
				NextButton.gameObject.SetActive(true);
				NextButton.ResetOnClick(
					(button) =>
					{
						if (selector() != null)
						{
							int curIndex = list.IndexOf(selector());
							// With 4 items, index 3 gives (3 + 4 + 1) % 4 = 0, which wraps to the
							// first item.
							onSelected(list[(curIndex + list.Count + 1) % list.Count]);
						}
					});
			}
			else
			{
				NextButton.gameObject.SetActive(false);
			}
		}
	}
}
