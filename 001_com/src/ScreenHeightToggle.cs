/*
 * At start, shows the listed objects only when the RootUI height is at least Height, and hides
 * them otherwise.
 */
using UnityEngine;

public class ScreenHeightToggle : MonoBehaviour, Symbolic
{
    [SymbolInternal]
    public float Height;

    [SymbolInternal]
    public GameObject[] ShowAboveHeight;

    void Start()
	{
		if (ShowAboveHeight != null)
		{
			GameObjectUtils.SetAllActive((RootUI.Instance.Height >= Height), ShowAboveHeight);
		}
    }
}
