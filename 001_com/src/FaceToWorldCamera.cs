/*
 * Keeps the object facing the same way as the current WorldView camera, or the main camera when
 * there is none; the camera is chosen once in Start.
 */
using UnityEngine;

public class FaceToWorldCamera : MonoBehaviour
{
    private Camera cam;

    private void Start()
    {
        cam = WorldView.Current ? WorldView.Current.Camera.theCamera : Camera.main;
        transform.forward = cam.transform.forward;
    }

    void Update()
    {
        transform.forward = cam.transform.forward;
    }
}
