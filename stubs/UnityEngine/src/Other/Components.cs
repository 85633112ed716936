// Stand-in for the Unity engine: audio, particles, colliders and lights keep their state; nothing plays, simulates or collides.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int channels { get; set; }
        public int frequency { get; set; }
        public bool isReadyToPlay { get { return true; } }
        public bool LoadAudioData() { return true; }
        public bool UnloadAudioData() { return true; }
    }

    public sealed class AudioSource : Behaviour
    {
        private float m_PlayStarted = -1f;

        public AudioSource()
        {
            volume = 1f;
            pitch = 1f;
            playOnAwake = true;
        }

        public AudioClip clip { get; set; }
        public float volume { get; set; }
        public float pitch { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; }
        public float spatialBlend { get; set; }
        public int priority { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool ignoreListenerPause { get; set; }
        public float minDistance { get; set; }
        public float maxDistance { get; set; }

        public float time
        {
            get { return m_PlayStarted < 0f ? 0f : Time.time - m_PlayStarted; }
            set { m_PlayStarted = Time.time - value; }
        }

        public bool isPlaying
        {
            get
            {
                if (m_PlayStarted < 0f) return false;
                if (loop || clip == null) return true;
                // Playback ends after clip.length seconds whatever the pitch. A 3-second clip at
                // pitch 2 reads as playing for 3 seconds here, while in Unity it finishes after
                // about 1.5.
                return Time.time - m_PlayStarted < clip.length;
            }
        }

        public void Play() { m_PlayStarted = Time.time; }
        /// <summary>
        /// The delay is ignored here, unlike Unity, which postpones the start by that many samples.
        /// </summary>
        public void Play(ulong delay) { m_PlayStarted = Time.time; }
        public void PlayDelayed(float delay) { m_PlayStarted = Time.time + delay; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_PlayStarted = -1f; }
        /// <summary>
        /// Pause does nothing, so isPlaying and time keep running, unlike Unity, where a paused
        /// source reports isPlaying false.
        /// </summary>
        public void Pause() { }
        public void UnPause() { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; }
        public static bool pause { get; set; }
        static AudioListener() { volume = 1f; }
    }

    public enum ParticleSystemSimulationSpace
    {
        Local,
        World
    }

    public sealed class ParticleSystem : Component
    {
        private bool m_Playing;
        private float m_StartedAt;

        public ParticleSystem()
        {
            loop = true;
            duration = 5f;
            enableEmission = true;
            playOnAwake = true;
            startColor = Color.white;
            startSize = 1f;
            startLifetime = 5f;
            startSpeed = 5f;
            playbackSpeed = 1f;
            maxParticles = 1000;
            emissionRate = 10f;
        }

        public bool loop { get; set; }
        public float duration { get; set; }
        public bool enableEmission { get; set; }
        public bool playOnAwake { get; set; }
        public float emissionRate { get; set; }
        public Color startColor { get; set; }
        public float startSize { get; set; }
        public float startLifetime { get; set; }
        public float startSpeed { get; set; }
        public float startDelay { get; set; }
        public float startRotation { get; set; }
        public float gravityModifier { get; set; }
        public float playbackSpeed { get; set; }
        public int maxParticles { get; set; }
        public uint randomSeed { get; set; }
        public ParticleSystemSimulationSpace simulationSpace { get; set; }
        /// <summary>
        /// Always 0 here, unlike Unity, which counts the live particles.
        /// </summary>
        public int particleCount { get { return 0; } }

        public float time
        {
            get { return m_Playing ? (Time.time - m_StartedAt) * playbackSpeed : 0f; }
            set { m_StartedAt = Time.time - value; }
        }

        public bool isPlaying
        {
            get
            {
                if (!m_Playing) return false;
                if (!loop && (Time.time - m_StartedAt) * playbackSpeed > startDelay + duration + startLifetime) m_Playing = false;
                return m_Playing;
            }
        }

        public bool isStopped { get { return !isPlaying; } }
        public bool isPaused { get { return false; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            m_Playing = true;
            m_StartedAt = Time.time;
            if (withChildren) foreach (ParticleSystem p in ChildSystems()) p.Play(false);
        }

        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            m_Playing = false;
            if (withChildren) foreach (ParticleSystem p in ChildSystems()) p.Stop(false);
        }

        public void Pause() { Pause(true); }
        /// <summary>
        /// Pausing does nothing here and isPaused is always false, unlike Unity, which freezes the
        /// system in place.
        /// </summary>
        public void Pause(bool withChildren) { }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Emit(int count) { }
        public void Simulate(float t) { }
        public void Simulate(float t, bool withChildren) { }
        public void Simulate(float t, bool withChildren, bool restart) { }
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }

        private ParticleSystem[] ChildSystems()
        {
            if (gameObject == null) return new ParticleSystem[0];
            ParticleSystem[] all = gameObject.GetComponentsInChildren<ParticleSystem>(true);
            return Array.FindAll(all, p => p != this);
        }
    }

    public class Collider : Component
    {
        private bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get; set; }
        public Bounds bounds
        {
            // This is a zero-size box at the transform position, unlike Unity, which gives the
            // world-space bounds of the collider's shape.
            get { return new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero); }
        }
        public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public sealed class BoxCollider : Collider
    {
        private Vector3 m_Size = Vector3.one;
        public Vector3 center { get; set; }
        public Vector3 size { get { return m_Size; } set { m_Size = value; } }
    }

    public sealed class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public sealed class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static Vector3 gravity { get; set; }
        /// <summary>
        /// Every raycast misses here, returning false or an empty array, unlike Unity, which tests
        /// the scene's colliders.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = new RaycastHit(); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = new RaycastHit(); return false; }
        public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { return new RaycastHit[0]; }
    }
}
