/*
 * Tracks one ability's cast cycle on an entity: a pre-cast phase, then a post-cast phase, with a
 * cooldown that starts when the pre-cast ends. StartCast stores the cast data and pushes an
 * animation. Tick counts down the pre-cast first and the post-cast after it. CastFinished fires
 * when the pre-cast ends and PostCastFinished when the post-cast ends. Cooldown progress is
 * reported as mana scaled by 100, so a status display can show the recharge.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;

class AbilityState : EntityComponent, ManaDisplayable
{
	public event Action ManaChanged;

	public Action<AbilityState, CastData> CastFinished;
	public Action<AbilityState, CastData> PostCastFinished;

	/// <summary>
	/// Turns seconds of cooldown into integer mana so that fractions survive the int cast; a
	/// cooldown of 2.5 gives MaxMana 250.
	/// </summary>
	private const int ManaMultiplier = 100;

	public AbilityTemplate Ability { get; private set; }

	public CastData MyCastData { get; private set; }
	public bool CanAutoCast = false;
	public bool OneTimeCast = false;

	public float cooldownLeft = 0;
	/// <summary>
	/// -1 means idle, and any value above zero means that phase is running, as Casting checks.
	/// </summary>
	public float preCastingLeft = -1;
	public float postCastingLeft = -1;

	private EntityAnimationStack animationStack;

	public AbilityState(AbilityTemplate ability)
	{
		Ability = ability;
		// Abilities tagged ManualCast are never picked by auto-casting.
		CanAutoCast = !ability.tags.Contains(AbilityTag.ManualCast);
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);

		// Only an auto-cast ability with a mana bar and a positive cooldown claims the status mana
		// display, and only if no other display is already set.
		if (Ability.manaBar != ManaBarMode.None && Ability.cooldown > 0 && CanAutoCast)
		{
			if (Status.ManaDisplay == null)
			{
				Status.ManaDisplay = this;
			}
		}
	}

	public bool Casting { get { return preCastingLeft > 0 || postCastingLeft > 0; } }

	public bool UsableNow { get { return !Casting && cooldownLeft <= 0; } }

	public void StartCast(CastData castData)
	{
		MyCastData = castData;

		if (animationStack != null)
		{
			// Pops the previous cast's animation so that repeated StartCast calls don't stack
			// animations.
			animationStack.Pop();
		}
		animationStack = Status.PushAnimation(Ability.troopAnimation, Ability);

		// A pre-cast still running keeps its remaining time, so restarting mid-cast does not reset
		// the timer.
		if (preCastingLeft <= 0)
		{
			preCastingLeft = Ability.castTime;
		}

		// With a castTime of 0 the pre-cast finishes at once, so CastFinished fires inside
		// StartCast.
		if (preCastingLeft <= 0)
		{
			FinishPreCast();
		}
	}

	public void Cancel()
	{
		preCastingLeft = -1;
		postCastingLeft = -1;

		if (animationStack != null)
		{
			animationStack.Pop();
			animationStack = null;
		}
	}
	
	public override void Tick(float deltaTime)
	{
		// Only one phase advances per tick; time left over past zero is not carried into the
		// post-cast.
		if (preCastingLeft > 0)
		{
			preCastingLeft -= deltaTime;
			if (preCastingLeft <= 0)
			{
				FinishPreCast();
			}
		}
		else if (postCastingLeft > 0)
		{
			postCastingLeft -= deltaTime;
			if (postCastingLeft <= 0)
			{
				FinishPostCast();
			}
		}

		// Cooldown runs alongside casting and raises ManaChanged on every tick while it is
		// positive.
		if (cooldownLeft > 0)
		{
			cooldownLeft -= deltaTime;
			
			if (ManaChanged != null)
			{
				ManaChanged();
			}
		}
	}
	
	public bool TargetIsTargetable
	{
		get
		{
			// The producer may target itself even when it is flagged not targetable.
			if (!MyCastData.Target.Targetable && MyCastData.Target != MyCastData.Producer)
			{
				return false;
			}
			if (MyCastData.Target.HasAnyTag(Ability.notTargetableFlags))
			{
				return false;
			}
			return true;
		}
	}
	
	void FinishPreCast()
	{
		postCastingLeft = Ability.postCastTime;
		// Cooldown starts when the pre-cast ends, not when the cast is started.
		cooldownLeft = Ability.cooldown;
		
		if (CastFinished != null)
		{
			CastFinished(this, MyCastData);
		}
		
		if (postCastingLeft <= 0)
		{   //be done immediately, but let the notifications for finish run first.
			FinishPostCast();
		}
	}

	void FinishPostCast()
	{
		// MyCastData is cleared before the callback, so handlers see the state as finished but
		// still receive the data.
		CastData castDataHolder = MyCastData;
		MyCastData = null;
		
		if (animationStack != null)
		{
			animationStack.Pop();
			animationStack = null;
		}
		
		if (PostCastFinished != null)
		{
			PostCastFinished(this, castDataHolder);
		}
	}

	/// <summary>
	/// For example, a cooldown of 2 with 0.5 left gives Mana 150 out of 200.
	/// </summary>
	public int Mana { get { return (int) ((Ability.cooldown - cooldownLeft ) * ManaMultiplier); } }
	public int MaxMana { get { return (int) (Ability.cooldown * ManaMultiplier); } }
}
