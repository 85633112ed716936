/*
 * Provides a runtime debug panel that edits the fields of GameFeatures.Instance by reflection.
 * CheckForMouseHotspot counts how long a press is held in a screen corner, then calls Toggle,
 * which either closes the open panel, shows the password console, or creates a new panel object.
 * While open, OnGUI rebuilds the panel on every GUI pass and disables touch controls.
 * ShowFieldsForObject walks the type hierarchy, and DoFields and ShowValueEditField draw one
 * editor per field; any change is written back and saved to the DEFAULT preset. Close releases the
 * transition lock taken in Start, turns touch controls back on and destroys the panel object.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;


public class FeatureFlagsUI : MonoBehaviour
{
	public static bool closed = false;

	static bool complex = false;
	
	public static float secsRequiredToPress = 1.0f;
	
	/// <summary>
	/// The x and y values are recomputed from the screen size on each press, so only the width and
	/// height set here matter.
	/// </summary>
	public static Rect pressArea = new Rect(0.0f, 0.0f, 80.0f, 80.0f);
	/// <summary>
	/// Status text shown above the preset rows. It is static, so the last message is still there
	/// when the panel is reopened.
	/// </summary>
	static string saveInfo = "PRESETS";
	static string loadInfo = string.Empty;
	
	/// <summary>
	/// A 1x1 texture, 90% opaque black, built on first use and shared by every panel instance.
	/// </summary>
	static Texture2D bgTexture;
	static Vector2 scrollViewPos;
	static float secsPressed = 0.0f;
	
	/// <summary>
	/// The one open panel, or null. Toggle uses it to decide whether to open or close.
	/// </summary>
	static FeatureFlagsUI instance;	
	
	Transition.Lock uiLock;
	
	public static FeatureFlagsUI Create(){
		GameObject uiObject = new GameObject("FeatureFlagsUI");
		instance = uiObject.AddComponent<FeatureFlagsUI>();		
		return instance;
	}
	
	/// <summary>
	/// Returns true only when a new panel was created. If the console has a password entry that has
	/// not been accepted, the console is shown and no panel is opened.
	/// </summary>
	public static bool Toggle(){
		if (instance){
			instance.Close();
			return false;
		}
		if (JBConsole.instance){
			JBPasswordEntry pass = JBConsole.instance.GetComponent<JBPasswordEntry>();
			if (pass && !pass.Accepted){
				JBConsole.instance.Visible = true;
				return false;
			}
		}
		Create();
		return true;
	}
	
    void Start()
    {
		// The lock is held for as long as the panel stays open, and Close releases it.
		uiLock = Transition.Show(TransitionType.QuickLoad);
	}
	
	void Close(){
		if (uiLock != null){
			uiLock.Release();
			uiLock = null;
		}
		
		RootUI.Instance.TouchControlsEnabled = true;
		
		instance = null;
		Destroy(this.gameObject);
	}
	
    public void OnGUI()
    {
		RootUI.Instance.TouchControlsEnabled = false;
		
		if (bgTexture == null){
			bgTexture = new Texture2D(1,1);
			bgTexture.SetPixel(0, 0, new Color(0.0f,0.0f,0.0f,0.9f));
			bgTexture.Apply();
		}
		
		GUIStyle bg = new GUIStyle();
		bg.normal.background = bgTexture;
		scrollViewPos = GUILayout.BeginScrollView(scrollViewPos, bg);

		int size = GameFeatures.Instance.UI_FeaturesUISize;

		// Close destroys the object, so the method returns at once and draws nothing more for that
		// panel.
		if (GUILayout.Button("Close", GUILayout.Height(size))){
			Close();
			return;
		}
		
		GUIStyle infoStyle = new GUIStyle();
		infoStyle.fontSize = size;
		infoStyle.fontStyle = FontStyle.Bold;
		infoStyle.normal.textColor = Color.yellow;
		if (!string.IsNullOrEmpty(loadInfo)){
			GUILayout.Label(loadInfo, infoStyle);
			GUILayout.Space(size);
		}
		
		GUIStyle catStyle = new GUIStyle();
		catStyle.fontSize = size;
		catStyle.fontStyle = FontStyle.Bold;
		catStyle.normal.textColor = Color.cyan;
		// Any edited field is written straight into GameFeatures.Instance and saved to the DEFAULT
		// preset in the same frame.
		bool changed = ShowFieldsForObject(GameFeatures.Instance, infoStyle, catStyle);
		if (changed){
			GameFeatures.Save("DEFAULT");
		}
		
		
		GUILayout.Space(size);
		if (GUILayout.Button("RESET", GUILayout.Height(size))){
			GameFeatures.Delete("DEFAULT");
			GameFeatures.SetInstance(new FeatureFlags());
		}
		GUILayout.Label(saveInfo, infoStyle);

		
		string[] saveStrings = new string[]{"SAVE","A","B","C"};
		// The grid is passed selection 0 on every frame, so index 0 acts only as a label. Picking
		// A, B or C returns that index for a single frame, which works like a button press.
		int saveIdx = GUILayout.SelectionGrid(0, saveStrings, saveStrings.Length, GUILayout.Height(size));
		if (saveIdx != 0){
			string prefix = saveIdx<=0?null:saveStrings[saveIdx];
			GameFeatures.Save(prefix);
			saveInfo = "Saved Preset "+saveStrings[saveIdx];
		}
		
		GUILayout.Space(size);
		string[] loadStrings = new string[]{"LOAD","A","B","C"};
		int loadIdx = GUILayout.SelectionGrid(0, loadStrings, loadStrings.Length, GUILayout.Height(size));
		if (loadIdx != 0){
			string prefix = loadIdx<=0?null:loadStrings[loadIdx];
			bool loaded = GameFeatures.Load(prefix);
			if (loaded){
				saveInfo = "Loaded Preset "+loadStrings[loadIdx];
			}else{
				saveInfo = "Preset "+loadStrings[loadIdx]+" does not exist";
			}
		}	

		GUILayout.EndScrollView();
		

		// These buttons lie outside the scroll view. They move its offset 100 pixels per click.
		if (GUI.Button(new Rect(Screen.width-120,10,100,70), "Scroll Up")){
			scrollViewPos.y -= 100;
		}
		
		if (GUI.Button(new Rect(Screen.width-120,90,100,70), "Scroll Down")){
			scrollViewPos.y += 100;
		}
		
		if (GUI.Button(new Rect(Screen.width-120,180,100,70), "Close")){
			Close();
		}

		
	}
	
	
	/// <summary>
	/// Adds Time.deltaTime on each call while the button is held in the area, so it measures the
	/// hold time only if it is called once per frame. Input.mousePosition counts y upward from the
	/// bottom, so this area is the top-right corner. Releasing the button resets the count. After a
	/// toggle the count resets, so holding longer toggles again after another full second.
	/// </summary>
	public static void CheckForMouseHotspot(){
		if (Input.GetMouseButton(0)){
			pressArea.y = Screen.height - pressArea.height;
			pressArea.x = Screen.width - pressArea.width;
			
			if (pressArea.Contains(Input.mousePosition)){
				secsPressed += Time.deltaTime;
				if (secsPressed >= secsRequiredToPress){
					FeatureFlagsUI.Toggle();
					secsPressed = 0.0f;
				}

			}
		}else{
			secsPressed = 0.0f;
		}
	}
	
	
	#region custom inspector
	/// <summary>
	/// Prefixes that already have a toggle drawn in the current DoFields pass, so each category
	/// shows a single toggle.
	/// </summary>
	static List<string> catsThisFrame;
	/// <summary>
	/// Stores whether each category is expanded across frames. New categories start hidden.
	/// </summary>
	static Dictionary<string, bool> categories;
	static Comparison<FieldInfo> ack;
	/// <summary>
	/// Set when a list is changed in place. The list reference stays the same, so Equals alone
	/// would not notice the change and the field would not be saved.
	/// </summary>
	static bool listEdited;
	
	private static bool ShowFieldsForObject(object obj, GUIStyle style, GUIStyle categoryStyle){
		if (obj == null){
			return false;
		}		
		
		bool anythingChanged = false;
		
		// crawl the base types of the class
		Type toFind = obj.GetType();
		while (toFind != null){
			// DeclaredOnly returns only the fields declared on this type. The loop walks up
			// through the base types, so each level is drawn as its own sorted group.
			List<FieldInfo> publicFields = new List<FieldInfo>(toFind.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
			if (publicFields.Count > 0){
				bool changed = DoFields(obj, publicFields, style, categoryStyle);
				anythingChanged = anythingChanged || changed;
			}
			toFind = toFind.BaseType;
		}
		return anythingChanged;
	}
	
	private static bool DoFields(object obj, List<FieldInfo> allFields, GUIStyle style, GUIStyle catStyle){
		
		catsThisFrame = new List<string>();
		int height = GameFeatures.Instance.UI_FeaturesUISize;
		bool anythingChanged = false;
		
		// Sorting by name is ordinal per culture, so fields that share a prefix are kept next to
		// each other.
		allFields.Sort(delegate(FieldInfo x, FieldInfo y) {
			string xx = x.Name;
			string yy = y.Name;
			return string.Compare(xx, yy);
		});
		
		
		foreach(FieldInfo field in allFields){
			if (field.Name.StartsWith("_")){
				continue;
			}
			object fieldValue = field.GetValue(obj);
			
			string nameToShow = field.Name;
			
			// A camelCase name gets an underscore before each inner capital letter, so it can be
			// given a category. For example, maxSpeed becomes max_Speed, with the prefix MAX. A
			// capital letter in the first or last position is left alone.
			if (!nameToShow.Contains("_")){
				foreach(char c in nameToShow){
					if (char.IsUpper(c)){
						int idx = nameToShow.IndexOf(c);
						if (idx != 0 && idx != nameToShow.Length-1){
							nameToShow = nameToShow.Substring(0,idx)+"_"+nameToShow.Substring(idx);
						}
					}
				}
			}
			
			if (nameToShow.Contains("_")){
				// For example, UI_FeaturesUISize falls into category UI. Fields with no underscore
				// after the split are always shown.
				string prefix = nameToShow.Substring(0,nameToShow.IndexOf('_')).ToUpper();
				bool show = ShouldShowCategory(prefix, height, catStyle);
				if (show){
					object newValue = ShowValueEditField(fieldValue, field.Name, style);
					// A null return means no value, so nothing is written back.
					if (newValue != null && (listEdited || !newValue.Equals(fieldValue))){
						listEdited = false;
						anythingChanged = true;
						field.SetValue(obj, newValue);
					}
				}
			}else{
				object newValue = ShowValueEditField(fieldValue, field.Name, style);
				if (newValue != null && (listEdited || !newValue.Equals(fieldValue))){
					listEdited = false;
					anythingChanged = true;
					field.SetValue(obj, newValue);
				}
			}
		}
		
		return anythingChanged;
	}
	
	static bool ShouldShowCategory(string catString, float height, GUIStyle style){
		if (categories == null){
			categories = new Dictionary<string, bool>();
		}		
		// A later field with the same prefix reuses the choice made this pass, with no second
		// toggle.
		if (catsThisFrame.Contains(catString)){
			return categories[catString];
		}
		catsThisFrame.Add(catString);
		
		bool show = false;
		if (categories.ContainsKey(catString)){
			show = categories[catString];
		}else{
			categories[catString] = show;
		}
		
		GUILayout.Space(height);
		string label = "Show "+catString+" Options";
		if (show){
			label = "Hide "+catString+" Options";
		}
		show = GUILayout.Toggle(show, label, style, GUILayout.Height(height));
		GUILayout.Space(height);
		
		categories[catString] = show;	
		
		return show;
	}
	
	private static object ShowValueEditField(object fieldValue, string fieldName, GUIStyle style){
		int height = GameFeatures.Instance.UI_FeaturesUISize;
		
		GUILayout.Space(height);
		GUILayout.Label(fieldName+":", style);
		if (fieldValue is int){
			// The first cell shows the current value. Its index 0 adds nothing, so only clicks on
			// the step cells change the value. For example, 7 with +5 pressed returns 12.
			string[] intStrings = new string[]{string.Empty+fieldValue,"-5","-1","+1","+5"};
			int selected = GUILayout.SelectionGrid(0, intStrings, intStrings.Length, GUILayout.Height(height));
			
			int adjusted = (int)fieldValue;
			if (selected == 1){
				adjusted -= 5;
			}else if (selected == 2){
				--adjusted;
			}else if (selected == 3){
				++adjusted;
			}else if (selected == 4){
				adjusted += 5;
			}
			
			string[] adjustStrings = new string[]{"Adjust","-100","-10","+10","+100"};
			selected = GUILayout.SelectionGrid(0, adjustStrings, adjustStrings.Length, GUILayout.Height(height));
			if (selected == 1){
				adjusted -= 100;
			}else if (selected == 2){
				adjusted -= 10;
			}else if (selected == 3){
				adjusted += 10;
			}else if (selected == 4){
				adjusted += 100;
			}
			
			return adjusted;
		}else if (fieldValue is float){
			string[] floatStrings = new string[]{string.Empty+fieldValue,"-1.0","-0.1","+0.1","+1.0"};
			float[] floatLevels = new float[]{0.0f,-1.0f,-0.1f,0.1f,1.0f};
			string[] adjustStrings = new string[]{"Adjust","-100","-10","+10","+100"};
			float[] adjustLevels = new float[]{0,-100,-10,10,100};
			
			// Values whose magnitude is under 1 get finer coarse steps. For example, 0.5 with
			// +0.01 pressed becomes 0.51.
			if (Mathf.Abs((float)fieldValue) < 1.0f){
				adjustStrings = new string[]{"Adjust","-0.01","-0.001","+0.001","+0.01"};
				adjustLevels = new float[]{0,-0.01f,-0.001f,0.001f,0.01f};
			}
			
			int selected = GUILayout.SelectionGrid(0, floatStrings, floatStrings.Length, GUILayout.Height(height));
			float adjusted = (float)fieldValue;
			// The index 0 entries in both level arrays are 0, so an untouched grid returns the
			// value unchanged.
			adjusted += floatLevels[selected];
			selected = GUILayout.SelectionGrid(0, adjustStrings, adjustStrings.Length, GUILayout.Height(height));
			adjusted += adjustLevels[selected];
			return adjusted;
			
		}else if (fieldValue is bool){
			int selected = 0;
			if ((bool)fieldValue){
				selected = 1;
			}
			string[] boolStrings = new string[]{"OFF","ON"};
			selected = GUILayout.SelectionGrid(selected, boolStrings, boolStrings.Length, GUILayout.Height(height));
			
			return (selected == 1); // 0 is OFF, 1 is ON
		
		}else if (fieldValue is string){
			if (fieldValue == null){
				fieldValue = string.Empty;
			}			
			return GUILayout.TextField(string.Empty+fieldValue, GUILayout.Height(height));			
		}else if (fieldValue is Enum){
			Array vals = Enum.GetValues(fieldValue.GetType());
			string[] valStrings = new string[vals.Length];
			int foundSelected = 0;
			for(int i=0;i<vals.Length;++i){
				valStrings.SetValue(string.Empty+vals.GetValue(i), i);
				if (vals.GetValue(i).ToString() == fieldValue.ToString()){
					foundSelected = i;
				}
			}
			int itemsPerRow = 2;
			if (vals.Length < 2){
				itemsPerRow = vals.Length;
			}
			
			int totalVals = vals.Length;
			int rows = 0;
			// Works out the number of rows by rounding up, so the grid is tall enough. For
			// example, 5 values at 2 per row give 3 rows. With no values, rows stays 0.
			while(totalVals > 0){
				totalVals -= itemsPerRow;
				++rows;
			}
			
			int selected = GUILayout.SelectionGrid(foundSelected, valStrings, itemsPerRow, GUILayout.Height(height*rows));
			if (selected != foundSelected){
				return vals.GetValue(selected);
			}else{
				return fieldValue;
			}
		}else if (fieldValue is IList){
			IList vals = fieldValue as IList;
			
			GUILayout.Label(vals.Count+" entries", style);
			GUILayout.Space(height);
			if (GUILayout.Button("Add Entry", style)){
				// Adds a boxed 0. This suits lists of int; for other list types, Add can throw.
				vals.Add(0);
				listEdited = true;
			}
			GUILayout.Space(height);
			if (vals.Count > 0){
				if (GUILayout.Button("Remove Entry", style)){
					vals.RemoveAt(vals.Count-1);
					listEdited = true;
				}
			}
			
			for(int i=0;i<vals.Count;++i){
				object childObj = vals[i];
				// Each element is edited recursively with the same rules. Element changes are
				// written into the list in place, and listEdited is set.
				object newValue = ShowValueEditField(childObj, "Index "+i, style);
				if (newValue != null && !newValue.Equals(vals[i])){
					vals[i] = newValue;
					listEdited = true;
				}
			}
			
			// Returns the same list instance. DoFields relies on listEdited to detect that it
			// changed.
			return fieldValue;
		}else{
			// Any other type is shown with a label only, and its value is returned unchanged.
			return fieldValue;
		}
	}
	#endregion
}
