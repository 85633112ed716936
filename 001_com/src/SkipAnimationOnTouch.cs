/*
 * On the first touch or left mouse press, speeds every state of the attached Animation up 10000
 * times so it finishes almost at once; later presses do nothing.
 */
using UnityEngine;

public class SkipAnimationOnTouch : MonoBehaviour {

    private bool hasSpedUp = false;

    void Update()
    {
        if (!hasSpedUp)
        {
            if (Input.touchCount > 0 || Input.GetMouseButton(0))
            {
                foreach (var anim in GetComponent<Animation>())
                {
                    AnimationState state = (AnimationState)anim;
                    state.speed *= 10000;
                }
                hasSpedUp = true;
            }
        }
    }
}
