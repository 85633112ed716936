using System;
using System.Collections;
using System.Linq;
using UnityEngine;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

/// <summary>
/// Controls the behavior and visuals of a treasure chest reward on a map.
/// </summary>
public class ChestItem : MonoBehaviour, Symbolic
{
	#region VFX

	/// <summary>
	/// Defines the visual effects for a particular chest type.  Chest frequency selects which set
	/// of effects is used.
	/// </summary>
	[Serializable]
	internal class ChestVFX
	{
		[SerializeField]
		internal ChestFrequency frequency;

		[SerializeField]
		internal GameObject peek;

		[SerializeField]
		internal GameObject idle;

		[SerializeField]
		internal GameObject spin;

		[SerializeField]
		internal int numRevolutions = 2;
	}

	[SerializeField]
	internal ChestVFX[] chestVfx;

	#endregion

	#region Animation constants

	const string IDLE = "ChestIdle";
	const string SHUT = "slightopen";
	const string SPINSTART = "ChestSpinUp";
	const string SPINLOOP = "ChestSpinLoop";
	const string SPINEND = "ChestSpinDown";
	const string OPEN = "open";
	const string CLOSED = "closed";

	#endregion

	[SerializeField]
	float delayBeforeOpening = 0.25f;

	[SerializeField]
	Transform chestModelHolder;

	[SerializeField]
	GameObject fallbackChestPrefab;

	float pressMinimumTime = 0.125f; // seconds

	ChestVFX activeChestVfx; //Which VFX set is the active one
	ClientChestTemplate clientChestConfig; // The config that describes this chest
	bool isOpened;
	DateTime? tapTimeout;
	Animation treasureChest; // The chest model's top-level animation
	GameObject chestInstance; // The instance of the prefab for this chest's model
	bool openingNow = false; // Because you can tap it while it's already opening

	/// <summary>
	/// Event to pass up to clients when the chest finishes opening.
	/// </summary>
	public event Action Opened;
	public event Action OpenStarted;

	public RewardTO Reward
	{
		get;
		set;
	}

	void OnEnable()
	{
		// Insurance if the idle animation got stopped
		if (treasureChest != null)
		{
			treasureChest.Stop(); //needed to resolve conflict when clip is transferred to a different layer
			TryPlayAnimation(treasureChest, IDLE);
		}
	}

	void SpawnChestModel(ClientChestTemplate chestConfig)
	{
		// Remove any previously-created instance, if it exists
		if (chestInstance != null)
		{
			chestInstance.transform.parent = null;
			Destroy(chestInstance);
		}

		GameObject chestPrefab = null;

		if (chestConfig != null)
		{
			UnityAsset prefabAsset = chestConfig.prefab;

			// Record needs refresh due to old cache
			if (prefabAsset == null)
			{
				ClientChestTemplate refreshedRecord = Config.SharedBaked.GetClientChestById(chestConfig.id);
				if (refreshedRecord != null)
				{
					prefabAsset = refreshedRecord.prefab;
				}
			}

			if (prefabAsset != null)
			{
				chestPrefab = ResourceLoader.Instance.Load(prefabAsset, false) as GameObject;
			}
		}

		// The fallback prefab covers a missing config, a missing asset or a failed load.
		if (chestPrefab == null)
		{
			chestPrefab = fallbackChestPrefab;
		}

		if (chestPrefab != null)
		{
			chestInstance = ResourceLoader.Instantiate(chestPrefab) as GameObject;
			chestInstance.transform.parent = chestModelHolder;
			chestInstance.transform.localPosition = Vector3.zero;
			chestInstance.transform.localRotation = Quaternion.identity;
			chestInstance.transform.localScale = Vector3.one;

			treasureChest = chestModelHolder.GetComponentInChildren<Animation>();
		}

		// This checks a lowercase "idle" clip but plays "ChestIdle", so idle only starts when both
		// clips exist.
		if (treasureChest != null && treasureChest.GetClip("idle") != null)
		{
			TryPlayAnimation(treasureChest, IDLE);
		}
	}

	/// <summary>
	/// Determines whether this chest should be shown based on the requirement defined in its config.
	/// </summary>
	/// <returns>True if the requirement is met.</returns>
	public bool ShouldDisplay()
	{
		return clientChestConfig != null && clientChestConfig.displayRequirement != null ? Requirements.Eval(clientChestConfig.displayRequirement) : true;
	}

	public void Setup(RewardTO reward, ClientChestTemplate chestConfig)
	{
		this.clientChestConfig = chestConfig;

		if (chestConfig != null)
		{
			// Falls back to the first VFX set when none matches the frequency; an empty array
			// leaves activeChestVfx null, which every use checks.
			activeChestVfx = chestVfx.FirstOrDefault(vfx => vfx.frequency == chestConfig.chestFrequency) ?? chestVfx.FirstOrDefault();
			SpawnChestModel(clientChestConfig);
		}
		else
		{
			activeChestVfx = chestVfx.FirstOrDefault();
			SpawnChestModel(null);
		}

		StopAllParticles();
		StartParticles(activeChestVfx != null ? activeChestVfx.idle : null);
	}

	public void OnPress(bool start)
	{
		if (start)
		{
			SlightOpen();
			tapTimeout = DateTime.Now.AddSeconds(pressMinimumTime);
		}
		else
		{
			SlightClose();
		}
	}

	public void OnClick()
	{
		// A click within pressMinimumTime of the press is ignored, so the peek animation has time
		// to show before opening; with no press recorded, a click opens at once.
		if (tapTimeout == null || DateTime.Now >= tapTimeout)
		{
			ForceOpen();
		}
	}

	private static Vector2? GetInputPosition()
	{
		return
			Input.mousePresent ? (Vector2?) Input.mousePosition :
			Input.touchCount > 0 ? (Vector2?) Input.touches.First().position :
			(Vector2?) null;
	}

	public void SlightOpen()
	{
		if (!isOpened)
		{
			StartParticles(activeChestVfx != null ? activeChestVfx.peek : null);

			if (treasureChest != null && treasureChest.GetClip(SHUT) != null)
			{
				treasureChest.CrossFade(SHUT);
			}
		}
	}

	public void ForceOpen()
	{
		// isOpened is set before the coroutine starts so repeated taps cannot start a second open
		// sequence.
		if (!isOpened)
		{
			if (OpenStarted != null)
			{
				OpenStarted();
			}

			isOpened = true;
			StartCoroutine(ForceOpenTask());
		}
	}

	/// <summary>
	/// The whole fanfare runs only when a model with an Animation was found; without one, Opened
	/// fires at once with no sound or particles. Missing clips count as zero length, so their waits
	/// pass in the same frame.
	/// </summary>
	IEnumerator ForceOpenTask()
	{
		// Reset so InstantOpen can still cut in during the spin; set true just before the open
		// clip so a later InstantOpen cannot restart it.
		openingNow = false;

		if (treasureChest != null)
		{
			// back down to idle
			StopParticles(activeChestVfx != null ? activeChestVfx.peek : null);
			StopParticles(activeChestVfx != null ? activeChestVfx.idle : null, immediate: true);
			Sound.PostEvent("chest_spin", null);

			string openSound = GetChestOpenSound();
			if (openSound != null)
			{
				Sound.PostEvent(openSound, null);
			}

			// Batch 2. Wait for shut
			yield return new WaitForSeconds(TryGetAnimationLength(treasureChest, SHUT));
			TryPlayAnimation(treasureChest, SPINSTART);

			// Batch 3: Rev up, transition to spinning.  Assume that there should be a spinning animation...
			yield return new WaitForSeconds(TryGetAnimationLength(treasureChest, SPINSTART));

			StartParticles(activeChestVfx != null ? activeChestVfx.spin : null);

			// Spin for the specified number of revolutions
			int numRevolutions = activeChestVfx != null ? activeChestVfx.numRevolutions : 1;
			TryPlayAnimation(treasureChest, SPINLOOP);
			// The spin lasts the loop clip length times the revolution count, e.g. a 0.8 second
			// loop with 2 revolutions waits 1.6 seconds.
			yield return new WaitForSeconds(TryGetAnimationLength(treasureChest, SPINLOOP) * numRevolutions);

			// Batch 4: Slow down to stop.  Assume there should be a spinning down animation
			StopParticles(activeChestVfx != null ? activeChestVfx.spin : null);
			TryPlayAnimation(treasureChest, SPINEND);
			yield return new WaitForSeconds(TryGetAnimationLength(treasureChest, SPINEND));

			openingNow = true;
			yield return StartCoroutine(OpenNowTask()); // Plays open animation, waits for it to finish
		}

		openingNow = true;
		if (Opened != null)
		{
			Opened();
		}
	}

	IEnumerator OpenNowTask()
	{
		// Batch 5: play the open animation with the sound effect
		TryPlayAnimation(treasureChest, OPEN);
		Sound.PostEvent("chest_open", null);
		// delayBeforeOpening adds a pause after the open clip before the closed pose is played.
		yield return new WaitForSeconds(TryGetAnimationLength(treasureChest, OPEN) + delayBeforeOpening); // Pause a bit after the open animation

		// Batch 6: play the closed animation
		TryPlayAnimation(treasureChest, CLOSED);
	}

	public void SlightClose()
	{
		// The Animation is tested with Unity's boolean conversion, so a destroyed model also
		// counts as absent.
		if (!isOpened && treasureChest)
		{
			StopParticles(activeChestVfx != null ? activeChestVfx.peek : null);
			treasureChest.CrossFade("slightclose");
			treasureChest.CrossFade("idle", 0.2f);
		}
	}

	void StartParticles(GameObject root)
	{
		if (root != null)
		{
			root.SetActive(true);

			// Turn on the particles and any associated renderers
			foreach (ParticleSystem particleSystem in root.GetComponentsInChildren<ParticleSystem>())
			{
				particleSystem.enableEmission = true;
			}
			foreach (Renderer r in root.GetComponentsInChildren<Renderer>())
			{
				r.enabled = true;
			}
		}
	}

	void StopParticles(GameObject root, bool immediate = false)
	{
		if (root != null)
		{
			if (immediate)
			{
				// Immediate stops deactivate the whole root; otherwise the root stays active and
				// only emission and renderers are switched off.
				root.SetActive(false);
			}

			// Turn off the particles and any associated renderers
			foreach (ParticleSystem particleSystem in root.GetComponentsInChildren<ParticleSystem>())
			{
				particleSystem.enableEmission = false;
			}
			foreach (Renderer r in root.GetComponentsInChildren<Renderer>())
			{
				r.enabled = false;
			}
		}
	}

	public void StopAllParticles()
	{
		if (activeChestVfx != null)
		{
			StopParticles(activeChestVfx.peek, immediate: true);
			StopParticles(activeChestVfx.spin, immediate: true);
			StopParticles(activeChestVfx.idle, immediate: true);
		}
	}

	/// <summary>
	/// Open the chest immediately
	/// </summary>
	public void InstantOpen()
	{
		// Guarded by openingNow, not isOpened, so this can cut short a ForceOpen still spinning
		// but not one already opening.
		if (!openingNow)
		{
			openingNow = true;
			isOpened = true;

			// Just in case we're already in the middle of the animation
			StopAllCoroutines(); // There shouldn't be any, but insurance
			StopAllParticles();
			string openSound = GetChestOpenSound();
			if (openSound != null)
			{
				// Stops the open sound ForceOpen may have posted, so it does not keep playing over
				// the instant open.
				Sound.PostStopEvent(openSound, null);
			}

			StartCoroutine(InstantOpenTask());
		}
	}

	/// <summary>
	/// Replace an idling chest with the opened version immediately, no fanfare
	/// </summary>
	IEnumerator InstantOpenTask()
	{
		if (treasureChest != null)
		{
			yield return StartCoroutine(OpenNowTask()); // Plays open animation, waits for it to finish
		}

		if (Opened != null)
		{
			Opened();
		}
	}

	/// <summary>
	/// Gets the name of the sound event for opening this chest.
	/// </summary>
	/// <returns>The chest sound.</returns>
	string GetChestOpenSound()
	{
		// Map from chest frequency to sound
		if (clientChestConfig != null)
		{
			switch (clientChestConfig.chestFrequency)
			{
			// Frequencies map to sound tiers one step up; any other frequency gets no open sound.
			case ChestFrequency.Common:
				return "chestopen_common";
			case ChestFrequency.Uncommon:
				return "chestopen_rare";
			case ChestFrequency.Rare:
				return "chestopen_epic";
			}
		}
		return null;
	}

	static void TryPlayAnimation(Animation anim, string clipName)
	{
		if (anim.GetClip(clipName) != null)
		{
			anim.Play(clipName);
		}
	}

	static float TryGetAnimationLength(Animation anim, string clipName)
	{
		// Returns 0 for a missing clip so callers' waits do not fail.
		return anim.GetClip(clipName) ? anim[clipName].length : 0.0f;
	}
}
