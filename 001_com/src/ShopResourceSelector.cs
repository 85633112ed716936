/*
 * Shows EventNode instead of DefaultNode when ResourceDropEventUtils reports any active points
 * event. The choice is made once, in Awake.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using System.Collections.Generic;
using UnityEngine;


public class ShopResourceSelector : MonoBehaviour, Symbolic
{
    [SymbolInternal]
    public GameObject DefaultNode;

    [SymbolInternal]
    public GameObject EventNode;

    private void Awake()
    {
        List<PointsEvent> pointsEvent = ResourceDropEventUtils.GetActiveEvents();

        bool hasEvent = pointsEvent.Count > 0;

        GameObjectUtils.SetActiveIfExists(DefaultNode, !hasEvent);
        GameObjectUtils.SetActiveIfExists(EventNode, hasEvent);
    }
}
