/*
 * On start, adds a UIDragScrollView to each active child ButtonSymbol that has a BoxCollider and
 * lacks one, so dragging on those buttons can move the enclosing scroll view.
 */
using UnityEngine;

public class DragScrollViewAttacher : MonoBehaviour
{
    void Start()
    {
        var buttons = GetComponentsInChildren<ButtonSymbol>();
        foreach( ButtonSymbol button in buttons )
        {
            var collider = button.GetComponent<BoxCollider>();
            if( collider != null )
            {
                if( button.gameObject.GetComponent<UIDragScrollView>() == null )
                {
                    button.gameObject.AddComponent<UIDragScrollView>();
                }
            }
        }
    }
}
