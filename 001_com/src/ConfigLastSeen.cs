/*
 * Keeps the last active prompt, selected entity and selected alliance project in one shared
 * object, which is created on the first read of Instance.
 */
using UnityEngine;
using com.torvinex.wolf.config;
/// <summary>
/// Singleton Class to store last seen configs.
/// </summary>
public class ConfigLastSeen {
	
	public PromptAction lastActivePrompt;
	public  EntityTemplate lastSelectedEntity;
	public AllianceProjectTemplate lastSelectedProject;
	
	private static ConfigLastSeen _instance;
	public ConfigLastSeen(){
		
	}
	public static ConfigLastSeen Instance
	{
		get
		{
			// The first read creates the object, and every later read returns that same one.
			if (_instance == null)
			{
				_instance = new ConfigLastSeen();
			}
			return _instance;
		}
	}
}
