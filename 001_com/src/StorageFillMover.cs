/*
 * Moves Target's local y between LowYPos and HighYPos each frame, in proportion to how full the
 * StorageViewComponent on the same object is.
 */
using UnityEngine;

public class StorageFillMover : MonoBehaviour
{
    [SerializeField] Transform Target;
    [SerializeField] int NumSteps;
    [SerializeField] float LowYPos = 0.73f;
    [SerializeField] float HighYPos = 1.5f;

    private StorageViewComponent ViewComponent;


    void Start()
    {
        ViewComponent = GetComponent<StorageViewComponent>();
    }

    void Update()
    {
        if (Target != null && ViewComponent != null)
        {
            float ratioFilled = Mathf.Clamp01((float)ViewComponent.OwnedAmount / (float)ViewComponent.Cap);
            if (NumSteps > 0)
            {
                // With NumSteps = 4, a 0.6 fill rounds to 2/4 = 0.5, so the target snaps between
                // quarter heights. A value of 0 or less gives continuous motion.
                ratioFilled = Mathf.RoundToInt(ratioFilled * NumSteps) / (float)NumSteps;
            }

            Vector3 pos = Target.localPosition;
            pos.y = Mathf.Lerp(LowYPos, HighYPos, ratioFilled);
            Target.localPosition = pos;
        }
    }
}
