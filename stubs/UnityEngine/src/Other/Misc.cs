// Stand-in for the Unity engine: asset bundles, caching, profiler, ScriptableObject, Android bridge and device facts.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(string className)
        {
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className);
                if (t != null) return CreateInstance(t);
            }
            return null;
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = string.Empty;
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public void SetDirty() { }
    }

    // Asset bundles hold nothing here: a bundle answers LoadAsset as Resources answers a missing asset.
    public sealed class AssetBundle : Object
    {
        public Object mainAsset { get { return null; } }
        public bool Contains(string name) { return false; }
        public Object LoadAsset(string name) { return Resources.Load(name); }
        public Object LoadAsset(string name, Type type) { return Resources.Load(name, type); }
        public T LoadAsset<T>(string name) where T : Object { return Resources.Load<T>(name); }
        public Object[] LoadAllAssets() { return new Object[0]; }
        public string[] GetAllAssetNames() { return new string[0]; }
        public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; }
    }

    public sealed class Caching
    {
        public static bool enabled { get { return true; } set { } }
        public static bool ready { get { return true; } }
        public static int expirationDelay { get; set; }
        public static long maximumAvailableDiskSpace { get; set; }
        public static long spaceFree { get { return maximumAvailableDiskSpace; } }
        public static long spaceOccupied { get { return 0; } }
        public static bool CleanCache() { return true; }
        /// <summary>
        /// Cache queries report an empty cache here (nothing occupied, no version cached), where
        /// Unity reports what its download cache actually holds.
        /// </summary>
        public static bool IsVersionCached(string url, int version) { return false; }
        static Caching()
        {
            expirationDelay = 150 * 24 * 3600;
            maximumAvailableDiskSpace = 4L * 1024 * 1024 * 1024;
        }
    }

    public sealed class Profiler
    {
        public static bool enabled { get; set; }
        public static uint usedHeapSize { get { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); } }
        public static uint GetTotalAllocatedMemory() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
        public static uint GetTotalReservedMemory() { return (uint)Math.Min(uint.MaxValue, Process.GetCurrentProcess().WorkingSet64); }
        public static uint GetTotalUnusedReservedMemory() { return GetTotalReservedMemory() - GetTotalAllocatedMemory(); }
        public static uint GetMonoUsedSize() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
        public static uint GetMonoHeapSize() { return (uint)Math.Min(uint.MaxValue, GC.GetGCMemoryInfo().HeapSizeBytes); }
        /// <summary>
        /// Sampling records nothing here; Unity's profiler marks a named sample that EndSample
        /// later closes.
        /// </summary>
        public static void BeginSample(string name) { }
        public static void BeginSample(string name, Object targetObject) { }
        public static void EndSample() { }
    }

    public enum DeviceType
    {
        Unknown,
        Handheld,
        Console,
        Desktop
    }

    public sealed class SystemInfo
    {
        public static string deviceModel { get; set; }
        public static string deviceName { get { return Environment.MachineName; } }
        public static DeviceType deviceType { get; set; }
        public static string deviceUniqueIdentifier { get; set; }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static int graphicsMemorySize { get; set; }
        /// <summary>
        /// Graphics facts are fixed values here, where Unity reports the GPU and driver it is
        /// actually running on.
        /// </summary>
        public static string graphicsDeviceName { get { return "Stand-in"; } }
        public static string graphicsDeviceVendor { get { return "Stand-in"; } }
        public static string graphicsDeviceVersion { get { return "Null 1.0"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.Null; } }
        public static bool graphicsMultiThreaded { get { return false; } }
        public static int graphicsShaderLevel { get { return 30; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsShadows { get { return true; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsVibration { get { return false; } }
        public static int maxTextureSize { get { return 4096; } }
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
        public static bool SupportsTextureFormat(TextureFormat format) { return true; }

        static SystemInfo()
        {
            deviceModel = "StandIn Device";
            deviceType = DeviceType.Desktop;
            // A new random id is made in each process, unlike Unity, which gives the same
            // identifier on the same device across runs.
            deviceUniqueIdentifier = Guid.NewGuid().ToString("N");
            graphicsMemorySize = 512;
        }
    }

    // The Android bridge has no Java side here: calls return default values.
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }
        internal AndroidJavaObject() { }
        protected string ClassName;
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public void Set<T>(string fieldName, T val) { }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void SetStatic<T>(string fieldName, T val) { }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { ClassName = className; }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }
    }

    public sealed class AndroidJNI
    {
        public static IntPtr ExceptionOccurred() { return IntPtr.Zero; }
        public static void ExceptionDescribe() { }
        public static void ExceptionClear() { }
        public static int AttachCurrentThread() { return 0; }
        public static int DetachCurrentThread() { return 0; }
    }

    public sealed class Handheld
    {
        public static void Vibrate() { }
        public static bool use32BitDisplayBuffer { get; set; }
        public static void StartActivityIndicator() { }
        public static void StopActivityIndicator() { }
    }
}

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        OpenGL2 = 0,
        Direct3D9 = 1,
        Direct3D11 = 2,
        PlayStation3 = 3,
        Null = 4,
        Xbox360 = 6,
        OpenGLES2 = 8,
        OpenGLES3 = 11,
        PlayStationVita = 12,
        PlayStation4 = 13,
        XboxOne = 14,
        PlayStationMobile = 15,
        Metal = 16,
        OpenGLCore = 17,
        Direct3D12 = 18,
        Vulkan = 21
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
        public static bool raiseExceptions = false;
        /// <summary>
        /// raiseExceptions is never read here, so a failure only logs, whereas Unity throws an
        /// AssertionException when raiseExceptions is true.
        /// </summary>
        public static void IsTrue(bool condition) { if (!condition) Debug.LogAssertion("Assertion failed"); }
        public static void IsTrue(bool condition, string message) { if (!condition) Debug.LogAssertion(message); }
        public static void IsFalse(bool condition) { IsTrue(!condition); }
        public static void IsFalse(bool condition, string message) { IsTrue(!condition, message); }
        public static void IsNull(object value) { IsTrue(value == null); }
        public static void IsNotNull(object value) { IsTrue(value != null); }
        public static void AreEqual<T>(T expected, T actual) { IsTrue(EqualityComparer<T>.Default.Equals(expected, actual)); }
        public static void AreNotEqual<T>(T expected, T actual) { IsTrue(!EqualityComparer<T>.Default.Equals(expected, actual)); }
    }
}
