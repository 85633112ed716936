/*
 * While enabled, sets the global LevelBrightness shader value to 1 and keeps a child instance of
 * canvasToLoad, destroying that instance on disable.
 */
using UnityEngine;

public class benlightmaptest : MonoBehaviour
{
    public GameObject canvasToLoad;
    public GameObject loadedObject;

    void Start()
    {
    }

    void OnEnable()
    {
        Shader.SetGlobalFloat("LevelBrightness", 1.0f);

        if (canvasToLoad != null)
        {
            loadedObject = Instantiate<GameObject>(canvasToLoad);
            loadedObject.transform.parent = this.transform;
        }
    }

    void OnDisable()
    {
        if (loadedObject != null)
        {
            Destroy(loadedObject);
        }
    }
}
