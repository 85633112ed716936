// Stand-in for the Unity engine: legacy Animation, Animator, clips and curves keep their state; time advances, nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public enum AnimationBlendMode
    {
        Blend,
        Additive
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate,
        BasedOnRenderers,
        BasedOnClipBounds,
        BasedOnUserBounds
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; tangentMode = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            tangentMode = 0;
        }
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public int tangentMode { get; set; }
    }

    [Serializable]
    public class AnimationCurve
    {
        private List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys
        {
            get { return m_Keys.ToArray(); }
            set
            {
                m_Keys = new List<Keyframe>(value ?? new Keyframe[0]);
                m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length { get { return m_Keys.Count; } }
        public Keyframe this[int index] { get { return m_Keys[index]; } }
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        public int AddKey(Keyframe key)
        {
            // A key is added even when one already sits at the same time; Unity refuses such a key
            // and returns -1.
            m_Keys.Add(key);
            m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
            return m_Keys.IndexOf(key);
        }
        public void RemoveKey(int index) { m_Keys.RemoveAt(index); }

        // Cubic Hermite evaluation between keys, clamped at the ends.
        public float Evaluate(float time)
        {
            if (m_Keys.Count == 0) return 0f;
            // Wrap modes are not read, so the ends always clamp; Unity loops or ping-pongs the
            // curve when preWrapMode or postWrapMode say so.
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            Keyframe last = m_Keys[m_Keys.Count - 1];
            if (time >= last.time) return last.value;
            for (int i = 0; i < m_Keys.Count - 1; i++)
            {
                Keyframe a = m_Keys[i], b = m_Keys[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt;
                float t2 = t * t, t3 = t2 * t;
                float h00 = 2f * t3 - 3f * t2 + 1f, h10 = t3 - 2f * t2 + t, h01 = -2f * t3 + 3f * t2, h11 = t3 - t2;
                return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
            }
            return last.value;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
    }

    public sealed class AnimationClip : Object
    {
        private float m_Length = 1f;
        private readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

        /// <summary>
        /// length can be set here and otherwise only grows through SetCurve; in Unity it is
        /// read-only and follows the clip's curves.
        /// </summary>
        public float length { get { return m_Length; } set { m_Length = value; } }
        public float frameRate { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public Bounds localBounds { get; set; }
        public AnimationEvent[] events { get { return m_Events.ToArray(); } set { m_Events.Clear(); if (value != null) m_Events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { m_Events.Add(evt); }
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            // The curve is not stored; only its last key time can lengthen the clip. Unity keeps
            // the curve to animate the named property.
            if (curve != null && curve.length > 0) m_Length = Mathf.Max(m_Length, curve[curve.length - 1].time);
        }
        public void ClearCurves() { }
        public void EnsureQuaternionContinuity() { }
    }

    public class TrackedReference
    {
        public static implicit operator bool(TrackedReference exists) { return !ReferenceEquals(exists, null); }
    }

    public sealed class AnimationState : TrackedReference
    {
        internal Animation m_Owner;
        private float m_Time;

        public AnimationState() { speed = 1f; weight = 1f; }

        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }

        public float time
        {
            get { return m_Time; }
            set { m_Time = value; }
        }

        public float normalizedTime
        {
            get { return length > 0f ? m_Time / length : 0f; }
            set { m_Time = value * length; }
        }

        public float normalizedSpeed
        {
            get { return length > 0f ? speed / length : 0f; }
            set { speed = value * length; }
        }

        public void AddMixingTransform(Transform mix) { }
        public void AddMixingTransform(Transform mix, bool recursive) { }
        public void RemoveMixingTransform(Transform mix) { }

        // Advances the state's time; returns false once a non-looping clip has run out.
        internal bool Advance(float dt)
        {
            m_Time += dt * speed;
            WrapMode mode = wrapMode == WrapMode.Default && m_Owner != null ? m_Owner.wrapMode : wrapMode;
            if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever) return true;
            return m_Time < length;
        }
    }

    // Legacy Animation: states are played by name; their time follows Time.time whenever the component is asked.
    public sealed class Animation : Behaviour, IEnumerable
    {
        private List<AnimationState> m_States = new List<AnimationState>();
        private float m_LastUpdate = -1f;

        // A copy gets its own states for the same clips, stopped.
        internal override void OnCloned(Component source)
        {
            m_States = new List<AnimationState>();
            m_LastUpdate = -1f;
            foreach (AnimationState s in ((Animation)source).m_States)
            {
                AddClip(s.clip, s.name);
                AnimationState copy = GetState(s.name);
                copy.speed = s.speed;
                copy.layer = s.layer;
                copy.wrapMode = s.wrapMode;
            }
        }

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public Bounds localBounds { get; set; }

        public Animation() { playAutomatically = true; }

        /// <summary>
        /// State time moves only here, and only isPlaying, IsPlaying and Play call this, so a
        /// state's time read between those calls is stale; Unity advances playing states every
        /// frame.
        /// </summary>
        private void Tick()
        {
            float now = Time.time;
            if (m_LastUpdate < 0f) { m_LastUpdate = now; return; }
            float dt = now - m_LastUpdate;
            m_LastUpdate = now;
            if (dt <= 0f) return;
            foreach (AnimationState s in m_States)
                if (s.enabled && !s.Advance(dt)) { s.enabled = false; s.time = 0f; }
        }

        public bool isPlaying
        {
            get
            {
                Tick();
                foreach (AnimationState s in m_States) if (s.enabled) return true;
                return false;
            }
        }

        public AnimationState this[string name] { get { return GetState(name); } }

        private AnimationState GetState(string name)
        {
            foreach (AnimationState s in m_States) if (s.name == name) return s;
            return null;
        }

        private AnimationState EnsureDefaultState()
        {
            if (clip == null) return null;
            AnimationState s = GetState(clip.name);
            if (s == null) { AddClip(clip, clip.name); s = GetState(clip.name); }
            return s;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState existing = GetState(newName);
            if (existing != null) m_States.Remove(existing);
            m_States.Add(new AnimationState { clip = clip, name = newName, m_Owner = this, wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
        }

        /// <summary>
        /// The frame range and loop frame are ignored and the whole clip is added under newName;
        /// Unity adds only the given frames.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) { AddClip(clip, newName); }
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame) { AddClip(clip, newName); }

        public void RemoveClip(AnimationClip clip) { m_States.RemoveAll(s => s.clip == clip); }
        public void RemoveClip(string clipName) { m_States.RemoveAll(s => s.name == clipName); }
        public AnimationClip GetClip(string name) { AnimationState s = GetState(name); return s != null ? s.clip : null; }
        public int GetClipCount() { return m_States.Count; }

        public bool IsPlaying(string name)
        {
            Tick();
            AnimationState s = GetState(name);
            return s != null && s.enabled;
        }

        public bool Play() { return Play(PlayMode.StopSameLayer); }
        public bool Play(PlayMode mode)
        {
            AnimationState s = EnsureDefaultState();
            return s != null && Play(s.name, mode);
        }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            Tick();
            AnimationState s = GetState(animation);
            if (s == null) return false;
            foreach (AnimationState other in m_States)
                if (other != s && (mode == PlayMode.StopAll || other.layer == s.layer)) { other.enabled = false; other.time = 0f; }
            s.enabled = true;
            s.time = 0f;
            return true;
        }

        /// <summary>
        /// Crossfades switch at once like Play, ignoring fadeLength; Unity fades the weights over
        /// that time.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        public void Blend(string animation) { Blend(animation, 1f, 0.3f); }
        public void Blend(string animation, float targetWeight) { Blend(animation, targetWeight, 0.3f); }
        /// <summary>
        /// The weight is set at once and fadeLength is ignored; Unity fades it in over fadeLength.
        /// </summary>
        public void Blend(string animation, float targetWeight, float fadeLength)
        {
            AnimationState s = GetState(animation);
            if (s == null) return;
            s.enabled = true;
            s.weight = targetWeight;
        }

        public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers, PlayMode.StopSameLayer); }
        public AnimationState PlayQueued(string animation, QueueMode queue) { return PlayQueued(animation, queue, PlayMode.StopSameLayer); }
        /// <summary>
        /// Queueing is ignored: the state starts at once through Play, and the named state itself
        /// comes back; Unity can wait for others to finish and plays a new copied state.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
        {
            Play(animation, mode);
            return GetState(animation);
        }
        public AnimationState CrossFadeQueued(string animation) { return PlayQueued(animation); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength) { return PlayQueued(animation); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue) { return PlayQueued(animation, queue); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue, PlayMode mode) { return PlayQueued(animation, queue, mode); }

        public void Stop()
        {
            foreach (AnimationState s in m_States) { s.enabled = false; s.time = 0f; }
        }

        public void Stop(string name)
        {
            AnimationState s = GetState(name);
            if (s != null) { s.enabled = false; s.time = 0f; }
        }

        public void Rewind() { foreach (AnimationState s in m_States) s.time = 0f; }
        public void Rewind(string name) { AnimationState s = GetState(name); if (s != null) s.time = 0f; }
        public void Sample() { }
        public void SyncLayer(int layer) { }

        public IEnumerator GetEnumerator()
        {
            if (clip != null) EnsureDefaultState();
            return new List<AnimationState>(m_States).GetEnumerator();
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; }
    }

    public class Avatar : Object
    {
        public bool isValid { get { return true; } }
        public bool isHuman { get; set; }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; set; }
        public float weight { get; set; }
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash { get; set; }
        public int shortNameHash { get; set; }
        public float normalizedTime { get; set; }
        public float length { get; set; }
        public float speed { get; set; }
        public bool loop { get; set; }
        public bool IsName(string name) { return Animator.StringToHash(name) == shortNameHash || Animator.StringToHash(name) == fullPathHash; }
        public bool IsTag(string tag) { return false; }
    }

    public enum AnimatorCullingMode
    {
        AlwaysAnimate,
        CullUpdateTransforms,
        CullCompletely
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<int, object> m_Parameters = new Dictionary<int, object>();
        private int m_State;
        private float m_StateStart;

        public Animator() { speed = 1f; }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public float speed { get; set; }
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public bool isInitialized { get { return true; } }
        public int layerCount { get { return 1; } }

        /// <summary>
        /// string.GetHashCode differs from Unity's hash, and where string hashing is randomized it
        /// changes between runs, so hash ids cannot be stored or written as constants.
        /// </summary>
        public static int StringToHash(string name) { return name == null ? 0 : name.GetHashCode(); }

        /// <summary>
        /// Any name takes any type; a name never set, or read as another type, gives default. Unity
        /// knows only the controller's declared parameters.
        /// </summary>
        private T Get<T>(int id)
        {
            object v;
            return m_Parameters.TryGetValue(id, out v) && v is T ? (T)v : default(T);
        }

        /// <summary>
        /// Triggers stay true until ResetTrigger; Unity clears a trigger once a transition consumes
        /// it.
        /// </summary>
        public void SetTrigger(string name) { m_Parameters[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_Parameters[id] = true; }
        public void ResetTrigger(string name) { m_Parameters[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { m_Parameters[id] = false; }
        public void SetBool(string name, bool value) { m_Parameters[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Parameters[id] = value; }
        public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Get<bool>(id); }
        public void SetFloat(string name, float value) { m_Parameters[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Parameters[id] = value; }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public void SetInteger(string name, int value) { m_Parameters[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_Parameters[id] = value; }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_State = stateNameHash;
            m_StateStart = Time.time - normalizedTime;
        }
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }

        /// <summary>
        /// Every state reports length one, loop false and normalizedTime as seconds since Play
        /// times speed, unwrapped; Unity takes these from the playing state.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.shortNameHash = m_State;
            info.fullPathHash = m_State;
            info.length = 1f;
            info.speed = speed;
            info.normalizedTime = (Time.time - m_StateStart) * speed;
            return info;
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
        public bool IsInTransition(int layerIndex) { return false; }
        public void Rebind() { m_Parameters.Clear(); }
        public void Update(float deltaTime) { }
    }
}
