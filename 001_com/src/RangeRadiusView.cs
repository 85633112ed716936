/*
 * Shows inner and outer range rings scaled to a minimum and a maximum radius. It runs in edit mode
 * as well as play mode.
 */
using UnityEngine;
using com.torvinex.wolf.config;

[ExecuteInEditMode]
public class RangeRadiusView : MonoBehaviour
{
    public Transform MinObj, MaxObj;
    public float MinScale = 1;
    public float MaxScale = 1;

    public float MinRange = 3;
    public float MaxRange = 6;

    public void SetRange(float min, float max)
    {
        Debug.Log("min: " + min + ", max: " + max);
        // The arguments may arrive in either order; sorting them here ensures MinRange is never
        // larger than MaxRange.
        MinRange = Mathf.Min(min, max);
        MaxRange = Mathf.Max(min, max);

        if (MinObj)
        {
            // A radius below 1 hides its ring instead of scaling it.
            if(MinRange < 1f)
            {
                MinObj.gameObject.SetActive(false);
            }
            else
            {
                MinObj.gameObject.SetActive(true);
                MinObj.localScale = Vector3.one * MinScale * GetScale(MinRange);
            }
        }

        if (MaxObj)
        {
            if(MaxRange < 1f)
            {
                MaxObj.gameObject.SetActive(false);
            }
            else
            {
                MaxObj.gameObject.SetActive(true);
                MaxObj.localScale = Vector3.one * MaxScale * GetScale(MaxRange);
            }
        }   
    }

    public static RangeRadiusView Create(Transform parent)
    {
        var instance = ResourceLoader.Instance.LoadInto(parent, Config.WorldConfig.rangeRadius, Vector3.zero);
        if (instance)
        {
            // Scale is reset to one so ring sizes come only from SetRange.
            instance.transform.localScale = Vector3.one;

            return instance.GetComponent<RangeRadiusView>();
        }
        return null;
    }

    /// <summary>
    /// Gives the diameter of the radius shortened by half a unit. Radius 3 gives 5, and radius 6
    /// gives 11.
    /// </summary>
    private float GetScale(float radius)
    {
        return (radius - .5f) * 2;
    }
}
