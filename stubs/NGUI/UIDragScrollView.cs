// Stand-in for NGUI's UIDragScrollView (UI toolkit): passes the press, drag and scroll messages its object gets on to a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	Transform mTrans;
	UIScrollView mScroll;

	void OnEnable()
	{
		mTrans = transform;
		if (scrollView == null) FindScrollView();
	}

	void FindScrollView()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(mTrans);
		if (scrollView == null) scrollView = sv;
		mScroll = scrollView;
	}

	void Start()
	{
		FindScrollView();
	}

	void OnPress(bool pressed)
	{
		if (scrollView == null) FindScrollView();
		if (scrollView != null && enabled && NGUITools.GetActive(gameObject)) scrollView.Press(pressed);
	}

	void OnDrag(Vector2 delta)
	{
		if (scrollView != null && NGUITools.GetActive(this)) scrollView.Drag();
	}

	void OnScroll(float delta)
	{
		if (scrollView != null && NGUITools.GetActive(this)) scrollView.Scroll(delta);
	}
}
