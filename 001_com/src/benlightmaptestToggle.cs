/*
 * Turns lightmap shader keywords on and shows one object of thingsToToggle at a time. Each touch
 * start or left click steps to the next object, wrapping after the last.
 */
using UnityEngine;

public class benlightmaptestToggle : MonoBehaviour
{
    public GameObject[] thingsToToggle;

    private int showingIndex;

    void Start()
    {
        Shader.EnableKeyword("LIGHTMAP_ON");
        Shader.EnableKeyword("LIGHTMAP_TEST");

        if (thingsToToggle != null)
        {
            for (int i = 0; i < thingsToToggle.Length; i++)
            {
                SetThingToToggle(i, false);
            }
        }

        SetIndex(0);
    }

    private void SetIndex(int _index)
    {
        // The previous object is hidden before the index moves, then the new index is clamped into
        // the array.
        SetThingToToggle(showingIndex, false);
        showingIndex = _index;

        if (thingsToToggle != null)
        {
            if (showingIndex < 0)
            {
                showingIndex = 0;
            }
            if (showingIndex >= thingsToToggle.Length)
            {
                showingIndex = thingsToToggle.Length - 1;
            }

            SetThingToToggle(showingIndex, true);
        }
    }

    private void SetThingToToggle(int _index, bool on)
    {
        if (_index >= 0 && _index < thingsToToggle.Length && thingsToToggle[_index])
        {
            thingsToToggle[_index].SetActive(on);
        }
    }

    void Update()
    {
        int nextIndex = 0;
        if (thingsToToggle != null)
        {
            // Example with 3 objects: index 2 wraps to 0.
            nextIndex = (showingIndex + 1) % thingsToToggle.Length;
        }

        if (Input.touches != null && Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Began)
        {
            SetIndex(nextIndex);
        }

        // A touch and a click in one frame both select the same nextIndex, so only one step is
        // taken.
        if (Input.GetMouseButtonDown(0))
        {
            SetIndex(nextIndex);
        }
    }
}
