/*
 * Dialog with optional next and previous steps. Each step's button shows only when its prefab is
 * assigned, and a step closes this dialog before RootUI opens the prefab.
 */
using UnityEngine;

public class InfoDialog : BaseDialog {
	public GameObject NextButton;
	public GameObject PrevButton;
	
	public GameObject NextPrefab;
	public GameObject PrevPrefab;
	
	protected override void Start () {
		base.Start ();
		if(NextButton) {
			// An assigned prefab converts to true, so an empty slot hides the button.
			NextButton.SetActive(NextPrefab);
		}
		if(PrevButton) {
			PrevButton.SetActive(PrevPrefab);
		}
	}
	
	public void OnNext() {
		GoToDialog(NextPrefab);	
	}
	
	public void OnPrev() {
		GoToDialog(PrevPrefab);
	}
	
	void GoToDialog(GameObject prefab) {
		if(prefab) {
			Close ();
			RootUI.AddDialogPrefab (prefab);
		}
	}
}
