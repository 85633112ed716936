/*
 * Flips the attached JBConsole's visibility each time the chosen key is pressed. RegisterToConsole
 * adds it as a plugin when a console exists, otherwise returns null.
 */
using UnityEngine;

[RequireComponent(typeof(JBConsole))]
public class JBCToggleOnKey : MonoBehaviour {
	private JBConsole console;
	
	public KeyCode key = KeyCode.BackQuote;
	
	private void Start() {
		console = GetComponent<JBConsole>();
	}
	
	private void Update() {
		if (Input.GetKeyDown(key)) {
			console.Visible = !console.Visible;
		}
	}
	
	public static JBCToggleOnKey RegisterToConsole() {
		if(JBConsole.Exists) {
			return JBConsole.instance.RegisterPlugin<JBCToggleOnKey>();
		}
		return null;
	}
}
