/*
 * In Awake, removes objects when HomeFx does not match the primary world. HomeFx true objects are
 * removed outside peaceful worlds, and false ones inside them. Nothing is removed without a
 * primary world. Hide destroys each listed target, or the whole GameObject when no targets are
 * listed.
 */
using UnityEngine;

public class EntityFxToggle : MonoBehaviour
{
    #region Fields

    public bool HomeFx = true;
    [SerializeField] GameObject[] targets;

    #endregion

    #region Operations

    protected void Awake()
    {
        if(TileWorld.Primary != null)
        {
            if (TileWorld.Primary.Setup.IsPeaceful)
            {
                if (HomeFx == false)
                {
                    Hide();
                }
            }
            else if(HomeFx)
            {
                Hide();
            }
        }
    }

    void Hide()
    {
        if(targets != null && targets.Length > 0)
        {
            foreach(GameObject target in targets)
            {
                if(target)
                {
                    Destroy(target);
                }
            }
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    #endregion
}
