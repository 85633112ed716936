using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Floating damage and healing numbers for every attack an owned entity receives.
/// </summary>
public class CombatTextOverlays : TextOverlayBase
{
    #region Operations

    protected override void Setup()
    {
        base.Setup();

        // subscribe combat floating text handling
        foreach(EntityOwner owner in world.Owners.AllOwners) {
            owner.OwnedEntityReceivedAttack += HandleOwnedEntityReceivedAttack;
        }
    }

    void HandleOwnedEntityReceivedAttack(AttackData attackData)
    {
        // Zero damage shows nothing. A null target (already destroyed) is skipped too, since there
        // is no position for it.
        if (attackData.Damage != 0 && attackData.Target != null) // buildings on targets can be destroyed
        {
            Vector3? position = GetFreePosition(TileViewUtils.ModelToView(attackData.Target.CenterPosition));
            if (position == null || position.HasValue == false) return;

            Vector3 vec = position.Value;
            
            // Negative damage means healing. It is shown green and negated, so -25 shows as 25.
            bool isHealing = attackData.Damage < 0;
            string the_text;
            int decCount = 1;
            if (isHealing)
                the_text = "[00FF00]" + StringUtils.AddCommasToFloat(-attackData.Damage,decCount);
            else if (attackData.Attacker.Owner == world.DefensiveOwner )
                the_text = "[FF0000]" + StringUtils.AddCommasToFloat(attackData.Damage,decCount);
            else
                the_text = StringUtils.AddCommasToFloat(attackData.Damage,decCount);
            
            // texts that are too small should have a bit smaller font to make the followed text more visible
            float fontScale = 1f;
            // Small hits (under 10 in magnitude) get a 0.7 font and are dropped entirely once more
            // than 30 texts are active, so big numbers stay readable.
            if (Mathf.Abs(attackData.Damage) < 10f)
            {
                if (totalActive > 30) return;   // stop displaying those texts if there are already many
                fontScale = 0.7f;
            }
            
            //if titan uses TitanGearModifier, append the damage percent modifier in the format [0fffaa]gXp[-]
            
            if( attackData.CastData != null && attackData.CastData.TitanGearModifier != null )
            {
                var titanGearModifier = attackData.CastData.TitanGearModifier;
                var damagePercentModifier = titanGearModifier.GetDamagePercentModifier();
                // A modifier of exactly 1 means no change, so no suffix is added.
                if (damagePercentModifier != 1)
                {
                    // "[-]" closes the color opened earlier before the suffix color begins.
                    the_text += "[-]" + "[0fffaa]g" + damagePercentModifier + "p" + "[-]";
                }
            }
            
            //if titan uses TitanGearMultiplier, append the damage multiplier in the format [ffffaa]gMULTIPLIER[-]
            
            if (attackData.TitanGearMultiplierUsed != 1)
            {
                the_text += "[-]" + "[ffffaa]g" + attackData.TitanGearMultiplierUsed + "[-]";
            }
            

            FloatingCombatTextOverlay overlay = pool.Count > 0 ? pool.Dequeue() : null;
            if (overlay == null) overlay = FloatingCombatTextOverlay.Create();

            if (overlay)
            {
                overlay.gameObject.SetActive(true);
                ++totalActive;
            
                overlay.PositionHash = GetHash(vec.x / HashSize, vec.z / HashSize);
                // No duration is passed here, so FloatUp's default applies, unlike the buff texts.
                overlay.FloatUp(vec, the_text, fontScale, OnOverlayEnded);
                positionsMap.Add(overlay.PositionHash);
            }
        }
    }

    protected override void Cleanup()
    {
        base.Cleanup();

        // unsubscribe combat floating test
		if (world != null)
		{
	        foreach(EntityOwner owner in world.Owners.AllOwners) {
	            owner.OwnedEntityReceivedAttack -= HandleOwnedEntityReceivedAttack;
	        }
		}
    }
    #endregion
}
