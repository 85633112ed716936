/*
 * Base for components that place floating text overlays on a coarse grid of cells. Subclasses fill
 * in Setup and Cleanup. OnOverlayEnded is the callback that frees an overlay's cell and returns
 * the overlay to the pool, and GetFreePosition finds a nearby unoccupied cell. Setup runs only if
 * a primary tile world exists at Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class TextOverlayBase : MonoBehaviour
{
    /// <summary>
    /// Edge length of one grid cell in world units.
    /// </summary>
    protected const float HashSize = .75f;

    protected TileWorld world;

    /// <summary>
    /// Count of active overlays; OnOverlayEnded decrements it.
    /// </summary>
    protected int totalActive;

    /// <summary>
    /// GetHash keys of the cells currently occupied by an overlay.
    /// </summary>
    protected readonly HashSet<string> positionsMap = new HashSet<string>();

    protected readonly Queue<FloatingCombatTextOverlay> pool = new Queue<FloatingCombatTextOverlay>();

    void Start()
    {
        world = TileWorld.Primary;
        if (world == null) return;
        Setup();
    }

    protected virtual void Setup()
    {
    }

    protected void OnOverlayEnded(FloatingCombatTextOverlay overlay)
    {
        if (!this || !overlay || overlay.gameObject == null)
        {
            // bad things happen if users back out of BG/PVP too quickly
            return;
        }
        totalActive--;
        // The overlay is hidden and queued rather than destroyed so it can be reused.
        overlay.gameObject.SetActive(false);
        positionsMap.Remove(overlay.PositionHash);
        pool.Enqueue(overlay);
    }

    /// <summary>
    /// Works in cell units: the position is divided by HashSize, rings of radius 1 to 6 around its
    /// cell are scanned for a free key, and the offset position is scaled back up. Only x and z
    /// pick the cell; y is carried through. Returns null when every cell scanned is taken.
    /// </summary>
    protected Vector3? GetFreePosition(Vector3 pos)
    {
        pos /= HashSize;
        string currPos = GetHash(pos.x, pos.z);
        if (IsHashFree(currPos)) return pos * HashSize;
        for (float radius = 1; radius <= 6; radius++)
        {
            for (float x = -radius; x <= radius; x++)
            {
                for (float y = -radius; y <= radius; y++)
                {
                    if (x == 0 && y == 0) continue;
                    if (IsHashFree(GetHash(pos.x - x, pos.z - y)))
                    {
                        return new Vector3(pos.x - x, pos.y, pos.z - y) * HashSize;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Floors both coordinates so all points in one cell share a key. With HashSize .75, x values
    /// of 1.6 and 2.2 become 2.13 and 2.93, and both floor to 2. Negative values floor downward, so
    /// -0.5 gives -1.
    /// </summary>
    protected string GetHash(float x, float y)
    {
        return Mathf.FloorToInt(x) + "," + Mathf.FloorToInt(y);
    }

    protected bool IsHashFree(string hash)
    {
        return !positionsMap.Contains(hash);
    }

    protected void OnDestory()
    {
        Cleanup();
    }

    /// <summary>
    /// Unity calls this private OnDestroy, which forwards to OnDestory and from there to the
    /// subclass Cleanup.
    /// </summary>
    private void OnDestroy()
    {
        OnDestory();
    }

    protected virtual void Cleanup()
    {
    }
}
