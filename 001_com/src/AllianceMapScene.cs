/*
 * Destroys its own object on any frame where no alliance map is current.
 */
using UnityEngine;

public class AllianceMapScene : MonoBehaviour {

    void Update() {
        if (AllianceMap.Current == null) {
            Destroy(gameObject);
        }

    }

}
