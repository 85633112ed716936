using UnityEngine;

// attached to the beam prefab in the Beam folder.
// This script handles the positioning updates for beams. Scripts attached to prefabs that are referenced by DynaTileTypes shoudld inherit ViewComponent
public class BeamProjectile : ViewComponent
{
	[SerializeField]
	private float destroyDelay = .33f;
	[SerializeField]
	private Transform beam;
	[SerializeField]
	private GameObject startPointFx;
	[SerializeField]
	private GameObject endPointFx;

	// 	Transform of the bullet. Used for positioning updates each frame.
	Transform t;
	
	// Vector3.one will scale our beam. This will get multiplied by a magnitude to create the correct length of the beam
	private Vector3 scale = Vector3.one;
	
	private EntityProjectile projectile;
	Vector3 startPos;
	Vector3 targetPos;
	
	// Doesn't use this.SafeDestroy because it needs to be pooled
	public override bool Removable
	{
		get
		{
			return false;
		}
	}
	
	void Awake ()
	{
		t = transform;
	}
	
	
	public override void OnInit()
	{
		base.OnInit();
		
		if (Entity != null)
		{
			// Without an assigned beam, this object's transform is stretched instead.
			if( beam == null )
			{
				beam = t;
			}

			if ( WorldView.Current ) 
			{
				projectile = Entity.FindComponent<EntityProjectile>();
				
				if( projectile != null )
				{
					startPos = TileViewUtils.ModelToView(projectile.StartPosition);
					targetPos = TileViewUtils.ModelToView(projectile.TargetPosition);

					if( startPointFx )
					{
						GameObject fx = Instantiate(startPointFx, startPos, Quaternion.identity) as GameObject;
						fx.transform.parent = WorldView.Current.EntitiesHolder;
					}

					if( endPointFx )
					{
						GameObject fx = Instantiate(endPointFx, targetPos, Quaternion.identity) as GameObject;
						fx.transform.parent = WorldView.Current.EntitiesHolder;
					}
				}
				
				Vector3 	diff 		= targetPos - startPos;
				float 		diffMagnitude  = diff.magnitude;
				
				// A beam of unit depth scaled on z spans the distance; with a target 4 units away,
				// z becomes 4.
				scale.z = diffMagnitude; // Change the depth to match our distance pow
				
				beam.position = startPos;
				beam.localScale = scale;
				
				// The up vector points from the camera toward the beam, so the beam faces the
				// view.
				beam.LookAt(targetPos, (beam.position - WorldView.Current.Camera.transform.position).normalized);
			}
		}
		
		// Destroy after a set delay
		if (ParentView)
		{
			// The beam is destroyed after the delay regardless of Removable.
			Destroy(ParentView.gameObject, destroyDelay);
		}
		else
		{
			Destroy(gameObject, destroyDelay);
		}
	}
}
