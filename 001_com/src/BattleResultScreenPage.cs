/*
 * A flag component the result screen sets on whichever page is currently shown.
 */
using UnityEngine;

public class BattleResultScreenPage : MonoBehaviour {
    public bool IsActive;
}
