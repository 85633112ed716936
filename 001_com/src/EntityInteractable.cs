/// <summary>
/// Contract for an entity that reports whether a press landed on its canvas view.
/// </summary>
public interface EntityInteractable {
    bool PressedOnCanvasView();
}
