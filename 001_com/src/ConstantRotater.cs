/*
 * Spins its object every frame by Delta degrees per second around each axis.
 */
using UnityEngine;

public class ConstantRotater : MonoBehaviour
{
  public Vector3 Delta;

  void Update()
  {
    transform.Rotate(Delta * Time.deltaTime);
  }
}
