/*
 * Makes the object drift by adding a sine-shaped step per axis each frame, with a random phase
 * chosen in Start and amplitude x, y or z.
 */
using UnityEngine;

public class RandomPosition : MonoBehaviour {
	
	private float rangeX;
	private float rangeY;
	private float rangeZ;

	public int fps = 30;
	public float x = 1.0f;
	public float y = 2.0f;
	public float z = 3.0f;
	
	// Use this for initialization
	void Start () {
		rangeX = Random.Range(0, x);
		rangeY = Random.Range(0, y);
		rangeZ = Random.Range(0, z);
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 value = new Vector3(Time.deltaTime*Mathf.Sin (Time.time+rangeX) * x,Time.deltaTime*Mathf.Sin (Time.time+rangeY) * y,Time.deltaTime*Mathf.Sin (Time.time+rangeZ) * z);
		transform.position += value;
	}
	
}
