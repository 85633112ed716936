using UnityEngine;

/// <summary>
/// The world view's holder for paired walls, added on first use of WorldView.DualWalls; it keeps
/// no state of its own.
/// </summary>
public class DualWallsManager : MonoBehaviour
{
}
