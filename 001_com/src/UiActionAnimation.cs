using UnityEngine;

/// <summary>
/// A mixin that plays a close animation or tween when <see cref="Close"/> is called, destroying the object otherwise
/// </summary>
public class UiActionAnimation : MonoBehaviour, IUIActionHandler
{
    [SerializeField]
    private Animation closeAimation;
    [SerializeField]
    private UITweener closeTweener;

    /// <summary>
    /// Only the tweener path destroys the object. With closeAimation set, nothing here destroys it.
    /// </summary>
    public virtual void Close()
    {
        if (closeAimation)
        {
            closeAimation.Play();
        }
        else if (closeTweener)
        {
            // Destruction is deferred until the tween finishes, so the close animation stays
            // visible.
            closeTweener.SetOnFinished(() => Destroy(gameObject));
            closeTweener.Play(true);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
