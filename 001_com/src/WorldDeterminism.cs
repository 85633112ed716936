/*
 * Saves the world random generator's state, count and allowed flag on pause and restores them on
 * resume, so random calls made while paused leave the sequence unchanged. A second pause keeps the
 * first snapshot, and resuming while not paused does nothing.
 */
using UnityEngine;

public class WorldDeterminism : TileWorldComponent
{
  public bool Paused { get; private set; }

  int[] savedRandState;
  int savedRandCount;
  bool savedRandAllowed;

  public void PauseAndSaveDeterminism()
  {
    if (Paused)
      return;

    Paused = true;

    var rand = World.Random;
    savedRandState = rand.State;
    savedRandCount = rand.Count;
    savedRandAllowed = rand.GetIsAllowed();
    rand.SetAllowed(true);

    TileLogger.Log(delegate () { return "PauseAndSaveDeterminism " + savedRandState[0]; });
  }

  public void ResumeDeterminism()
  {
    if (Paused)
    {
      TileLogger.Log(delegate () { return "ResumeDeterminism " + savedRandState[0]; });
      Paused = false;
      var rand = World.Random;
      rand.State = savedRandState;
      rand.SetDebugCount(savedRandCount);
      rand.SetAllowed(savedRandAllowed);
    }
  }
}
