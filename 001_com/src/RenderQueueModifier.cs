using UnityEngine;

/// <summary>
/// Keeps the renderers under this object drawn just in front of or just behind a UI widget, by
/// giving their materials the render queue next to the widget's (its panel's starting queue plus
/// its depth, as UIWidget3D places 3D content among widgets).
/// </summary>
public class RenderQueueModifier : MonoBehaviour
{
	public enum RenderType
	{
		FRONT,
		BACK,
	}

	public UIWidget m_target;
	public RenderType m_type = RenderType.FRONT;

	private Renderer[] renderers;
	private int lastQueue;

	void Start()
	{
		renderers = GetComponentsInChildren<Renderer>();
	}

	/// <summary>
	/// The widget's panel and depth can change at any time, so the queue is checked every frame
	/// and written only when it changes.
	/// </summary>
	void LateUpdate()
	{
		if (m_target == null || m_target.panel == null || renderers == null)
		{
			return;
		}
		int queue = m_target.panel.startingRenderQueue + m_target.depth + (m_type == RenderType.FRONT ? 1 : -1);
		if (queue == lastQueue)
		{
			return;
		}
		lastQueue = queue;
		foreach (Renderer r in renderers)
		{
			if (r)
			{
				r.material.renderQueue = queue;
			}
		}
	}
}
