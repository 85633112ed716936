/*
 * SARandom subclass that counts every number drawn through GetNext and reads configured ranges.
 * Count can be reset with SetDebugCount. Allowed is only stored here; the world turns it off and
 * on around layout loading.
 */
using System;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;

public class TileRandom : SARandom
{
    private TileWorld world;
    private bool Allowed = true;

    public TileRandom(TileWorld world) : base()
    {
        this.world = world;
    }

    public int Count { get; private set; }

    public float GetValue(FloatRange range)
    {
        // No range gives 0, and a max below min collapses to min, e.g. 5..3 draws Range(5, 5).
        return ConfigUtils.HasRange(range) ? Range(range.min, Mathf.Max(range.min, range.max)) : 0;
    }

    public int GetValue(IntRange range)
    {
        return ConfigUtils.HasRange(range) ? Range(range.min, Mathf.Max(range.min, range.max)) : 0;
    }

    protected override int GetNext()
    {
        Count++;
        return base.GetNext();
    }

    public void SetAllowed(bool allowed)
    {
        this.Allowed = allowed;
    }

    public bool GetIsAllowed()
    {
        return this.Allowed;
    }

    public void SetDebugCount(int value)
    {
        this.Count = value;
    }
}
