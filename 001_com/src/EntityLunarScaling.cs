/*
 * Scales a cast's damage and effect-time multipliers by a moon-phase value taken from a timestamp.
 * Apply picks the time, GetLunarScale turns the 1-based day from GetLunarDay into a ramp from 0 to
 * 1, and a Lerp between each min/max pair gives the factor that is multiplied into the cast's
 * modifier.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;

public static class EntityLunarScaling
{
	public static void Apply( this LunarScalingAbility lunarScaling, CastData castData )
	{
		// Skips all work when every min/max pair is 1..1, because each lerped factor would then be
		// 1.
		if( lunarScaling.minDamageMultiplier == 1f && lunarScaling.maxDamageMultiplier == 1f && lunarScaling.minEffectTimeMultiplier == 1f && lunarScaling.maxEffectTimeMultiplier == 1f )
			return;

		CastModifier modifier;
		if( castData.Modifier != null )
		{
			// The multipliers are changed on the object returned by DeepCopy, or on a new
			// modifier, and that object is assigned back to the cast at the end.
			modifier = (CastModifier)castData.Modifier.DeepCopy();
		}
		else
		{
			modifier = new CastModifier( Config.GameHandle.Root );
		}

		var world = castData.World;
		DateTime time;
		// A snapshot timestamp in the world setup takes priority over the server time at the
		// current tick.
		if( world.Setup.SnapshotTimestamp.HasValue )
		{
			time = world.Setup.SnapshotTimestamp.Value;
		}
		else
		{
			time = world.ServerTimeAtTick;
		}

		var scale = GetLunarScale( time );
		modifier.damageMultiplier *= Mathf.Lerp( lunarScaling.minDamageMultiplier, lunarScaling.maxDamageMultiplier, scale );
		modifier.effectTimeMultiplier *= Mathf.Lerp( lunarScaling.minEffectTimeMultiplier, lunarScaling.maxEffectTimeMultiplier, scale );

		world.WorldSession.RecordLog( "Lunar Scaling {0}=>{1},{2}", scale.ToString( "0.0" ), modifier.damageMultiplier.ToString( "0.0" ), modifier.effectTimeMultiplier.ToString( "0.0" ) );

		castData.Modifier = modifier;
	}

	public static float GetLunarScale( DateTime time )
	{
		var day = GetLunarDay( time );
		if( day > 15 )
		{
			// Days above 15 fold back. For example, day 20 gives 15 - 20 % 16 = 11. The scale
			// therefore peaks at 1 on days 15 and 16 and falls after them.
			day = 15 - day % 16;
		}

		return day / 15f;
	}

	public static int GetLunarDay( DateTime time )
	{
		var lunarMonth = 2551443;
		var offsetTime = new DateTime( 1970, 1, 7, 20, 35, 0 );
		// Seconds since offsetTime, wrapped into one lunarMonth period. Dividing by 86400 and
		// adding 1 gives a day count that starts at 1.
		var timestamp = ( time - offsetTime ).TotalSeconds % lunarMonth;
		return (int)Math.Floor( timestamp / 3600 / 24 ) + 1;
	}
}
