/*
 * Holds the player progress and rival flag that WarMapNodeView passes to Setup, for the player
 * overlay to read.
 */
using System;

using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class WarMapPlayerNodeView : BaseMapNodeView
{
    public WarPlayerProgressTO Progress { get; private set; }
    public bool IsRival { get; private set; }

    public void Setup( WarPlayerProgressTO playerProgress, bool isRival )
    {
        this.Progress = playerProgress;
        this.IsRival = isRival;
    }
}
