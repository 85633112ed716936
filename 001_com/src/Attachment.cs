using UnityEngine;

/// <summary>
/// Keeps an effect or overlay model on the entity it was spawned for: every frame the object takes
/// its target's position, without being parented to it (the models come from a pool).
/// </summary>
public class Attachment : MonoBehaviour
{
	private Transform target;

	/// <summary>
	/// Adds the component to the object (or re-targets the one it has) and moves it onto the target.
	/// </summary>
	public static void AttachTo(GameObject attached, Transform target)
	{
		Attachment attachment = attached.GetComponent<Attachment>();
		if (attachment == null)
		{
			attachment = attached.AddComponent<Attachment>();
		}
		attachment.target = target;
		attached.transform.position = target.position;
	}

	void LateUpdate()
	{
		if (target != null)
		{
			transform.position = target.position;
		}
	}
}
