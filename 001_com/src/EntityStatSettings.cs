/*
 * Holds how an entity's substats are displayed plus its effect modifiers. ResetActiveEffects
 * restores the defaults: additive health and health multiplier at 0, and the damage, cast-speed
 * and walk-speed multipliers at 1.
 */
using com.torvinex.wolf.config;

public class EntityStatSettings
{
    public enum SubStateDisplayType 
	{
		Unroll,
		ToolTip,
		Hide
	}
	
	public SubStateDisplayType SubstatDisplay;
	public TileEntity Entity;
	
	public float EffHealthAdd = 0;
	public float EffHealthMulti = 0;
	public float EffDmgMulti = 1f;
	public float EffCastSpeedMulti = 1f;
	public float EffWalkSpeedMulti = 1f;
	
	public void ResetActiveEffects()
	{
		EffHealthAdd = 0;
		EffHealthMulti = 0;
		EffDmgMulti = 1f;
		EffCastSpeedMulti = 1f;
		EffWalkSpeedMulti = 1f;
	}
	
}
