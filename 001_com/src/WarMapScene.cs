/*
 * Destroys its own GameObject once WarMap.Current is null, checked every frame.
 */
using UnityEngine;

public class WarMapScene : MonoBehaviour
{
    void Update()
    {
        if (WarMap.Current == null)
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
