/*
 * Forwards string animation events as OnAnimationEvent messages to MessageTarget, and does nothing
 * when no target is set.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class AnimationEventDelegate : MonoBehaviour
{
    public GameObject MessageTarget;
    
    public void OnAnimationEventStr(string str)
    {
        if (MessageTarget)
        {
            MessageTarget.SendMessage("OnAnimationEvent", str);
        }
    }
}
