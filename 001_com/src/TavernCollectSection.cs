using UnityEngine;

/// <summary>
/// Header of a tavern list section: the collectable friends first, then the inactive ones.
/// </summary>
public class TavernCollectSection : MonoBehaviour
{
	public GameObject ActiveHeader;
	public GameObject InactiveHeader;

	public void Setup(bool activeSection)
	{
		GameObjectUtils.SetActiveIfExists(ActiveHeader, activeSection);
		GameObjectUtils.SetActiveIfExists(InactiveHeader, !activeSection);
	}
}
