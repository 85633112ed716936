/*
 * Spawns an unrotated copy of Spawn at this position, parented here; does nothing when Spawn is
 * unset.
 */
using UnityEngine;

public class VFX_TriggeredBurst : MonoBehaviour
{
	public GameObject Spawn;
	
	public void TriggeredBurst()
	{	
		if (Spawn == null)
			return;
		
      	GameObject vfxParticleSystem = (GameObject) Instantiate(Spawn, transform.position, Quaternion.identity);
		vfxParticleSystem.transform.SetParent(transform);
	}
}
