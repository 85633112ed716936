/*
 * Spawns a configured animation prefab under this object and replays it at random. Start removes
 * the component if the feature flag is off, the configured titan is owned, the tutorial is
 * unfinished, or the prefab is missing, fails to load or lacks an Animation. Otherwise it reads
 * the interval and chance settings from config and plays the clip once. Update then rolls a random
 * number at each scheduled check.
 */
using UnityEngine;

public class RandomChanceCanvasAnimation : MonoBehaviour {

	private float checkIntervalOnFail = 60.0f;
	private float checkIntervalOnSuccess = 300.0f;
	private float chance = 0.1f;

	private float nextCheckTime;

	private Animation animComponent;

	// Use this for initialization
	void Start () {
		if (!FeatureFlags.CheckFlag("randomChanceCanvasAnimation", false))
		{
			Destroy (this);
			return;
		}

		if (UserProfile.Current != null && UserProfile.Current.Titans != null && UserProfile.Current.Titans.OwnsTitan(Config.Shared.uiConfig.randomChanceCanvasAnimationTitanBlock_id))
		{
			Destroy (this);
			return;
		}

		// The tutorial check only removes the component when session, profile and info all exist;
		// if any is null the check is skipped.
		if (Session.Instance != null && Session.Instance.Profile != null && Session.Instance.Profile.Info != null && !Session.Instance.Profile.Info.HasSwitch ("tutorialfinished")) {
			Destroy (this);
			return;
		}

		if (Config.Shared.uiConfig.randomChanceCanvasAnimationPrefab == null) {
			Destroy (this);
			return;
		}

		checkIntervalOnFail = Config.Shared.uiConfig.randomChanceCanvasAnimationTimeAfterFail;
		checkIntervalOnSuccess = Config.Shared.uiConfig.randomChanceCanvasAnimationTimeAfterSuccess;
		chance = Config.Shared.uiConfig.randomChanceCanvasAnimationChance;



		var animationPrefab = ResourceLoader.Instance.Load (Config.Shared.uiConfig.randomChanceCanvasAnimationPrefab, false);
		if (animationPrefab == null) 
		{
			Destroy (this);
			return;
		}

		var animationGameObject = Instantiate (animationPrefab, this.transform.position, Quaternion.identity) as GameObject;
		if (animationGameObject == null) 
		{
			Destroy (this);
			return;
		}
		animationGameObject.transform.SetParent (this.transform);

		animComponent = animationGameObject.GetComponent<Animation> ();
		if (animComponent == null) {
			Destroy (this);
			// Removes the spawned child as well, since it is useless without an Animation.
			Destroy (animationGameObject);
			return;
		}

		if (animComponent.clip != null) 
		{
			var s = animComponent [animComponent.clip.name];
			if (s != null) {
				s.normalizedTime = 1f;
				animComponent.Play ();
			}
		}

		// The first random check waits the success interval, not the fail interval.
		this.nextCheckTime = Time.time + checkIntervalOnSuccess;

	}
	
	// Update is called once per frame
	void Update () {
		// F1 forces a roll early and still advances nextCheckTime, pushing the next timed check
		// further out.
		if (Time.time > nextCheckTime || Input.GetKeyDown (KeyCode.F1))
		{
			float r = Random.Range (0.0f, 1.0f);
			// With chance 0.1, r = 0.05 plays the animation and schedules after the success
			// interval, while r = 0.5 only waits the fail interval.
			if (r <= chance) {
				// The interval is added to the old check time rather than to Time.time, so after a
				// long stall checks repeat on successive frames until they catch up.
				nextCheckTime += checkIntervalOnSuccess;

				if (animComponent != null) {
					animComponent.Play();
				}

			} else {
				nextCheckTime += checkIntervalOnFail;
			}
		}
	}
}
