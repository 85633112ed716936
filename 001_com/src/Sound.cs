/*
 * Wraps the Fabric audio system behind static calls for music, sound effects, mixer presets and
 * group volumes. EnsureInitialized builds the audio objects on first use: a persistent
 * AudioListener object that holds an instance of the audio prefab. It also caches the Fabric
 * manager and event manager, which most other members call it for or rely on. Music is a single
 * "Music" Fabric event whose switch value selects the track. lastMusic, musicPlaying and
 * pendingMusicConfig track the selected track, whether it plays and which add-on bank change waits
 * for the next switch. The enabled flags and volumes are read from DeviceSettings during
 * initialization and written back through the properties.
 */
using System;
using Fabric;

public class Sound
{
    /// <summary>
    /// Each member's name, produced by ToString in SwitchMusic, is posted as the switch value of
    /// the Music event, so renaming a member changes which Fabric switch it selects.
    /// </summary>
    public enum Music
    {
        Canvas,
        Battle,
        TroopSelect,
        PVPMap,
        Kingdom,
        BattleSurvival,
        BattleExtreme
    }

    const string SoundListenerName = "AudioListener";
    const string MusicEvent = "Music";
    const string MusicGroup = "Music";
    const string SfxGroup = "Sfx";
    
    const string DynamicMixer = "DynamicMixer";

    /// <summary>
    /// EnsureInitialized uses this as its run-once flag, and PostStopEvent uses it to skip stop
    /// requests when the engine was never created.
    /// </summary>
    private static UnityEngine.GameObject soundEngineGO;
    private static EventManager eventManager;
    private static string lastMusic;
    /// <summary>
    /// Records whether PlaySound was posted without a later StopSound; ResumeMusic, StopMusic and
    /// PauseMusic post only when this needs to change, so it must stay in step with Fabric.
    /// </summary>
    private static bool musicPlaying;
    /// <summary>
    /// An add-on bank config held back while music plays; it is applied and cleared at the start of
    /// the next SwitchMusicInternal.
    /// </summary>
    private static AudioStreamer.AddOnConfig pendingMusicConfig;

    private static bool musicEnabled = true;
    private static bool sfxEnabled = true;

    public static UnityEngine.GameObject SoundListener { get; private set; }
    public static FabricManager FabricRoot { get; private set; }

    /// <summary>
    /// Reuses a root-level object named AudioListener if one exists. Otherwise it creates one with
    /// an AudioListener component at (10000, 10000, 10000) and marks it DontDestroyOnLoad, so it
    /// and the audio engine parented under it survive scene loads.
    /// </summary>
    private static void InitListener()
    {
        if (!SoundListener)
        {
            Logger.InfoCh("load", "InitListener - !SoundListener");
            SoundListener = UnityEngine.GameObject.Find("/" + SoundListenerName);
            if (!SoundListener)
            {
                Logger.InfoCh("load", "InitListener - !SoundListener AFTER find.");
                SoundListener = new UnityEngine.GameObject(SoundListenerName);
                SoundListener.transform.position = new UnityEngine.Vector3(10000f, 10000f, 10000f);
                SoundListener.AddComponent<UnityEngine.AudioListener>();
                UnityEngine.Object.DontDestroyOnLoad(SoundListener);
            }
	    }
    }
    
    // Return the fabric audio prefab
    public static UnityEngine.GameObject GetAudioPrefab()
    {
        return UnityEngine.Resources.Load("audio/Audio") as UnityEngine.GameObject;
    }
    
    /// <summary>
    /// The body runs only while soundEngineGO is null. Any exception is logged as FmodInitFailed
    /// and swallowed, so callers go on with eventManager possibly null; if the failure comes after
    /// soundEngineGO is assigned, later calls do not retry.
    /// </summary>
    public static void EnsureInitialized()
    {
        try
        {
            if (soundEngineGO == null)
            {
                Logger.InfoCh("load", "EnsureInitialized - soundEngineGO");
                InitListener();

				UnityEngine.GameObject audioPrefab = GetAudioPrefab();
                if (audioPrefab == null)
                {
                    Logger.InfoCh("load", "EnsureInitialized - audioPrefab IS NULL");
                }
                else
                {
                    Logger.InfoCh("load", "EnsureInitialized - audioPrefab IS NOT NULL");
                }

                // Parenting under the listener at local zero puts the engine at the listener's
                // position and keeps it alive across scene loads with its parent.
                soundEngineGO = ResourceLoader.Instantiate(audioPrefab) as UnityEngine.GameObject;
                soundEngineGO.transform.parent = SoundListener.transform;
                soundEngineGO.transform.localPosition = UnityEngine.Vector3.zero;

                Logger.InfoCh("load", "EnsureInitialized - Getting fabric");
                FabricRoot = FabricManager.Instance;
                Logger.InfoCh("load", "EnsureInitialized - FabricRoot = " + FabricRoot);
                // eventManager stays null when no FabricManager instance exists, and every method
                // that posts checks it first.
                if (FabricRoot)
                {
                    eventManager = EventManager.Instance;
                    Logger.InfoCh("load", "EnsureInitialized - fabric done - eventManager = " + eventManager);
                }

                // try to restore device settings
                Logger.InfoCh("load", "EnsureInitialized - RestoreDeviceSettings");
                // The EnsureInitialized call inside RestoreDeviceSettings returns at once here,
                // because soundEngineGO was assigned above.
                RestoreDeviceSettings();
                Logger.InfoCh("load", "Sound Loaded");
            }
        }
        catch (Exception e)
        {
            Logger.ErrorCh("resource", WolfErrors.FmodInitFailed, "Error initialising sound engine: " + e);
        }
    }
    
    /// <summary>
    /// True once any track has been switched to; only RegisterPendingMusicAddOn clears lastMusic,
    /// and it then tries to set it again.
    /// </summary>
    public static bool IsMusicActive()
    {
        return !string.IsNullOrEmpty(lastMusic);
    }

    public static bool SwitchMusic(Music musicEnum)
    {
        var music = musicEnum.ToString();
        return SwitchMusicInternal(music);
    }

    /// <summary>
    /// Returns false when there is no event manager, leaving lastMusic unchanged, or when Fabric
    /// rejects the switch. Picking the current track again skips the SetSwitch post but still
    /// counts as success, so a stopped track can be restarted this way. Example: with music
    /// disabled, SwitchMusic(Battle) posts the switch, records "Battle" and returns true without
    /// playing; ResumeMusicIfEnabled starts it later.
    /// </summary>
    private static bool SwitchMusicInternal(string music)
    {
        bool success = false;
        EnsureInitialized();

        // Swap out FMOD banks.
        if (pendingMusicConfig != null)
        {
            AudioStreamer.ApplyConfig(pendingMusicConfig);
            pendingMusicConfig = null;
            // Clearing the flag after the bank swap lets ResumeMusic below post PlaySound again
            // instead of assuming the old stream still plays.
            musicPlaying = false;
        }
        
        Logger.InfoCh("audio", "SwitchMusic: " + music);
        if (eventManager != null)
        {
            if (lastMusic != music)
            {
                success = eventManager.PostEvent(MusicEvent, EventAction.SetSwitch, music);
                lastMusic = music;
            }
            else
            {
                success = true;
            }
            if (success)
            {
                // With music disabled the result is just the switch outcome. With it enabled the
                // result becomes ResumeMusic's, which is also true when music was already playing.
                if (musicEnabled)
                {
                    success = ResumeMusic();
                }
            }
        }
        return success;
    }

    /// <summary>
    /// While music plays, the config is only stored, replacing any earlier pending one, and
    /// SwitchMusicInternal applies it later. Otherwise it is applied now and the last track is
    /// selected again.
    /// </summary>
    public static void RegisterPendingMusicAddOn(AudioStreamer.AddOnConfig config)
    {
        if (musicPlaying)
        {
            pendingMusicConfig = config;
        }
        else
        {
            AudioStreamer.ApplyConfig(config);
            pendingMusicConfig = null;

            // In anticipation of not needing to use Fabric while unmounting the old add-on, reset the track.
            if (!string.IsNullOrEmpty(lastMusic))
            {
                // Nulling lastMusic first defeats the same-track check, so SetSwitch is posted
                // again against the new banks; this also resumes playback when music is enabled.
                var track = lastMusic;
                lastMusic = null;
                SwitchMusicInternal(track);
            }
        }
    }
    
    /// <summary>
    /// Posts StopSound only when music is marked as playing, and clears the flag even without an
    /// event manager. PauseMusic does the same; both keep lastMusic, so ResumeMusic replays the
    /// selected track.
    /// </summary>
    public static void StopMusic()
    {
        if (musicPlaying)
        {
            if (eventManager)
            {
                eventManager.PostEvent("Music", EventAction.StopSound);
            }
            musicPlaying = false;            
        }
    }

    // if the musicEnabled was false when a music setswitch was called
    // this will start playing the music
    public static void ResumeMusicIfEnabled()
    {
        if (musicEnabled)
        {
            ResumeMusic();
        }
    }

    /// <summary>
    /// Does not check musicEnabled itself. It returns true if music was already playing or
    /// PlaySound was just posted, and false only when nothing plays and there is no event manager.
    /// </summary>
    public static bool ResumeMusic()
    {
        if (!musicPlaying && eventManager)
        {
            eventManager.PostEvent("Music", EventAction.PlaySound);
            musicPlaying = true;                            
        }
        return musicPlaying;
    }
    
    public static void PauseMusic()
    {
        if (musicPlaying)
        {
            if (eventManager)
            {
                eventManager.PostEvent("Music", EventAction.StopSound);
            }
            musicPlaying = false;            
        }
    }
    
    /// <summary>
    /// Acts only when music is enabled, stopping the music track and then posting the sting. The
    /// music stays stopped until a switch, ResumeMusic or enabling music starts it again;
    /// sfxEnabled is not checked and initialization is not triggered.
    /// </summary>
    public static void PlaySting(string eventName)
    {
        if (musicEnabled)
        {
            StopMusic();            
            // now queue the sound to be played.
            if (eventManager) 
            { 
                eventManager.PostEvent(eventName); 
            }
        }
    }

    /// <summary>
    /// Requires soundEngineGO to be assigned, because GetAudioComponent dereferences it; it first
    /// runs from RestoreDeviceSettings during initialization.
    /// </summary>
    public static void SetMusicVolume(float volume)
    {
        Component component = GetAudioComponent(MusicGroup);
        if (component != null)
        {
            component.Volume = volume;
        }
    }

    public static void SetSfxVolume(float volume)
    {
        Component component = GetAudioComponent(SfxGroup);
        if (component != null)
        {
           component.Volume = volume;
        }
    }

    // The audio prefab has a bunch of child audio GroupComponent transforms
    // with a name of 'music', 'sfx', etc.
    // This will get the GroupComponent for the specified name or null
    private static Component GetAudioComponent(string name) 
    {
        // Transform.Find with a plain name checks only direct children, so the "Music" and "Sfx"
        // groups must sit directly under the prefab root; SetGroupVolume searches deeper.
        UnityEngine.Transform child = soundEngineGO.transform.Find(name); 
        return child != null ? child.GetComponent<Component>() : null;
    }
    
    /// <summary>
    /// A null or empty prefix posts nothing and returns false; otherwise the two strings are joined
    /// as they are, so any separator must be part of the prefix.
    /// </summary>
    public static bool PostPrefixed(string prefix, string eventName)
    {
        if (!string.IsNullOrEmpty(prefix))
        {
            return PostEvent(prefix + eventName);
        }
        return false;
    }
    
    /// <summary>
    /// AddPreset and RemovePreset post to the DynamicMixer event and do nothing before
    /// initialization or without an event manager.
    /// </summary>
    public static void AddPreset(string preset)
    {
        if (eventManager)
        {
            eventManager.PostEvent(DynamicMixer, EventAction.AddPreset, preset);
        }
    }

    public static void RemovePreset(string preset)
    {
        if (eventManager)
        {
            eventManager.PostEvent(DynamicMixer, EventAction.RemovePreset, preset);
        }
    }

    // a way to set any audio component by groupname and volume
    public static void SetGroupVolume(string group, float volume)
    {
        if (!soundEngineGO) return;
        GroupComponent component = FindGroup(group);
        if (component != null)
        {
            component.Volume = volume;
        }
    }
    
    private static GroupComponent FindGroup(string name)
    {
        if (!soundEngineGO) return null;
        return FindGroupRecurseive(soundEngineGO.transform, name, 4);
    }
    
    /// <summary>
    /// Searches depth-first in child order and returns the first child whose name matches exactly
    /// and has a GroupComponent. It descends only into children whose lowercase name contains
    /// "addon", and each descent lowers maxDepth by one. Starting at 4 from the prefab root, groups
    /// up to five levels down can be found, provided every level in between is such a container.
    /// </summary>
    private static GroupComponent FindGroupRecurseive(UnityEngine.Transform parent, string name, int maxDepth)
    {
        int childCount = parent.childCount;
        for (int i = 0; i < childCount; i++)
        {
            UnityEngine.Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                GroupComponent comp = child.GetComponent<GroupComponent>();
                // A matching name without a GroupComponent does not end the search; the loop goes
                // on to the add-on check and the next child.
                if (comp != null) return comp;
            }

            // Eg. AddOns/AddOn0
            if (maxDepth > 0 && child.name.ToLower().Contains("addon"))
            {
                GroupComponent comp = FindGroupRecurseive(child, name, maxDepth - 1);
                if (comp != null) return comp;
            }
        }
        return null;
    }

    // Play an event (sound) instance using its event name.
    // e.g. PostEvent("Buttons/ButtonClick");
    public static bool PostEvent(string eventName, UnityEngine.GameObject parent=null)
    {
        // Initializes on demand, then returns false without posting when effects are disabled or
        // no event manager exists. With a parent, the event is attached to that GameObject. Music
        // calls eventManager directly, so it is not gated by sfxEnabled.
        EnsureInitialized();
        if (!sfxEnabled)
        {
            return false;
        }
        if (!eventManager)
        {
            return false;
        }

        bool success;
        if (parent)
        {
            success = eventManager.PostEvent(eventName, parent);
        }
        else
        {
            success = eventManager.PostEvent(eventName);
        }
        return success;
    }

    // Stop an event instance using its event name.
    // e.g. PostStopEvent("HUD/Timer");
    public static void PostStopEvent(string eventName, UnityEngine.GameObject parent=null)
    {
        // Returns without initializing when the engine was never created, which leaves the
        // EnsureInitialized call below with nothing to do. Stops are not gated by sfxEnabled, so
        // Wolf3DSound can silence events when effects are turned off.
        if (soundEngineGO == null)
        {
            return;
        }
        
        EnsureInitialized();
        
        if (string.IsNullOrEmpty(eventName))
        {
            return;
        }
        
        if (eventManager)
        {
            if (parent)
            {
                eventManager.PostEvent(eventName, Fabric.EventAction.StopSound, parent);                
            }
            else
            {
                eventManager.PostEvent(eventName, Fabric.EventAction.StopSound);
            }
        }
    }

    /// <summary>
    /// Copies the stored flags into the fields without posting play or pause; music starts only
    /// through a later switch or resume.
    /// </summary>
    private static void RestoreDeviceSettings()
    {
        EnsureInitialized();
        
        musicEnabled = DeviceSettings.MusicEnabled;
        sfxEnabled = DeviceSettings.SfxEnabled;
        
        SetMusicVolume(DeviceSettings.MusicVolume);
        SetSfxVolume(DeviceSettings.SfxVolume);
    }

    /// <summary>
    /// The getter runs InitListener only, not the full engine setup. The setter always stores the
    /// value, but plays or pauses music only when the value differs from the current field.
    /// </summary>
    public static bool MusicEnabled
    {
        get
        {
            // Must initialize before getting value
            InitListener();
            return musicEnabled;
        }
        set 
        { 
            DeviceSettings.MusicEnabled = value;
            if(musicEnabled != value)
            {
                musicEnabled = value;
                if (value)
                {
                    ResumeMusic();
                }
                else
                {
                    PauseMusic();
                }
            }
        }
    }
    
    /// <summary>
    /// Setting this stores the flag but does not tell existing Wolf3DSound components;
    /// SetAndBroadcastSfxSetting does both.
    /// </summary>
    public static bool SfxEnabled
    {
        get
        {
            // Must initialize before getting value
            InitListener();
            return sfxEnabled;
        } 
        set
        {
            sfxEnabled = value;
            DeviceSettings.SfxEnabled = value;
        }
    }

    /// <summary>
    /// Always stores the value. Only on a real change does it update the field, before the
    /// broadcast, so PostEvent calls made by the components see the new flag. FindObjectsOfType
    /// returns only active loaded objects.
    /// </summary>
    public static void SetAndBroadcastSfxSetting(bool enable)
    {
        DeviceSettings.SfxEnabled = enable;
        if (sfxEnabled != enable)
        {
            sfxEnabled = enable;
            
            var sounds = UnityEngine.Object.FindObjectsOfType<Wolf3DSound>();
            foreach (var sound in sounds)
            {
                sound.SfxSettingChanged(enable);
            }
        }
    }
}
