/*
 * Keeps the active children of a row or column evenly spaced around their original midpoint. Start
 * records the average local position of the listed children and the spacing between the first two.
 * Update rebuilds the list of active children each frame and repositions them at that spacing only
 * when the list has changed.
 */
using System.Collections.Generic;
using UnityEngine;

public class ContentActiveAlign : MonoBehaviour
{
    public List<Transform> children;
    public bool Vertical = false;

    Vector3 mid; 
    float size;
    readonly List<Transform> visibleChildren = new List<Transform>();
    
    void Start()
    {
        if (children == null)
            return;
        children.RemoveAll(c => c == null);
        // Spacing is measured between the first two children, so with fewer than two entries Start
        // returns and mid and size stay zero.
        if (children.Count < 2)
            return;
        mid = Vector3.zero;
        foreach (var child in children)
        {
            if (!child)
                continue;
            mid += child.localPosition;
        }
        // The midpoint is the mean of all listed positions: x values of 0, 100 and 200 give mid.x
        // = 100.
        mid /= children.Count;
        if (Vertical)
        {
            size = Mathf.Abs(children[0].localPosition.y - children[1].localPosition.y);
        }
        else
        {
            size = Mathf.Abs(children[0].localPosition.x - children[1].localPosition.x);
        }
    }

	// Update is called once per frame
	void Update()
	{
	    if (children == null)
	        return;
	    int count = 0;
	    bool changed = false;
	    for (int i = 0, l = children.Count; i < l; i++)
	    {
	        Transform child = children[i];
            if (!child || !child.gameObject.activeSelf)
                continue;
            // Active children are compared in order against last frame's list, and differing
            // entries are overwritten, so a reordering also counts as a change.
            if (count < visibleChildren.Count)
            {
                if (child != visibleChildren[count])
                {
                    visibleChildren[count] = child;
                    changed = true;
                }
            }
            else
            {
                visibleChildren.Add(child);
                changed = true;
            }
	        ++count;
	    }
        if (count < visibleChildren.Count)
        {
            visibleChildren.RemoveRange(count, visibleChildren.Count - count);
            changed = true;
        }
        // Repositioning is skipped while the active set is unchanged, so positions set elsewhere
        // are not overwritten every frame.
        if (!changed && count == visibleChildren.Count)
            return;
        // Offset starts at half the total span: three visible children with size 100 give offset
        // 100, so horizontal x values become mid.x - 100, mid.x and mid.x + 100, while vertical
        // layouts run from top to bottom.
        float offset = size * (visibleChildren.Count - 1) * .5f;
        for (int i = 0, l = visibleChildren.Count; i < l; i++)
        {
            Transform child = visibleChildren[i];
            if (Vertical)
            {
                child.localPosition = mid + new Vector3(0f, offset);
                offset -= size;
            }
            else
            {
                child.localPosition = mid - new Vector3(offset, 0f);
                offset -= size;
            }
        }
    }
}
