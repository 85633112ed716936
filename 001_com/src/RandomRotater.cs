using UnityEngine;

public class RandomRotater : MonoBehaviour
{
    public Vector3 initialRotation = new Vector3();
    public Vector3 axis = new Vector3(0,0,1);
    public float distance = 80;
    public float speed = .01f;
    private float t = 0;

    void Update()
    {
        // t counts degrees, so speed is in degrees per second.
        t += speed * Time.deltaTime;
        // The spin is applied after the fixed base rotation.
        transform.localRotation = Quaternion.Euler(initialRotation) * Quaternion.AngleAxis(t, axis);
    }
}
