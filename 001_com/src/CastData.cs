/*
 * Carries the state of one cast and of one hit. CastData holds the producer, target, aim point and
 * modifiers that the ability stages read and write. An AttackData is built from it for each hit,
 * gets an impact point from GeneratePosition, and is produced through the attacker's status.
 * ReceiveOnTarget then hands it to the target's status.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class AttackData
{
    public TileEntity Attacker;
    public TileEntity Target;
    public Vector3 Position;
    public float Damage;
    /// <summary>
    /// RawDamage keeps the constructor amount, while Damage is a public field that other code can
    /// change.
    /// </summary>
    public float RawDamage { get; private set; }
    public DamageInfo DmgInfo;
    public CastData CastData;
    public bool Inherited;
    public bool IsReflecting { get; private set; }
    // will be invoked to whoever receives this attack once the attack hits (DoT type clouds will call this multiple times)
    public System.Action ReceivedOnTargetListner;
    public float TitanGearMultiplierUsed = 1f;

    public AttackData(CastData castData, float dmg, com.torvinex.wolf.config.DamageInfo dmgInfo, bool isReflecting=false)
    {
        this.CastData = castData;
        Attacker = castData.Producer;
        Target = castData.Target;
        RawDamage = Damage = dmg;
        IsReflecting = isReflecting;

        if (dmgInfo != null)
        {
            DmgInfo = dmgInfo;
        }
        else
        {
            DmgInfo = new com.torvinex.wolf.config.DamageInfo(Config.GameHandle.Root);
        }
    }

    public string Type
    {
        get { return DmgInfo.type; }
    }

    /// <summary>
    /// dir points from the target toward the attacker. A building hit by a non-projectile gets the
    /// point on its footprint edge facing the attacker. Example: width 4, height 2 and dir (4,1)
    /// scale to (2,1); x dominates, so the point is the center plus (2, 0.5). Other targets get the
    /// point physicalRadius from their center toward the attacker.
    /// </summary>
    public void GeneratePosition()
    {
        var dir = Attacker.Position.Center - Target.Position.Center;

        var targetBuilding = Target.TemplateAsBuilding;

        if (targetBuilding != null && !(Attacker.Template is ProjectileTemplate))
        {
            var w = (float)targetBuilding.width * 0.5f;
            var h = (float)targetBuilding.height * 0.5f;

            var x = dir.x / ((float)w);
            var y = dir.y / ((float)h);

            var absX = Mathf.Abs(x);
            var absY = Mathf.Abs(y);

            if (absX > absY)
            {
                Position = Target.Position.Center + new Vector3(Mathf.Sign(x) * w, dir.y / absX, 0);
            }
            else if (absY > 0f)
            {
                Position = Target.Position.Center + new Vector3(dir.x / absY, Mathf.Sign(y) * h, 0f);
            }
            else
            {
                Position = Target.Position.Center;
            }
        }
        else
        {
            Position = Target.CenterPosition + dir.normalized * Target.Template.physicalRadius;
        }
    }

    public void ProduceAttack()
    {
        Attacker.Status.ProduceAttack(this);
    }

    /// <summary>
    /// The target's status receives the attack before the listener runs, so a life-steal heal
    /// follows the hit.
    /// </summary>
    public void ReceiveOnTarget()
    {
        if (Target != null)
        {
            Target.Status.ReceiveAttack(this);
        }
        
        if (ReceivedOnTargetListner != null)
        {
            ReceivedOnTargetListner();
        }
    }
}

public class CastData
{
    public readonly TileEntity Producer;
    public TileEntity Target;
    public Vector3 TargetPosition;
    public CastModifier Modifier;
    public TileWorld World
    {
        get
        {
            // Falls back to the target's world when there is no producer.
            return Producer != null ? Producer.World : Target.World;
        }
    }
    public Spell SourceSpell;
    public bool IsReflecting;
    public TitanGearEffectModifier TitanGearModifier;

    public CastData(TileEntity producer, TileEntity target, Vector3 position)
    {
        Producer = producer;
        Target = target;
        TargetPosition = position;
    }

    public static CastData CreateSelfCast(TileEntity self)
    {
        return new CastData(self, self, self.CenterPosition);
    }

    /// <summary>
    /// IsReflecting is not copied and starts false on the clone.
    /// </summary>
    public CastData Clone()
    {
        return new CastData(Producer, Target, TargetPosition)
        {
            Modifier = Modifier,
            SourceSpell = SourceSpell,
            TitanGearModifier = TitanGearModifier,
        };
    }
    
    /// <summary>
    /// Keeps the same Target and only moves TargetPosition to the entity's center.
    /// </summary>
    public CastData CloneFor(TileEntity entity)
    {
        var clone = Clone();
        clone.TargetPosition = entity.CenterPosition;
        return clone;
    }
}
