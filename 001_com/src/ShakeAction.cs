/*
 * Jitters Target around its start position each frame while ShakeIntensity is positive; if no
 * Target is set, it uses this transform.
 */
using UnityEngine;

public class ShakeAction : MonoBehaviour {

    [SerializeField]
    private Transform Target;

	private Vector3 startPosition;

	public float ShakeIntensity {get; set;}

    void Start()
    {
        if (!Target)
        {
            Target = transform;
        }
        startPosition = Target.transform.localPosition;
    }

    // Update is called once per frame
    void Update () 
	{
		if (ShakeIntensity > 0.0f)
		{
			// Offsets are taken from the stored start rather than the current position, so the
			// shake never drifts; when intensity drops to 0, the target keeps its last shaken
			// position.
			Vector3 shakePosition = startPosition;
			shakePosition.x += Random.Range(-ShakeIntensity, ShakeIntensity);
			shakePosition.y += Random.Range(-ShakeIntensity, ShakeIntensity);
			Target.transform.localPosition = shakePosition;
		}
	}
}
