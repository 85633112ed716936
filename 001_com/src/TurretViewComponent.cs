/*
 * Turns a building's turret node about the vertical axis. While the building is not busy it aims
 * at a live target; otherwise it drifts between random headings. LateUpdate runs the tracking each
 * frame while the entity exists, and ShouldTurretMove holds the node still while the building is
 * under construction. Tracking and idle picks share targetRotation, which RotateTowards approaches
 * at a speed in degrees per second.
 */
using UnityEngine;

public sealed class TurretViewComponent : ViewComponent
{
    [SerializeField] private Transform turretNode;
    /// <summary>
    /// Extra yaw in degrees added to the tracking rotation; idle headings do not use it.
    /// </summary>
    [SerializeField] private float rotationOffset;

    /// <summary>
    /// Time.time after which a new idle heading may be picked.
    /// </summary>
    float idleNextActionTime;
    float idleTurningSpeed;
    Quaternion targetRotation;

    void Awake()
    {
        if (turretNode != null)
        {
            // The integer Random.Range gives a starting heading from 0 to 358 degrees.
            turretNode.rotation = Quaternion.AngleAxis(Random.Range(0, 359), Vector3.up);
            TryPickRandomRotationAndSpeed();
        }
    }

    public void PrepareForPortrait(com.torvinex.wolf.config.BuildingTemplate building)
    {
        if(turretNode)
        {
            // Resets the turret node to the identity world rotation.
            turretNode.rotation = Quaternion.Euler(0, 0, 0);
        }
    }

    void LateUpdate()
    {
        if (Entity != null && !Entity.IsRemoved)
        {
            TryTrackTarget();
        }
    }

    void TryTrackTarget()
    {
        if (turretNode != null && ShouldTurretMove())
        {
            float turningSpeed = Entity.TemplateAsBuilding.turningSpeed;
            var target = Entity.TargetEntity;

            // Tracks only a living target while the building is not busy with its abilities;
            // otherwise the turret idles.
            if (target != null && target.Status.Alive && !Entity.Status.BusyFor(Entity.Abilities))
            {
                // Track
                Vector3 targetPosition = target.ViewPosition;
                // Flattening the target to the turret's own height keeps the aim a pure yaw.
                targetPosition.y = turretNode.position.y;
                Vector3 aimVector = targetPosition - turretNode.position;

                targetRotation = Quaternion.LookRotation(aimVector);
                
                // Try to compensate for cast time
                float castTime = Entity.Abilities.PrimaryAbility.castTime;
                float suggestedTurningSpeed = 0f;
                if (castTime > 0f)
                {
                    // Speed needed to turn 180 degrees within the primary ability's cast time: a
                    // 0.5 s cast gives 360 degrees per second. The larger of this and the template
                    // speed is used.
                    suggestedTurningSpeed = 180f / castTime;
                }

                if (rotationOffset != 0f)
                {
                    targetRotation *= Quaternion.Euler(0f, rotationOffset, 0f);
                }
                
                // Make sure we think in terms of turning in the minimum period, or the max turning speed if it's above that
                turningSpeed = Mathf.Max(suggestedTurningSpeed, Entity.TemplateAsBuilding.turningSpeed);
            }
            else
            {
                // Idle uses the last picked speed; a new heading and speed are picked only after
                // idleNextActionTime has passed.
                turningSpeed = idleTurningSpeed;

                // Pick a new idle rotation
                TryPickRandomRotationAndSpeed();
            }

            // Change rotation
            float angle = Quaternion.Angle(turretNode.rotation, targetRotation);
            // Once aligned, no rotation is applied. Each frame steps speed times frame time, so 45
            // degrees per second at 0.02 s turns 0.9 degrees.
            if (angle > float.Epsilon)
            {
                turretNode.rotation = Quaternion.RotateTowards(
                        turretNode.rotation, targetRotation, turningSpeed * Time.deltaTime
                );
            }
        }
    }

    bool ShouldTurretMove()
    {
        if (Entity == null)
        {
            return false;
        }

        var building = Entity.Building;
        if (building != null && building.WorkInProgress)
        {
            return false;
        }

        return true;
    }

    void TryPickRandomRotationAndSpeed()
    {
        // Picks a new heading every 5 to 11 seconds and a speed of 30 to 59 degrees per second,
        // since integer Range excludes its upper bound.
        bool pickRandomRotation = Time.time > idleNextActionTime && ShouldTurretMove();
        if (pickRandomRotation)
        {
            targetRotation = Quaternion.AngleAxis(Random.Range(0, 359), Vector3.up);
            idleNextActionTime = Time.time + Random.Range(5, 12);
            idleTurningSpeed = Random.Range(30, 60);
        }
    }
}
