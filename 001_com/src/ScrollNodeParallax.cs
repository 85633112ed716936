/*
 * Moves this object by a fraction of the scroll view panel's movement each frame, which gives a
 * parallax effect.
 */
using UnityEngine;

public class ScrollNodeParallax : MonoBehaviour
{
    [SerializeField] private UIScrollView _scrollView = null;
    [SerializeField] private float _movementModifier = 0.5f;

    private Vector3 lastPosition;
    private bool updatedPosition = false;

    void LateUpdate()
    {
        if (_scrollView != null && _scrollView.panel != null)
        {
            // The first frame only records the panel position, so the object does not jump by the
            // panel's whole initial offset.
            if (!updatedPosition)
            {
                lastPosition = _scrollView.panel.transform.localPosition;
                updatedPosition = true;
            }
            else
            {
               Vector3 diff = _scrollView.panel.transform.localPosition - lastPosition;
               // With a modifier of 0.5, a panel move of 40 units moves this object 20 units the
               // same way; the movement is added to the current position, not set absolutely.
               this.transform.localPosition = this.transform.localPosition + (diff * _movementModifier);
               lastPosition = _scrollView.panel.transform.localPosition;
            }
        }
     }
}
