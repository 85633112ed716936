/*
 * Drives Animation clips and particle systems on child objects from the entity's ability state:
 * idle, casting or attack. OnInit finds each serialized config's child nodes by name and resets
 * them. It then groups the configs by state and sorts each group by delay. Each frame,
 * HandleAnimations works out the state. On a change it records the change time, resets the play
 * index and speed scale, and stops the previous state's effects. ProcessCurrentAnimations then
 * starts every config whose delay has passed. Until OnInit has filled animationsPerState, no
 * effects play.
 */
using System.Collections.Generic;
using com.torvinex.wolf.model;
using UnityEngine;

public sealed class AnimatedViewComponent : ViewComponent
{
	[System.Serializable]
	private class AnimationConfig
	{
		public EState State = EState.None;
		public string AnimationNodeName = string.Empty;
		public string ParticleSystemName = string.Empty;
		public float Delay = 0f;
		public float AnimationPlaybackSpeed = 1f;
		public bool StopAnimationOnExit = true;

		public AnimationClip Clip;

		[HideInInspector]
		public Animation AnimationNode;
		[HideInInspector]
		public ParticleSystem ParticleSystem;
	}

	private enum EState
	{
		None,
		Idle,
		Casting,
		Attack,
	}

	/// <summary>
	/// Filled by OnInit from the serialized animations array and cleared on every OnInit call, so
	/// re-initialising does not duplicate entries.
	/// </summary>
	private Dictionary<EState, List<AnimationConfig>> animationsPerState = new Dictionary<EState, List<AnimationConfig>>();

	[SerializeField]
	private AnimationConfig[] animations;
	/// <summary>
	/// Starts as None, which GetState never returns, so the first Update always counts as a state
	/// change.
	/// </summary>
	private EState lastState = EState.None;
	private float stateChangeTime = 0f;
	/// <summary>
	/// Number of configs in the current state's sorted list already started since the last state
	/// change; the play loop resumes from here.
	/// </summary>
	private int currentConfigIndex = 0;
	/// <summary>
	/// Cast speed multiplier captured at the state change; it divides each delay and multiplies
	/// each playback speed until the next change.
	/// </summary>
	private float currentAnimScale = 1f;

	public override void OnInit()
	{		
		lastState = EState.None;
		animationsPerState.Clear();

		foreach (AnimationConfig config in animations)
		{
			//get the nested animation nodes
			config.AnimationNode = FindChildWithName<Animation>(config.AnimationNodeName);
			config.ParticleSystem = FindChildWithName<ParticleSystem>(config.ParticleSystemName);

			//reset
			TryStopParticleSystem(config.ParticleSystem);

			//reset the animation
			if (config.AnimationNode != null)
			{
				//make sure we can play it
				TryAddClip(config.AnimationNode, config.Clip);

				//make sure it starts at the beginning
				config.AnimationNode.Rewind();
				config.AnimationNode.Stop();

				//stop running any animations
				config.AnimationNode.enabled = false;
			}

			//group by state			
			List<AnimationConfig> stateConfigs;
			
			// The first config seen for a state creates that state's list.
			if ( !animationsPerState.TryGetValue(config.State, out stateConfigs ) )
			{
				stateConfigs = new List<AnimationConfig>();
				animationsPerState.Add(config.State, stateConfigs);
			}
			
			stateConfigs.Add(config);
		}

		//sort by delay so we can just pass by them in order next time
		foreach (List<AnimationConfig> configList in animationsPerState.Values)
		{
			// Orders each list by ascending delay, so configs with delays 0.5 and 0 end up as 0
			// then 0.5.
			configList.Sort( delegate(AnimationConfig l, AnimationConfig r)
			                 	{
			                 		return (int)Mathf.Sign(l.Delay - r.Delay);
			                 	});
		}
	}

	private void Update()
	{
		if (Entity == null || Entity.IsRemoved)
		{
			return;
		}

		HandleAnimations();
	}

	private void HandleAnimations()
	{
		float animSpeedScale;
		EState curState = GetState(out animSpeedScale);
		// A change such as Idle to Casting restarts the timing: the delays of the new state's
		// configs are measured from this frame.
		if (lastState != curState)
		{
			stateChangeTime = Time.time;
			currentConfigIndex = 0;
			currentAnimScale = animSpeedScale;

			// Runs before lastState is overwritten below, so it still refers to the state being
			// left.
			ProcessPreviousAnimations(lastState);
		}

		ProcessCurrentAnimations(curState);

		lastState = curState;
	}

	private void ProcessPreviousAnimations(EState previousState)
	{
		List<AnimationConfig> previousStateAnimations;
		if (animationsPerState.TryGetValue(lastState, out previousStateAnimations))
		{
			for (int i = 0; i < previousStateAnimations.Count; ++i)
			{
				AnimationConfig animationConfig = previousStateAnimations[i];

				//reset the particles
				TryStopParticleSystem(animationConfig.ParticleSystem);

				// With StopAnimationOnExit false, the clip keeps playing and its node stays
				// enabled after the state is left; only the particles stop.
				if (animationConfig.StopAnimationOnExit)
				{
					//turn off the animation system
					TrySetEnabled(animationConfig.AnimationNode, false);
					TryStopClip(animationConfig.AnimationNode, animationConfig.Clip);
				}
			}
		}
	}

	private void ProcessCurrentAnimations(EState currentState)
	{
		List<AnimationConfig> currentStateAnimations;
		if (animationsPerState.TryGetValue( currentState, out currentStateAnimations)
		    && currentConfigIndex < currentStateAnimations.Count)
		{
			for (int i = currentConfigIndex; i < currentStateAnimations.Count; ++i)
			{
				AnimationConfig animationConfig = currentStateAnimations[i];
				// Delays are scaled by the captured multiplier: a 0.6 s delay with a cast speed
				// multiplier of 2 fires 0.3 s after the state change.
				if (Time.time - stateChangeTime >= animationConfig.Delay / currentAnimScale)
				{					
					TryPlayParticleSystem(animationConfig.ParticleSystem);
					
					//turn on the animation system
					TrySetEnabled(animationConfig.AnimationNode, true);
					TryPlayClip(animationConfig.AnimationNode, animationConfig.Clip, animationConfig.AnimationPlaybackSpeed * currentAnimScale);
					
					// The lists are sorted by delay, so the configs started so far form a prefix
					// of the list. Advancing the index keeps them from being restarted on later
					// frames.
					currentConfigIndex ++;
				}
			}
		}
	}

	private EState GetState(out float animSpeedScale)
	{
        animSpeedScale = 1f;

		EState state = EState.Idle;

		var abilities = Entity.Abilities;
		// PostCastingLeft is checked first, so Attack wins whenever both counters are positive.
		if (abilities.PostCastingLeft > 0)
		{
			state = EState.Attack;
		}
		else if (abilities.CastingLeft > 0)
		{
			// Only the casting state changes the speed scale; Idle and Attack always use 1.
			animSpeedScale = Entity.Abilities.CastSpeedMultiplier;
			state = EState.Casting;
		}

		return state;
	}

	private void TryAddClip(Animation animationComponent, AnimationClip clip)
	{
		// Uses Unity's object truth test, so a destroyed Animation is skipped. The lookup by clip
		// name keeps the same clip from being added twice.
		if (animationComponent
			&& clip != null
			&& !animationComponent.GetClip(clip.name))
		{
			animationComponent.AddClip(clip, clip.name);
		}
	}

	private void TryPlayClip(Animation animationComponent, AnimationClip clip, float normalisedSpeed)
	{
		if (animationComponent != null && clip != null)
		{
			// Rewind and PlayMode.StopAll restart the clip from its start and stop other clips on
			// the same node. Speed is set on the clip's state after Play.
			animationComponent.Rewind();
			animationComponent.Play(clip.name, PlayMode.StopAll);
			animationComponent[clip.name].normalizedSpeed = normalisedSpeed;
		}
	}

	private void TryStopClip(Animation animationComponent, AnimationClip clip)
	{
		if (animationComponent != null && clip != null)
		{
			animationComponent.Stop(clip.name);
		}
	}

	private void TrySetEnabled(Animation animationComponent, bool state)
	{
		if (animationComponent != null)
		{
			animationComponent.enabled = state;
		}
	}


	private void TryPlayParticleSystem(ParticleSystem particleSystem)
	{
		if (particleSystem != null)
		{
			particleSystem.enableEmission = true;
			particleSystem.Play(true);
		}
	}

	private void TryStopParticleSystem(ParticleSystem particleSystem)
	{
		if (particleSystem)
		{
			particleSystem.enableEmission = false;
			particleSystem.Stop(true);
		}
	}

	/// <summary>
	/// Searches inactive children too and returns the first component whose object name matches. An
	/// empty name returns null, so that config's node or particle system is simply skipped.
	/// </summary>
	private T FindChildWithName<T>(string name) where T : Component
	{
		if (string.IsNullOrEmpty(name))
		{
			return null;
		}

		var components = GetComponentsInChildren<T>(true);
		return System.Array.Find(components, t => t.name == name);
	}
}
