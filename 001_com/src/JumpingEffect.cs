/*
 * Moves its entity in a two-leg hop. The first leg goes to a midpoint halfway to the target at
 * height 2, and the second to the landing target. Each leg moves at 1.5 times walk speed. The
 * entity is busy and has no collider during the hop. On landing it snaps to z 0 and removes
 * itself, which restores both.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class JumpingEffect : EntityEffect
{
	Vector3 landingTarget;
	Vector3 midPoint;
	bool reachedMidPoint;
	
	public JumpingEffect(Vector3 target) : base(null)
	{
		landingTarget = target;
	}

	public override void SetParent (TileEntity parent)
	{
		base.SetParent (parent);
		Status.AddBusyLocker(this);
		Position.ReleaseCollider();
		midPoint = Vector3.Lerp(CenterPosition, landingTarget, 0.5f);
		// The midpoint keeps the halfway x and y but is raised to height 2, the top of the arc.
		midPoint.z = 2;
	}

	public override void Tick(float deltaTime)
	{
		if (!reachedMidPoint)
		{
			// With walk speed 2 and deltaTime 0.1, each tick moves at most 0.3 units. A leg ends
			// within 0.25 units of its point.
			Position.Translate(Vector3.ClampMagnitude(midPoint - Position.Center, Navigation.WalkSpeed * deltaTime * 1.5f));
			if (Position.GetDistance(midPoint) <= 0.25f)
			{
				reachedMidPoint = true;
			}
		}
		else
		{
			Position.Translate(Vector3.ClampMagnitude(landingTarget - Position.Center, Navigation.WalkSpeed * deltaTime * 1.5f));
			if (Position.GetDistance(landingTarget) <= 0.25f)
			{
				Vector3 position = Position.Center;
				position.z = 0;
				Position.SetCenterPosition(position);
				Remove();
			}
		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		Position.RetainCollider();
		Status.RemoveBusyLocker(this);
	}
}
