using System;
using System.Collections.Generic;
using UnityEngine;

/**
 * Fills Content into a Panel, avoiding calling Destroy wherever possible,
 * and returning handles to the newly instantiated components.
 * 
 * @param parent The gameobject within which to instantiate new children
 * @param childPrefab The prefab to instantiate new children out of (must have same component type as list)
 * @param componentHandles The list of child widget component handles in the panel. Will be modified, and is also an out parameter
 * @param contents The content to fill with
 * @param action The lambda or method called to apply something from contents to the panel widget provided
 */
public static class ContentFiller
{
    /// <summary>
    /// Reuses the existing handles in order, destroys the ones beyond the end of contents, then
    /// instantiates new children for any content left over. Afterwards componentHandles matches
    /// contents one to one.
    /// </summary>
    public static void ContentFill<ComponentType, FillType>(
        GameObject parent,
        ComponentType childPrefab,
        IList<ComponentType> componentHandles,
        IEnumerable<FillType> contents,
        Action<ComponentType, FillType> action) where ComponentType : Component
    {
        // contents is enumerated only once, so one-shot sequences work.
        var cursor = contents.GetEnumerator();

        for (int i = 0; i < componentHandles.Count; i++)
        {
            if (cursor != null)
            {
                if (cursor.MoveNext())
                {
                    action(componentHandles[i], cursor.Current);
                }
                else
                {
                    // Once contents runs out, every remaining handle is destroyed.
                    cursor = null;
                }
            }
            if (cursor == null)
            {
                // Unity defers Destroy until the end of the frame, so the object stays under
                // parent until then.
                UnityEngine.Object.Destroy(componentHandles[i].gameObject);
                // Stepping i back keeps the loop on the element that moved into this slot.
                componentHandles.RemoveAt(i--);
            }
        }
        if (cursor != null)
        {
            while (cursor.MoveNext())
            {
                // The component is taken from the new instance, not from the prefab.
                var newChild = NGUITools.AddChild(parent, childPrefab.gameObject);
                var panel = newChild.GetComponent<ComponentType>();
                componentHandles.Add(panel);
                action(panel, cursor.Current);
            }
        }
    }

    /// <summary>
    /// The grid variant hands everything to SAUIGrid.Populate. Note that the handles are passed
    /// last there.
    /// </summary>
    public static void ContentFill<ComponentType, FillType>(
        SAUIGrid parentGrid,
        ComponentType childPrefab,
        IList<ComponentType> componentHandles,
        IEnumerable<FillType> contents,
        Action<ComponentType, FillType> action) where ComponentType : Component
    {
        parentGrid.Populate(childPrefab, contents, action, componentHandles);
    }

    /// <summary>
    /// Never creates or destroys anything. Extra fillings beyond the available components are
    /// dropped, and components left without a filling are deactivated.
    /// </summary>
    public static void ContentActivate<ComponentType, FillType>(
        IEnumerable<ComponentType> components,
        IEnumerable<FillType> fillings,
        Action<ComponentType, FillType> filler) where ComponentType : Component
    {
        var cursor = components.GetEnumerator();
        foreach (var newFill in fillings)
        {
            if (cursor.MoveNext())
            {
                cursor.Current.gameObject.SetActive(true);
                filler(cursor.Current, newFill);
            }
        }
        while (cursor.MoveNext())
        {
            cursor.Current.gameObject.SetActive(false);
        }
    }
}
