using DragonFire;
using Holoville.HOTween;
using UnityEngine;

// attached to the arrow prefab in the Arrows folder
// This script handles the positioning updates for arrows. Scripts attached to prefabs that are referenced by DynaTileTypes shoudld inherit ViewComponent
public class ArrowProjectile : ViewComponent
{
	[SerializeField]
	private bool FadeOutAtEnd;
	
	[SerializeField]
	private SpriteRenderer[] ArrowSprites;
	Transform t;
	
	[SerializeField]
	private float LerpFactor = 0.5f;		// Used to interpolate between our start and end positions.
	
	// Use this for initialization
	void Awake ()
	{
		t = transform;

		// Low-performance devices skip the fade, which also makes the arrow immediately Removable.
		if (FadeOutAtEnd && WolfDevice.IsLowPerformance )
		{
			FadeOutAtEnd = false;
		}
	}

	public override void OnInit()
	{
		base.OnInit();
		
		if( Entity != null && Entity.TargetEntity != null )
		{
			FaceDirection(Entity.TargetEntity.ViewPosition - t.position);
		}
		// Calling Update here places and orients the arrow on its first frame.
		Update();

		if(FadeOutAtEnd)
		{
			ParticleSystem[] ps = GetComponentsInChildren<ParticleSystem>();
			foreach (var particle in ps)
			{
				particle.enableEmission = true;
			}
			Entity.Removed += HandleRemoved;
			if(ArrowSprites != null)
			{
				for (int i = 0; i < ArrowSprites.Length; i++) 
				{
					if (ArrowSprites[i] != null) 
					{
						ArrowSprites[i].color = new Color(1f,1f,1f,1f);
					}	
				}
			}
		}
	}

	// Update is called once per frame becuse of the interpolation.
	void Update ()
	{
		if( Entity != null )
		{
			if ( !Entity.IsRemoved )
			{
				// Time scale is compounded into the factor; at 0.5 and timeScale 2 it becomes
				// 0.75, the same as two steps.
				float lerpFactor = 1f - Mathf.Pow(1f - LerpFactor, Time.timeScale);
				Vector3 delta = (Entity.ViewPosition - t.position) * lerpFactor; // Lerp to updated spot
				
				if( delta != Vector3.zero )
				{
					t.position += delta;
					
					FaceDirection(delta);
				}
			}
		}
	}
	
	private void FaceDirection(Vector3 direction)
	{
		t.rotation = Quaternion.LookRotation(direction, Vector3.up);
		t.Rotate(Vector3.left, 90, Space.Self); // Cuz the arrow art is drawn that way
	}

	// Determines whether or not the arrow projectiles should be deleted and reused
	public override bool Removable
	{
		get
		{
			// Fading arrows are not Removable; HandleRemoved destroys them after 1.1 s, which
			// outlasts the 1 s fade.
			return !FadeOutAtEnd;
		}
	}

	public override void OnRelease()
	{
		base.OnRelease();

		if (Entity != null && FadeOutAtEnd)
		{
			Entity.Removed -= HandleRemoved;
		}
	}
	
	private void HandleRemoved (TileEntity entity)
	{
		if (FadeOutAtEnd)
		{
			ParticleSystem[] ps = GetComponentsInChildren<ParticleSystem>();
			foreach (var particle in ps)
			{
				particle.enableEmission = false;
			}

			if (ArrowSprites != null)
			{
				foreach (var sprite in ArrowSprites) 
				{
					if (sprite)
						HOTween.To(sprite, 1.0f, "color", new Color(1f,1f,1f,0f),false, EaseType.EaseInQuart, 0);
				}
			}
			
			if (ParentView)
			{
				// The destroy delay lets the one-second alpha tween finish first.
				Destroy(ParentView.gameObject, 1.1f);
			}
			else
			{
				Destroy(gameObject, 1.1f);
			}
		}
	}
}
