/*
 * Records the previous and next scene of a scene change as two SceneData entries.
 */
using System;
using UnityEngine;

public class SceneFlightPlan
  {
    public class SceneData 
    {
      public SceneType Type;
      public TileWorld World;
      public com.torvinex.wolf.config.CampaignGroup Campaign;
      public com.torvinex.wolf.config.BattleType FocusBattleType;
      public string ProjectUpgradePathId;
    }

    public SceneData From { get; private set; }
    public SceneData To { get; private set; }

    public SceneFlightPlan()
    {
    }

    /// <summary>
    /// The old destination becomes From, and a new To holding only Type is created; callers fill in
    /// its other fields.
    /// </summary>
    public void SwitchDestination(SceneType target)
    {
      From = To;
      To = new SceneData() { Type = target };
    }
  }
