/*
 * Resolves an ability cast into damage, effects, child casts, commands, spell steals, troop spawns
 * and projectiles. Cast draws one random float up front, picks either the single target or every
 * eligible entity in the area range, and runs CastSingleTargetAbilities for each with that same
 * float; child abilities recurse back into Cast. After the per-target work, the troop and
 * projectile spawners run once on the original CastData, and the returned flag is OR-ed across all
 * stages. The helper structs in the Abilities namespace each hold only the world or tile map, and
 * Cast creates them fresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class AbilityCaster : TileWorldComponent
{
    /// <summary>
    /// Builds CastData aimed at the caster's current TargetEntity and its center. With no target,
    /// Target stays null and the position falls back to the caster's own center. The result of the
    /// inner Cast is dropped.
    /// </summary>
    public void Cast(AbilityTemplate ability, TileEntity caster)
    {
        TileEntity target = caster.TargetEntity;
        var castData = new CastData(caster, target, target != null ? target.CenterPosition : caster.CenterPosition);

        Cast(ability, castData);
    }

    /// <summary>
    /// Returns true when randomFloat does not exceed probability. A probability of 1 or more always
    /// succeeds and 0 or less always fails, whatever randomFloat is. Example: probability 0.5
    /// succeeds for randomFloat 0.4 and fails for 0.6.
    /// </summary>
    public bool Chance(float probability, float randomFloat)
    {
        // We do this because some pieces of the code rely on random "coin" flips and we don't want them consuming our seeded random value,
        // so if the ability stads to not consume the random value, then we don't acutally call the random function.
        if (probability >= 1f)
            return true;

        if (probability <= 0f)
            return false;

        return probability >= randomFloat;
    }

    /// <summary>
    /// Returns true if any stage did something: a single-target hit, a troop spawn, or the
    /// projectile step's flag. The default modifier and the scaling are written into castData
    /// itself, so the caller's object is changed before any target is touched.
    /// </summary>
    public bool Cast(AbilityTemplate ability, CastData castData)
    {
        var castResultedInSomeAction = false;
        var producer = castData.Producer;

        // The modifier is filled only when none is set, so a modifier already supplied by a spell
        // level or a parent cast wins over the producer's CastingModifier.
        if (castData.Modifier == null)
            castData.Modifier = producer.CastingModifier;

        // Lunar and then gold scaling receive castData before any target work, so every later
        // stage works on the scaled CastData.
        if (ability.lunarScaling != null)
            EntityLunarScaling.Apply(ability.lunarScaling, castData);

        if (ability.goldScaling != null)
            EntityGoldScaling.Apply(ability.goldScaling, castData);

        var randomFloat = World.Random.GetFloat(); // Ask for the random value first so call order isn't different when the ability has no range.
        var range = ability.areaRange;
        // The area radius is the larger of min and max. No range object, or a radius of exactly 0,
        // means a single-target cast. Example: min 0 and max 3 give 3, which takes the area
        // branch.
        var areaRange = range != null ? Mathf.Max(range.min, range.max) : 0;
        if (areaRange == 0f)
        {
            // A single-target cast is gated by CanCastToTarget. If that check refuses, no damage,
            // effect or child cast happens, but the spawners below still run.
            if (castData.Producer.Abilities.CanCastToTarget(castData.Target, ability))
            {
                var castedAbility = CastSingleTargetAbilities(ability, castData, randomFloat);
                castResultedInSomeAction |= castedAbility;
            }
        }
        else
        {
            // Area targets come from AbilityTargets.Find around castData.TargetPosition. They are
            // already filtered by CanCastToTarget and trimmed to maxTargets.
            var targetFinder = new Abilities.AbilityTargets(Tiles);
            var eligibleTargets = targetFinder.Find(ability, castData);
            // One clone is made and its Target is reassigned on each iteration, so castData.Target
            // is left alone for the spawners below. Anything CastSingleTargetAbilities writes to
            // the clone carries over to the next target.
            var cloneCastData = castData.Clone();
            for (int j = 0, listCount = eligibleTargets.Count; j < listCount; j++)
            {
                cloneCastData.Target = eligibleTargets[j];
                // Every target is tested against the same randomFloat, so targets with equal
                // resistance all succeed or all fail together.
                var castedAbility = CastSingleTargetAbilities(ability, cloneCastData, randomFloat);
                castResultedInSomeAction |= castedAbility;
            }
        }

        var positionSpawner = new Abilities.AbilitySpawnPosition(World);
        var projectileSpawner = new Abilities.AbilitySpawnProjectile(World);
        var troopsSpawner = new Abilities.AbilityTroopSpawner(World);

        // The spawners run once per cast with the original castData, whether or not any target was
        // hit. Troops go first, and the projectile step receives the flag accumulated so far.
        castResultedInSomeAction |= troopsSpawner.SpawnTroops(ability, castData, producer, randomFloat, positionSpawner);
        castResultedInSomeAction |= projectileSpawner.SpawnProjectile(ability, castData, positionSpawner, producer, castResultedInSomeAction);

        // The producer's abilities are notified after all stages, with the original castData, even
        // when nothing happened.
        castData.Producer.Abilities.OnCastedAbility(ability, castData);
        TileLogger.Log(castData.Producer, () => "Cast ability " + ability.id + " castResultedInSomeAction=" + castResultedInSomeAction);

        return castResultedInSomeAction;
    }

    /// <summary>
    /// Applies one ability to castData.Target after a single roll: the ability's chance minus the
    /// target's resistance to its resistibleType is compared with randomFloat. Example: chance 0.8
    /// and resistance 0.3 give 0.5, so randomFloat 0.4 succeeds and 0.6 fails. On success it runs
    /// damage, effects, child abilities, the trigger command and spell stealing, in that order. On
    /// failure it does nothing and returns false.
    /// </summary>
    private bool CastSingleTargetAbilities(AbilityTemplate ability, CastData castData, float randomFloat)
    {
        var castResultedInSomeAction = false;

        var chance = ability.chance;
        var resistance = castData.Target.Effects.GetResistance(ability.resistibleType);
        var actualChance = chance - resistance;

        var success = Chance (actualChance, randomFloat);
        TileLogger.Log(castData.Producer, () => "Cast ability " +ability.id+ "("+ability.resistibleType+") to " +castData.Target+ ", chance = " + (chance*100f).ToString("0.00") + "%, resistance = " + (resistance*100f).ToString("0.00") + "% success= " + success);
        if (success)
        {
            var abilityDamage = new Abilities.AbilityDamage(World);
            // Damage counts as an action only when the DamageInfo has a nonzero min or max.
            if (abilityDamage.HasDamage(ability.damage))
            {
                abilityDamage.DoDamage(castData, ability.damage);
                castResultedInSomeAction = true;
            }
                
            if (ability.effects.Length > 0)
            {
                foreach (var eff in ability.effects)
                {
                    // Each effect makes its own World.Random.Chance call on the target's
                    // resistance for that stackKey. The effect is added only when that call
                    // returns false; otherwise it is logged as resisted.
                    var effres = castData.Target.Effects.GetEffectResistance(eff.stackKey);

                    if (World.Random.Chance(effres) == false)
                    {
                        EffectsCaster.Add(castData, eff);
                        castResultedInSomeAction = true;
                    }
                    else
                    {
                        TileLogger.Log(castData.Target, delegate
                        {
                            return "Resisted effect stackKey: " + eff.stackKey + " due to effect resistance: " + effres;
                        });
                    }
                }
            }

            if (ability.childAbilities.Length > 0)
            {
                // Each child ability is cast recursively through Cast, aimed at the current
                // target's center, and its result is OR-ed into the flag.
                foreach (var childAbility in ability.childAbilities)
                {
                    var castDidSomething = false;
                    if (TitanGear.ComplicatedSpellFixEnabled())
                    {
                        // With the flag on, the child gets its own clone. Its TitanGearModifier is
                        // cleared and then rebuilt by AddTitanGearModifiers for the child ability,
                        // so the parent's castData and gear modifier are left untouched.
                        var childData = castData.Clone();
                        childData.TargetPosition = castData.Target.CenterPosition;
                        childData.TitanGearModifier = null;
                        var modifiedData = TitanGearEffectModifier.AddTitanGearModifiers(childAbility, childData);

                        castDidSomething = Cast(childAbility, modifiedData);

                        TileLogger.Log(childData.Producer, () => 
                            "Trying to apply childAbility - " + 
                            childAbility.id + ", did cast? " + 
                            castDidSomething + ", pos = " + childData.TargetPosition);
                    }
                    else
                    {
                        // Without the flag, childData is the same object as castData. Setting
                        // TargetPosition here, and anything the recursive Cast writes, also
                        // changes the parent's castData.
                        var childData = castData;
                        childData.TargetPosition = castData.Target.CenterPosition;

                        castDidSomething = Cast(childAbility, childData);
                        
                        TileLogger.Log(childData.Producer, () => 
                            "Trying to apply childAbility - " + 
                            childAbility.id + ", did cast? " + 
                            castDidSomething + ", pos = " + childData.TargetPosition);
                    }
                    castResultedInSomeAction |= castDidSomething;
                }
            }

            // Handle Command
            if (!string.IsNullOrEmpty (ability.triggerCommand))
            {
                // The command carries the x and y of castData.TargetPosition. If child abilities
                // ran without the flag, that position is already the target's center.
                var command = new EntityCommandData (ability.triggerCommand);
                command.x = castData.TargetPosition.x;
                command.y = castData.TargetPosition.y;

                castData.Target.TryCommand (command);
                castResultedInSomeAction = true;
            }
            
            // Handle stealing spells off defender's towers.
            if ((ability.stealTowerSpell != null) &&
                (castData.Producer.Owner == World.OffensiveOwner) &&
                (World.AttackerState != null))
            {
                // Stealing happens only for a producer owned by the world's offensive owner while
                // an AttackerState exists. It counts as an action whatever TryStealSpell does.
                World.AttackerState.TryStealSpell(ability, castData);
                castResultedInSomeAction = true;
            }
        }
        return castResultedInSomeAction;
    }
}

namespace Abilities
{
    /// <summary>
    /// Turns a DamageInfo into a concrete amount and delivers it as an AttackData produced through
    /// the caster's status.
    /// </summary>
    public struct AbilityDamage
    {
        private readonly TileWorld World;

        public AbilityDamage(TileWorld world)
        {
            World = world;
        }

        /// <summary>
        /// Returns false for a null DamageInfo or when both min and max are 0, so a negative min or
        /// max still counts as damage.
        /// </summary>
        public bool HasDamage(DamageInfo dmg)
        {
            return dmg != null && (dmg.min != 0 || dmg.max != 0);
        }
        /// <summary>
        /// The amount is min when max is not above min; otherwise it is World.Random.Range(min,
        /// max). Percentage damage multiplies that amount by the target's max health. Example: min
        /// 0.1, max 0.1, percentage, max health 500 gives 50. With max health 0 the raw fraction
        /// passes on unchanged. Returns 0 when there is no damage or no target.
        /// </summary>
        public float DoDamage(CastData castData, DamageInfo dmg, TileEntity myEntity = null, float lifeSteal = 0f)
        {
            if (!HasDamage(dmg) || castData.Target == null)
            {
                return 0;
            }

            float dmgAmount = dmg.min;

            if (dmg.max > dmg.min)
            {
                dmgAmount = World.Random.Range(dmgAmount, dmg.max);
            }

            if (dmg.percentage)
            {
                var entityMaxHealth = castData.Target.Status.MaxHealth;
                if (entityMaxHealth != 0f)
                    dmgAmount = dmgAmount * entityMaxHealth;
            }

            return DoDamage(castData, dmgAmount, dmg, myEntity, lifeSteal);
        }

        /// <summary>
        /// Applies the modifier's damageMultiplier, capped at 1 for percentage damage, then the
        /// TitanGear percentage. Example: 50 percentage damage with multiplier 1.5 stays 50, and
        /// with 0.5 becomes 25. The return value is this multiplied amount as handed to AttackData.
        /// </summary>
        public float DoDamage(CastData castData, float dmgAmount, DamageInfo dmgInfo, TileEntity myEntity = null, float lifeSteal = 0f)
        {
            if (castData.Target == null)
            {
                return 0f;
            }

            if (castData.Modifier != null)
            {
                var dmgMultiplier = castData.Modifier.damageMultiplier;
                if (dmgInfo.percentage)
                    dmgMultiplier = Mathf.Min(dmgMultiplier, 1f);
                dmgAmount *= dmgMultiplier;
            }

            if(castData.TitanGearModifier != null)
                dmgAmount *= castData.TitanGearModifier.GetDamagePercentModifier();

            TileLogger.Log(castData.Producer, () => {
                return string.Format("Does {0} damage to {1} {2}", dmgAmount.ToString(), castData.Target, castData.Target.Status.Dead ? "(already dead)" : "");
            });

            // IsReflecting is copied from castData into the attack.
            var attackData = new AttackData(castData, dmgAmount, dmgInfo, castData.IsReflecting);
            LifeSteal(castData, dmgAmount, myEntity, lifeSteal, attackData);

            attackData.GeneratePosition();
            // The attack is produced once here, after LifeSteal has set its listener.
            attackData.ProduceAttack();

            return dmgAmount;
        }

        /// <summary>
        /// Registers the heal on the attack's receive listener instead of healing now, so life is
        /// gained only when the attack is received. It is skipped when lifeSteal is 0, when there
        /// is no stealing entity, or when that entity is the target itself.
        /// </summary>
        private static void LifeSteal(CastData castData, float dmgAmount, TileEntity myEntity, float lifeSteal, AttackData data)
        {
            if (lifeSteal == 0)
            {
                return;
            }
            if (myEntity == null || castData.Target == myEntity)
            {
                return;
            }

            // Heals by dmgAmount times lifeSteal, capped at MaxHealth. dmgAmount is the amount
            // this method computed. Example: 100 damage with lifeSteal 0.2 heals 20.
            data.ReceivedOnTargetListner = () =>
            {
                if (dmgAmount > 0)
                {
                    var steal = dmgAmount * lifeSteal;
                    TileLogger.Log(myEntity, () => {
                        return string.Format("Life stolen: {0} from {1}", steal.ToString("0.00"), castData.Target);
                    });
                    myEntity.Status.SetHealth(Mathf.Min(myEntity.Status.MaxHealth, myEntity.Status.Health + steal));
                }
            };
        }
    }

    public struct AbilitySpawnPosition
    {
        private readonly TileWorld World;

        public AbilitySpawnPosition(TileWorld world)
        {
            World = world;
        }

        /// <summary>
        /// Starts at the target position for SpawnOnTarget abilities, otherwise at the producer's
        /// center. When the producer has a TargetEntity and the ability lacks SpawnAnyDir, the
        /// position steps toward that entity by at most spawnDistance, and formation and randomness
        /// are ignored. Otherwise it adds the formation slot offset, with the index wrapped by the
        /// slot count, plus random jitter of up to spawnDistance on x and y.
        /// </summary>
        public Vector3 GenerateSpawnPosition(CastData castData, AbilityTemplate ability, Formation formation = null,
            int formationIndex = 0)
        {
            var producer = castData.Producer;

            var range = ability.spawnDistance;
            // Generate position
            var position = System.Array.IndexOf(ability.tags, AbilityTag.SpawnOnTarget) >= 0
                ? castData.TargetPosition
                : producer.CenterPosition;

            if (producer.TargetEntity != null && System.Array.IndexOf(ability.tags, AbilityTag.SpawnAnyDir) < 0)
            {
                // Example: producer at (0,0), target at (10,0) and spawnDistance 2 give an offset
                // of (2,0). A target at (1,0) gives (1,0), because the clamp only shortens.
                var direction = Vector3.ClampMagnitude(producer.TargetEntity.CenterPosition - producer.CenterPosition, range);
                direction = TileWorldUtils.Round(direction, 3);

                position.x += direction.x;
                position.y += direction.y;
            }
            else
            {
                if (formation != null && formation.positions != null && formationIndex >= 0)
                {
                    var pos = formation.positions[formationIndex % formation.positions.Length];
                    position.x += pos.x;
                    position.y += pos.y;
                }
                
                // Two random draws happen on every spawn that is not directed at a target, even
                // with spawnDistance 0, and this shifts later rolls.
                position.x += World.Random.Range(-range, range);
                position.y += World.Random.Range(-range, range);
            }

            return position;
        }
    }

    public struct AbilitySpawnProjectile
    {
        private TileWorld World;

        public AbilitySpawnProjectile(TileWorld world)
        {
            World = world;
        }

        /// <summary>
        /// Spawns one projectile per entry in spawnProjectiles. Each goes to a generated position
        /// at projectileHeight above the producer's flight height, owned as GetOwnerForEntity
        /// decides and aimed at castData.Target. Spawning alone leaves castResultedInSomeAction as
        /// passed in; only the flareTowerStackOnCastNotAttack branch sets it to true.
        /// </summary>
        public bool SpawnProjectile(AbilityTemplate ability, CastData castData, AbilitySpawnPosition positionSpawner, TileEntity caster, bool castResultedInSomeAction)
        {
            foreach (var spawnProjectile in ability.spawnProjectiles)
            {
                TileLogger.Log(castData.Producer, () => "Produce projectile " + spawnProjectile.id + " towards " + castData.Target + " @ " + castData.TargetPosition);
                var position = positionSpawner.GenerateSpawnPosition(castData, ability);
                var owner = GetOwnerForEntity(caster, ability);
                var projectileEntity = World.Factory.Add(spawnProjectile, owner, 0, position.x, position.y,
                    ability.projectileHeight + castData.Producer.Position.FlightHeight);
                PrepProjectile(projectileEntity, castData);
                
                if (castData.Producer.World.Setup.GetFeatureFlag("flareTowerStackOnCastNotAttack"))
                {
                    castData.Producer.Effects.ModifyProjectile(projectileEntity);
                    castResultedInSomeAction = true;
                }
            }
            return castResultedInSomeAction;
        }

        /// <summary>
        /// The projectile's CastingModifier becomes the cast modifier, and Cast falls back to that
        /// modifier whenever this projectile is the producer of a cast without one.
        /// </summary>
        public void PrepProjectile(TileEntity projectile, CastData castData)
        {
            projectile.ParentEntity = castData.Producer;
            projectile.Navigation.SetTargetEntity(castData.Target);
            projectile.CastingModifier = castData.Modifier;
        }

        /// <summary>
        /// Uses the entity's AssumedOwner unless the ability can be confused and the entity has a
        /// ConfusedTargetOwner.
        /// </summary>
        private EntityOwner GetOwnerForEntity(TileEntity entity, AbilityTemplate ability)
        {
            var owner = entity.AssumedOwner;

            if (ability.canTargetBeConfused && entity.ConfusedTargetOwner != null)
                owner = entity.ConfusedTargetOwner;

            return owner;
        }
    }

    public struct AbilityTargets
    {
        private readonly TileMap Tiles;

        public AbilityTargets(TileMap tiles)
        {
            Tiles = tiles;
        }

        /// <summary>
        /// With no area radius, the result is just castData.Target (empty when that is null), and
        /// CanCastToTarget is not checked. With a radius, it collects every entity in range of
        /// TargetPosition that the producer can cast to. When maxTargets is positive and exceeded,
        /// it keeps the nearest, with ties broken by lower Id. Example: maxTargets 2 and targets at
        /// distances 3, 1 and 1 with Ids 7, 4 and 2 keep Ids 2 and 4.
        /// </summary>
        public List<TileEntity> Find(AbilityTemplate ability, CastData castData)
        {
            var result = new List<TileEntity>();
            var caster = castData.Producer;
            var range = ability.areaRange;
            var areaRange = range != null ? Mathf.Max(range.min, range.max) : 0;
            if (areaRange == 0f)
            {
                if (castData.Target != null)
                {
                    result.Add(castData.Target);
                }
            }
            else
            {
                // Distances are recorded only when a cap exists, because only the sort needs them.
                Dictionary<TileEntity, float> distanceByEntity = null;

                // The int cast drops any fraction, and a value of 0 or less means no cap.
                var maxTargets = (int) ability.maxTargets;
                if (maxTargets > 0)
                {
                    distanceByEntity = new Dictionary<TileEntity, float>();
                }
                
                Tiles.ForEachEntityInRange(castData.TargetPosition, -areaRange, areaRange,
                    delegate(TileEntity target, float distance)
                    {
                        if (caster.Abilities.CanCastToTarget(target, ability))
                        {
                            result.Add(target);
                            if (distanceByEntity != null)
                            {
                                distanceByEntity[target] = distance;
                            }
                        }

                        return true;
                    }, true);
                
                if (maxTargets > 0 && result.Count > maxTargets)
                {
                    result.Sort((a, b) =>
                    {
                        int order = Math.Sign(distanceByEntity[a] - distanceByEntity[b]);
                        if (order == 0)
                        {
                            return a.Id - b.Id;
                        }
                        else
                        {
                            return order;
                        }
                    });
                    
                    result.RemoveRange(maxTargets, result.Count - maxTargets);
                }
            }
            return result;
        }
    }

    public struct AbilityTroopSpawner
    {
        private readonly TileWorld World;

        public AbilityTroopSpawner(TileWorld world)
        {
            World = world;
        }

        /// <summary>
        /// Uses the same thresholds as AbilityCaster.Chance.
        /// </summary>
        private bool Chance(float probability, float randomFloat)
        {
            // We do this because some pieces of the code rely on random "coin" flips and we don't want them consuming our seeded random value,
            // so if the ability stads to not consume the random value, then we don't acutally call the random function.
            if (probability >= 1f)
                return true;

            if (probability <= 0f)
                return false;

            return probability >= randomFloat;
        }
        /// <summary>
        /// Rolls the ability's chance minus the target's resistance (0 with no target) against the
        /// shared randomFloat. For a single target this matches the per-target roll. Returns true
        /// only when troops were actually spawned.
        /// </summary>
        public bool SpawnTroops(AbilityTemplate ability, CastData castData, TileEntity caster, float randomFloat, AbilitySpawnPosition positionSpawner)
        {
            var castResultedInSomeAction = false;

            var chance = ability.chance;
            var resistance = castData.Target != null ? castData.Target.Effects.GetResistance(ability.resistibleType) : 0f;

            var success = Chance(chance - resistance, randomFloat);

            var spawnTroops = ability.spawnTroops;
            // A modifier's overrideSpawnTroops replaces the list only when the ability spawns
            // troops at all, so an override cannot add troops to an ability that has none.
            if (spawnTroops.Length > 0 && 
                castData.Modifier != null && castData.Modifier.overrideSpawnTroops.Length > 0)
            {
                spawnTroops = castData.Modifier.overrideSpawnTroops;
                TileLogger.Log(castData.Producer, () => "Replaced spawn troops due to modifier");
            }
            
            var shouldSpawnTroops = spawnTroops.Length > 0 && success;

            // The limit counts every entity in the world whose troop template id matches one in
            // the list, whatever its owner, before perk troops are added. Example: limit 3 with 3
            // matching troops already present blocks the whole spawn.
            var troopsLimit = ability.spawnTroopsLimit;
            if (shouldSpawnTroops && troopsLimit > 0)
            {
                var existingTroops = World.Entities.Entities.FindAll(
                    x => x.TemplateAsTroop != null && Array.Find(spawnTroops, 
                        y => y.id == x.TemplateAsTroop.id) != null);
                if (existingTroops.Count >= troopsLimit)
                {
                    shouldSpawnTroops = false;
                }
            }

            if (shouldSpawnTroops)
            {
                spawnTroops = SpawnTroops(ability, castData, caster, positionSpawner, spawnTroops);
                castResultedInSomeAction = true;
            }

            return castResultedInSomeAction;
        }

        /// <summary>
        /// Appends perk troops, lays out a circle formation when more than one troop will spawn,
        /// and passes each troop its index so it takes its own formation slot.
        /// </summary>
        private TroopTemplate[] SpawnTroops(AbilityTemplate ability, CastData castData, TileEntity caster,
            AbilitySpawnPosition positionSpawner, TroopTemplate[] spawnTroops)
        {
            spawnTroops = AddPerkTroops(spawnTroops, castData);

            Formation formation = null;
            if (spawnTroops != null && spawnTroops.Length > 1)
            {
                formation = SquadSpawner.GenerateCircleFormation(spawnTroops.Length);
            }

            var i = 0;
            foreach (var spawnTroop in spawnTroops)
            {
                SpawnIndividualTroop(ability, castData, caster, positionSpawner, spawnTroop, formation, i);
                i++;
            }

            return spawnTroops;
        }

        private void SpawnIndividualTroop(AbilityTemplate ability, CastData castData, TileEntity caster,  AbilitySpawnPosition positionSpawner, TroopTemplate spawnTroop, Formation formation, int spawnTroopIndex)
        {
            TileLogger.Log(castData.Producer, () => "Spawn troop " + spawnTroop.id + " towards " + castData.Target + " @ " + castData.TargetPosition);
            var position = positionSpawner.GenerateSpawnPosition(castData, ability, formation, spawnTroopIndex);

            // Troops belong to the defensive owner when spawnTroopsDefenseOwned is set, otherwise
            // to the caster's AssumedOwner. The cast modifier passes on only with
            // spawnTroopsInheritCastModifier, and the gear modifier only when both TitanGear flags
            // are on.
            var entityOwner = ability.spawnTroopsDefenseOwned ? World.DefensiveOwner : caster.AssumedOwner;
            //inherited modifier
            var castModifier = (ability.spawnTroopsInheritCastModifier) ? castData.Modifier : null;
            //titan gear modifier
            var titanMod = TitanGear.IsFeatureFlagEnabled() && TitanGear.ComplicatedSpellFixEnabled() && castData.TitanGearModifier != null ? castData.TitanGearModifier : null;
            var spawn = World.Factory.Add(spawnTroop, entityOwner, 0, position.x, position.y, 0, castModifier, titanMod);

            // The new troop is pointed at the cast target only when it can navigate, a target
            // exists, and that target meets the ability's owner requirements.
            if (spawn.Navigation != null &&
                castData.Target != null &&
                caster.Abilities.MatchesTargetOwnerRequirements(castData.Target, ability.targets, false))
            {
                spawn.Navigation.SetTargetEntity(castData.Target);
            }
            // The modifier's passive effects are self-cast first, then those from the producer's
            // TitanJunction.
            SpawnTroopPassiveEffects(castData, spawnTroop, spawn);
            SpawnTroopTitanGearEffects(castData, spawnTroop, spawn);
        }

        private static void SpawnTroopTitanGearEffects(CastData castData, TroopTemplate spawnTroop, TileEntity spawn)
        {
            //Titan Gear stuff
            if (castData.Producer.TitanJunction != null && castData.Producer.TitanJunction.PassiveEffectsToGiveSpawnedTroops != null &&
                castData.Producer.TitanJunction.PassiveEffectsToGiveSpawnedTroops.Count > 0)
            {
                foreach (var effTemplate in castData.Producer.TitanJunction.PassiveEffectsToGiveSpawnedTroops)
                {
                    TileLogger.Log(castData.Producer, () => spawnTroop.id + " gained the passive effect from TitanJunction EffectsToGiveSpawnedTroops: " + effTemplate.id);
                    spawn.EffectsCaster.SelfCast(spawn, effTemplate);
                }
            }
        }

        private void SpawnTroopPassiveEffects(CastData castData, TroopTemplate spawnTroop, TileEntity spawn)
        {
            if (castData.Modifier != null && castData.Modifier.troopSpawnPassiveEffects.Length > 0)
            {
                foreach (var effTemplate in castData.Modifier.troopSpawnPassiveEffects)
                {
                    TileLogger.Log(castData.Producer, () => spawnTroop.id + " gained the troopSpawnPassiveEffect: " + effTemplate.id);
                    spawn.EffectsCaster.SelfCast(spawn, effTemplate);
                }
            }
        }

        /// <summary>
        /// Adds the owner's perk squad for the producer building's upgrade path after the ability's
        /// own troops. Nothing is added for an empty list, a producer that is not a building, or an
        /// owner without perks. Example: 2 ability troops and a 3-troop squad give 5, with the
        /// squad at indices 2 to 4. Array.Resize builds a new array, so the source array stays
        /// unchanged.
        /// </summary>
        private TroopTemplate[] AddPerkTroops(TroopTemplate[] spawnTroops, CastData castData)
        {
            if (spawnTroops.Length <= 0)
                return spawnTroops;
                
            var producer = castData.Producer;
            if (producer.Building == null)
                return spawnTroops;
            
            if (producer.Owner == null || producer.Owner.PlayerInfo.Perks == null)
                return spawnTroops;
            
            var building = producer.TemplateAsBuilding;
            if (building != null && building.upgradePath != null)
            {
                var squad = producer.Owner.PlayerInfo.Perks.GetDefensiveOffensiveSquad(building.upgradePath.id);
                if (squad != null && squad.Length > 0)
                {
                    var spawnTroopsLength = spawnTroops.Length;
                    Array.Resize(ref spawnTroops, spawnTroopsLength + squad.Length);
                    Array.Copy(squad, 0, spawnTroops, spawnTroopsLength, squad.Length);
                }
            }

            return spawnTroops;
        }
    }
}
