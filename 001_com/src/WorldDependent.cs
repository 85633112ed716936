/*
 * Base class giving subclasses WorldView.Current, cached on the first non-null read, and
 * TileWorld.Primary, read fresh every time.
 */
using UnityEngine;

public abstract class WorldDependent : MonoBehaviour
{
    private WorldView _view;

    public WorldView View
    {
        get
        {
            if (this._view == null)
            {
                this._view = WorldView.Current;
            }
            return this._view;
        }
    }

    public TileWorld World
    {
        get
        {
            return TileWorld.Primary;
        }
    }
}
