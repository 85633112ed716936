/*
 * Stops animations based on whether the primary world is peaceful. With HomeFx true, animations
 * run only in peaceful worlds. With HomeFx false, they run only in non-peaceful ones. Without a
 * primary world nothing changes. StopAnimations stops and disables the listed Animation
 * components, or the object's own Animation when none are listed.
 */
using UnityEngine;

public class EntityAnimationToggle : MonoBehaviour
{
    #region Fields

    public bool HomeFx = true;
    [SerializeField] Animation[] animations;

    #endregion

    #region Operations


    protected void Start()
    {
        if(TileWorld.Primary != null)
        {
            if (TileWorld.Primary.Setup.IsPeaceful)
            {
                if (HomeFx == false)
                {
                    StopAnimations();
                }
            }
            else if(HomeFx)
            {
                StopAnimations();
            }
        }
    }

    void StopAnimations()
    {
        if(animations == null || animations.Length == 0)
        {
            Animation animation = GetComponent<Animation>();
            if(animation)
            {
                animation.Stop();
                animation.enabled = false;
            }
        }
        else
        {
            foreach(Animation animation in animations)
            {
                if(animation)
                {
                    animation.Stop();
                    animation.enabled = false;
                }
            }
        }
    }
    #endregion
}
