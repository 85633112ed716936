// Stand-in for NGUI's UISlider (UI toolkit): a progress bar the player can drag; it keeps its value and notifies onChange.
public class UISlider : UIProgressBar
{
}
