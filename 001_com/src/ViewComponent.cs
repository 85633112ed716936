/*
 * Base for entity view behaviours: holds the bound entity and parent view, with overridable no-op
 * lifecycle hooks.
 */
using UnityEngine;

public class ViewComponent : MonoBehaviour
{
    public EntityView ParentView;
    public TileEntity Entity;

    public virtual bool Removable
    {
        get { return true; }
    }

    public virtual void OnInit()
    {
    }

    public virtual void OnRelease()
    {
    }

    public virtual void OnKilled()
    {
    }
}
