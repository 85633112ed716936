/*
 * Lays out a horizontal row of pagination icons under this object and marks which one is current.
 * SetNumIcons grows the Icons array by instantiating the prefab as needed, and it hides any
 * surplus icons rather than destroying them so they can be reused later. SetActiveIcon and
 * SetIconProgress act only on icons that SetNumIcons has already created.
 */
using UnityEngine;

public class PaginationIconHolder : MonoBehaviour {
    [SerializeField] PaginationIconSymbol IconPrefab;
    [SerializeField] float BufferSize;
    float IconWidth = -1;

    PaginationIconSymbol[] Icons = new PaginationIconSymbol[0];

    public void SetNumIcons(int numIcons) {
        int numExistingIcons = Icons.Length;
        if(numExistingIcons < numIcons) {
            System.Array.Resize(ref Icons, numIcons);
            
            for(int i = numExistingIcons; i < numIcons; i++) {
                var newIconGameObject = (GameObject)ResourceLoader.Instantiate(IconPrefab.gameObject);
                if(IconWidth < 0) {
                    // The width is measured once, from the first icon ever created, and then
                    // reused to space every icon.
                    IconWidth = NGUIMath.CalculateAbsoluteWidgetBounds(newIconGameObject.transform).size.x;
                }
                
                newIconGameObject.transform.parent = this.transform;
                // Resets the scale after reparenting so each icon keeps its prefab size under this
                // transform.
                newIconGameObject.transform.localScale = Vector3.one;
                Icons[i] = newIconGameObject.GetComponent<PaginationIconSymbol>();
            }
        }

        UIWidget widget = GetComponent<UIWidget>();

        float widgetPositionOffset = 0;
        if(widget != null) {
            // For example, IconWidth 20, BufferSize 10 and 3 icons give 60 + 20 = 80.
            float totalWidth = (IconWidth * numIcons) + (BufferSize * (numIcons - 1));
            Vector2 scaledPivotOffset = NGUIMath.GetPivotOffset(widget.pivot);
            // With a centre pivot (x 0.5) this gives -40 + 10 = -30, so the icon centres sit at
            // -30, 0 and 30, centred on the widget.
            widgetPositionOffset = (totalWidth * -scaledPivotOffset.x) + (IconWidth * 0.5f);
            widget.width = Mathf.CeilToInt(totalWidth);
        }

        // Icons past numIcons stay in the array but are deactivated.
        for(int i = 0; i < Icons.Length; i++) {
            if(i < numIcons) {
                Icons[i].gameObject.SetActive(true);
                Icons[i].transform.localPosition = new Vector3(widgetPositionOffset + ((IconWidth + BufferSize) * i), 0, 0);
            } else {
                Icons[i].gameObject.SetActive(false);
            }
        }
    }

    public void SetActiveIcon(int index) {
        for(int i = 0; i < Icons.Length; i++) {
            Icons[i].SetActive(i == index);
        }
    }

    public void SetIconProgress(int index, float progress) {
        if(index >= 0 && index < Icons.Length) {
            Icons[index].SetProgress(progress);
        }
    }
}
