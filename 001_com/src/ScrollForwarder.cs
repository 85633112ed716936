/*
 * Forwards NGUI press, drag and scroll events that this object receives to the assigned
 * UIScrollView. Each event is forwarded only while a view is assigned and this object is active,
 * and press also needs the component enabled.
 */
using UnityEngine;

public class ScrollForwarder : MonoBehaviour
{
    public UIScrollView ScrollView;

    void OnPress( bool pressed )
    {
        if( ScrollView && enabled && NGUITools.GetActive( gameObject ) )
            ScrollView.Press( pressed );
    }

    private void OnDrag( Vector2 delta )
    {
        if( ScrollView && NGUITools.GetActive( this ) )
            ScrollView.Drag();
    }

    private void OnScroll( float delta )
    {
        if( ScrollView && NGUITools.GetActive( this ) )
            ScrollView.Scroll( delta );
    }
}
