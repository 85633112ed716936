// Stand-in for the Fabric audio middleware: managers, components and event posting with no sound; an event posts only while a manager is up.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric
{
	public enum EventAction
	{
		PlaySound,
		StopSound,
		PauseSound,
		UnpauseSound,
		SetVolume,
		SetPitch,
		SetSwitch,
		SetParameter,
		AddPreset,
		RemovePreset,
		StopAll,
	}

	/// <summary>A node of the audio tree; it keeps its volume and its child components.</summary>
	public class Component : MonoBehaviour
	{
		readonly List<Component> children = new List<Component>();
		float volume = 1f;

		public float Volume
		{
			get { return volume; }
			set { volume = Mathf.Clamp01(value); }
		}

		public Component ParentComponent { get; private set; }

		public void AddComponent(Component component)
		{
			if (component != null && !children.Contains(component))
			{
				children.Add(component);
				component.ParentComponent = this;
			}
		}

		public void RemoveComponent(Component component)
		{
			if (component != null && children.Remove(component) && component.ParentComponent == this)
				component.ParentComponent = null;
		}

		public void Initialise(Component parentComponent, bool isComponentInstance)
		{
			ParentComponent = parentComponent;
		}
	}

	public class GroupComponent : Component { }

	public class AudioComponent : Component { }

	/// <summary>The root of the audio tree; Instance is the first one woken.</summary>
	public class FabricManager : MonoBehaviour
	{
		static FabricManager instance;

		public static FabricManager Instance { get { return instance; } }

		readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

		void Awake()
		{
			if (instance == null) instance = this;
		}

		void OnDestroy()
		{
			if (instance == this) instance = null;
		}

		/// <summary>Places a loaded audio prefab under the manager, keyed by its path of names.</summary>
		public bool LoadAsset(GameObject prefab, string key)
		{
			if (prefab == null) return false;
			prefab.transform.parent = transform;
			assets[key] = prefab;
			return true;
		}
	}

	/// <summary>Takes posted events; with no sound there is nothing to play, so a post is accepted while a manager is up.</summary>
	public class EventManager : MonoBehaviour
	{
		static EventManager instance;

		public static EventManager Instance { get { return instance; } }

		void Awake()
		{
			if (instance == null) instance = this;
		}

		void OnDestroy()
		{
			if (instance == this) instance = null;
		}

		public bool PostEvent(string eventName)
		{
			return PostEvent(eventName, EventAction.PlaySound, null, null);
		}

		public bool PostEvent(string eventName, GameObject parentGameObject)
		{
			return PostEvent(eventName, EventAction.PlaySound, null, parentGameObject);
		}

		public bool PostEvent(string eventName, EventAction eventAction)
		{
			return PostEvent(eventName, eventAction, null, null);
		}

		public bool PostEvent(string eventName, EventAction eventAction, object parameter)
		{
			return PostEvent(eventName, eventAction, parameter, null);
		}

		public bool PostEvent(string eventName, EventAction eventAction, object parameter, GameObject parentGameObject)
		{
			return !string.IsNullOrEmpty(eventName) && FabricManager.Instance != null;
		}
	}
}
