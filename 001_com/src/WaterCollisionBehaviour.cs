/*
 * On each trigger entry, spawns a copy of WaterWave as a child of this object, sized by this
 * object's x scale times scaleWave, raised slightly and turned toward the entering collider.
 */
using UnityEngine;

public class WaterCollisionBehaviour : MonoBehaviour {

	public GameObject WaterWave;
	public float scaleWave = 0.97f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider myTrigger) {
		if(WaterWave != null) {
			GameObject waterWaveObj = Instantiate (WaterWave) as GameObject;
			Transform waterTransform = waterWaveObj.transform;
			
			waterTransform.parent = transform;
			float scale = transform.localScale.x * scaleWave;
			waterTransform.localScale = new Vector3(scale , scale, scale);
			waterTransform.localPosition = new Vector3(0f, 0.001f, 0f);

			waterTransform.LookAt (myTrigger.transform.position);	

		}

	}
}
