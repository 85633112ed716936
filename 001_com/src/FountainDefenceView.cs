using UnityEngine;

/// <summary>
/// View component added to buildings whose template sets addFountainDefenceView. The tree gives it
/// no members to call and no config of its own, so it only marks the building's view as a fountain
/// defence; it keeps the base ViewComponent behaviour.
/// </summary>
public class FountainDefenceView : ViewComponent
{
}
