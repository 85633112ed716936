/*
 * Abstract base for leaderboard loader components. It exposes Failed and Loaded events, which
 * subclasses raise through the protected Trigger methods, plus default hooks that report the
 * feature as enabled and without search.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;


public abstract class BaseLeaderboardLoader : MonoBehaviour
{
    public BaseDialog Dialog;
    public LeaderboardType Type;

    public event Action Failed;
    protected void TriggerFailed()
    {
        if (Failed != null)
        {
            Failed();
        }
    }

    public event Action Loaded;
    protected void TriggerLoaded()
    {
        if (Loaded != null)
        {
            Loaded();
        }
    }

    public virtual bool FeatureEnabled
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Seeds items into the loader; the generic subclass ignores the call while a page request is
    /// pending.
    /// </summary>
    public abstract void AddItems(IList queue);

    public virtual bool HasSearchFeature()
    {
        return false;
    }

    public virtual void OnSearchClicked()
    {
        return;
    }
}
