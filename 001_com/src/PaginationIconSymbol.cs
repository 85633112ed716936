/*
 * Shows one pagination icon as on or off by toggling two optional nodes, and it shows progress
 * through a BarSymbol on the same object when there is one.
 */
using UnityEngine;

public class PaginationIconSymbol : MonoBehaviour, Symbolic {
    [SerializeField] GameObject OnNode;
    [SerializeField] GameObject OffNode;

    BarSymbol barSymbol;

    public void Awake() {
        barSymbol = GetComponent<BarSymbol>();
    }

    public void SetActive(bool isActive) {
        GameObjectUtils.SetActiveIfExists(OnNode, isActive);
        GameObjectUtils.SetActiveIfExists(OffNode, !isActive);

        // An active icon always shows a full bar.
        if(isActive) {
            SetProgress(1);
        }
    }

    public void SetProgress(float progress) {
        if(barSymbol != null) {
            barSymbol.SetValue(progress, 1);
        }
    }
}
