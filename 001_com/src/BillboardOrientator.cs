/*
 * Turns the object every LateUpdate to face the main camera, which is captured in Start. Shear
 * copies the camera's rotation.
 */
using UnityEngine;

public class BillboardOrientator : MonoBehaviour
{
    private enum Mode
    {
        Shear,
        Rotate,
    }

    [SerializeField]
    private Mode mode;

    private Transform targetTransform;

    private void Start()
    {
        this.targetTransform = Camera.main.transform;
    }

    private void LateUpdate()
    {
        switch (this.mode)
        {
            case Mode.Shear:
                transform.rotation = targetTransform.rotation;
                break;

            case Mode.Rotate:
                // position*2 − camera position is the camera mirrored through the object, so
                // forward points straight away from the camera, with the camera's up as up.
                transform.LookAt(transform.position * 2 - targetTransform.position, targetTransform.up);
                break;
        }
    }
}
