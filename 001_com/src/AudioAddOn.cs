/*
 * Clones each listed Fabric audio component under the given parent at its local origin, keeping
 * the source name, and registers each clone with the parent's Fabric component when one exists.
 */
using UnityEngine;
using Fabric;

public class AudioAddOn : MonoBehaviour{
	
	[SerializeField] Fabric.AudioComponent[] audios;
	
	public void Apply(Transform parent){
		foreach(AudioComponent audio in audios){
			GameObject ourInstance = (GameObject)(GameObject.Instantiate(audio.gameObject));
			ourInstance.name = audio.gameObject.name;
			ourInstance.transform.parent = parent;
			ourInstance.transform.localPosition = Vector3.zero;
			AudioComponent ourAudio = (AudioComponent)(ourInstance.GetComponent<AudioComponent>());
			Fabric.Component ourParent = (Fabric.Component)(parent.GetComponent<Fabric.Component>());
			// Without a Fabric component on the parent, the clone stays in the hierarchy but is
			// never added or initialised.
			if (ourParent != null){				
				ourParent.AddComponent(ourAudio);
				ourAudio.Initialise(ourParent,true);
			}
		}
	}
	
}
