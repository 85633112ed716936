/*
 * Moves the flag transform to one of three local positions set in the inspector, chosen by the
 * building's size in tiles. IsSupportedSize accepts 3 to 5, and SetBuildingSize uses the 3x3
 * position for any size other than 4 or 5.
 */
using UnityEngine;

public class BuildingUpgradeOverlay : MonoBehaviour
{
    [SerializeField] Transform flag;

    [SerializeField] Vector3 Pos3x3;
    [SerializeField] Vector3 Pos4x4;
    [SerializeField] Vector3 Pos5x5;

    public static bool IsSupportedSize(int size)
    {
        return 3 <= size && size <= 5;
    }

    public void SetBuildingSize(int size)
    {
        if (flag)
        {
            Vector3 pos;
            switch (size)
            {
                case 4: pos = Pos4x4; break;
                case 5: pos = Pos5x5; break;
                default: pos = Pos3x3; break;
            }
            flag.localPosition = pos;
        }
    }
}
