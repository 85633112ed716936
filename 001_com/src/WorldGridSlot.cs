/*
 * One highlight square of the grid: its alpha eases toward a target set through color or Hide, and
 * it destroys itself once faded to zero.
 */
using Holoville.HOTween;
using System;
using UnityEngine;

public class WorldGridSlot : MonoBehaviour
{
	public int Hash { get; private set; }
	public System.Action<WorldGridSlot> Removed;
	public SpriteRenderer Sprite;
	[System.NonSerialized]
	public float Alpha;

	void Awake()
	{
		var color = Sprite.color;
		color.a = 0;
		Sprite.color = color;
	}

	public void Position(Transform parent, TilePosition pos)
	{
		Hash = pos.GetHashCode();
		transform.parent = parent;
		transform.localPosition = new Vector3(pos.x + 0.5f, -0.02f, pos.y + 0.5f);
	}

	public void Hide()
	{
		Alpha = 0;
	}

	void Update()
	{
		if (Alpha != color.a)
		{
			var c = Sprite.color;
			// Eases at rate 5 when fading out and 10 when fading in. Once the target is zero and
			// alpha is within 0.05 of it, the owner is notified and the object destroyed.
			c.a = Mathf.Lerp(c.a, Alpha, Time.deltaTime * (c.a > Alpha ? 5 : 10));
			Sprite.color = c;
			if (Mathf.Abs(Alpha - c.a) < 0.05f && Alpha <= 0)
			{
				if (Removed != null)
					Removed(this);
				Destroy(gameObject);
			}
		}
	}

	public Color color
	{
		get
		{
			return Sprite.color;
		}
		set
		{
			// The requested alpha becomes the target while the sprite keeps its current alpha, so
			// Update animates the change instead of jumping.
			Alpha = value.a;
			value.a = Sprite.color.a;
			Sprite.color = value;
		}
	}

	public void ShowAtTop()
	{
		Sprite.sortingOrder = 10;
		gameObject.layer = 10;
	}

	public void ShowAtBottom()
	{
		Sprite.sortingOrder = -10;
		gameObject.layer = 0; // "Default"
	}
}
