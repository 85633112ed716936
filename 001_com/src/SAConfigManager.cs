/*
 * Manages game configuration databases that can come from a local cache file, a baked Resources
 * asset, or data sent from the server, and keeps the serialized bytes alongside the parsed object.
 * ConfigHandleBase gives a non-generic view with the name, version, hash, change event and patch
 * entry points, while ConfigHandle<TO> does the work for one RakshaDatabase type. The first read
 * of Data loads the cache first, then the baked asset, then an empty instance, and installs the
 * result through Set, which registers it on Root and raises ConfigChanged. Binary patches are
 * applied to the stored bytes, checked against an MD5 hash, then saved and stamped with the new
 * version.
 */
using System;
using BsDiff;

using System.IO;
using System.Security.Cryptography;

using com.torvinex.wolf.config;
using raksha;
using UnityEngine;

/// <summary>
/// Non-generic base so handles for different database types can be held together; its defaults
/// report no patch support and ignore SetAndSave.
/// </summary>
public abstract class ConfigHandleBase 
{
    /// <summary>
    /// Raised by Set whenever a non-null config is installed, after that config has been registered
    /// on Root.
    /// </summary>
    public event Action ConfigChanged;
    /// <summary>
    /// Live data registers here; baked data is first parsed and registered into BakedRoot, and is
    /// also registered here when Data falls back to it through Set.
    /// </summary>
    public RakshaRoot Root;
    public readonly RakshaRoot BakedRoot = new RakshaRoot();

    public ConfigHandleBase(RakshaRoot root)
    {
        Root = root;
    }

    protected void AnnounceConfigChanged()
    {
        // The null check skips the call when nothing has subscribed.
        if (ConfigChanged != null)
        {
            ConfigChanged();
        }
    }

    public abstract string Name { get; }
    public abstract bool HasData { get; }
    public virtual string Version { get { return string.Empty; } }
    public virtual string DataHash { get { return string.Empty; } }

    /// <summary>
    /// The base version ignores the bytes; ConfigHandle&lt;TO&gt; overrides it to parse, install
    /// and cache them.
    /// </summary>
    public virtual void SetAndSave(byte[] bytes) { }

    public virtual bool CanPatch()
    {
        return false;
    }

    public virtual bool TryApplyPatch(string oldVersion, string newVersion, byte[] patchBytes, string resultHash)
    {
        return false;
    }
}

/// <summary>
/// Wrapper for RakshaDatabase objects that the game wants to use, 
/// and got to load from (any source - cached, baked, sent from server)
/// </summary>
public class ConfigHandle<TO> : ConfigHandleBase where TO : RakshaDatabase
{
    public ConfigHandle(RakshaRoot root) : base(root)
    {
    }

    /// <summary>
    /// The database type's simple name, which also forms the cache file name and the default baked
    /// resource path.
    /// </summary>
    public override string Name
    {
        get { return typeof(TO).Name; }
    }

    // main source of config data within the game logic
    protected TO _data;
    /// <summary>
    /// Raw serialized form of _data, kept so binary patches can be applied; it is null when the
    /// data was set from an object without bytes.
    /// </summary>
    protected byte[] _dataBytes = null;
    /// <summary>
    /// Lowercase hex MD5 of _dataBytes, or null when there are no bytes.
    /// </summary>
    protected string _dataHash = null;
    /// <summary>
    /// Loads lazily on first read, trying the cache, then the baked asset, then an empty instance
    /// (see LoadWithBytes), and installs the result through Set. The first read can therefore do
    /// file I/O and raise ConfigChanged.
    /// </summary>
    public virtual TO Data
    {
        get
        {
            if (_data == null)
            {
                byte[] bytes;
                var data = LoadWithBytes(out bytes);
                Set(data, bytes);
            }
            return _data;
        }
    }

    public override bool HasData
    {
        get { return _data != null; }
    }

    protected TO _bakedConfig;
    protected byte[] _bakedConfigBytes;
    /// <summary>
    /// Loaded once from Resources; LoadBaked never returns null, so the value is reused after the
    /// first call.
    /// </summary>
    public virtual TO BakedConfig
    {
        get {
            if (_bakedConfig == null)
            {
                _bakedConfig = LoadBaked();
            }
            return _bakedConfig;
        }
    }
    
    /// <summary>
    /// Reading Version forces Data to load if it has not been loaded yet.
    /// </summary>
    public override string Version
    {
        get { return Data.GetVersion(); }
    }

    /// <summary>
    /// Stamps a version string on the given config; TryApplyPatch uses it to record the target
    /// version after patching.
    /// </summary>
    public virtual void SetVersion(TO configTo, string str)
    {
        configTo.SetVersion(str);
    }

    #region serialization helpers

    /// <summary>
    /// Both SaveCache overloads write to GetCachePath and ignore the result; SaveToFile logs any
    /// write failure rather than throwing.
    /// </summary>
    public void SaveCache(TO to)
    {
        SaveToFile(to, GetCachePath());
    }

    public void SaveCache(byte[] bytes)
    {
        SaveToFile(bytes, GetCachePath());
    }

    /// <summary>
    /// Errors during deletion are logged as warnings and not thrown.
    /// </summary>
    public void DeleteCached()
    {
        try
        {
            string cachePath = GetCachePath();
            if (File.Exists(cachePath))
            {
                File.Delete(cachePath);
            }
        }
        catch (Exception e)
        {
            Logger.WarnCh("config", "DeleteCache error: " + e);
        }
    }

    /// <summary>
    /// Set the final source of config data used by the game logic.
    /// Consider saving to cache if you want this data to be reloaded as the initial data after game load.
    /// </summary>
    /// <param name="config"></param>
    public virtual void Set(TO config, byte[] bytes = null)
    {
        _data = config;
        _dataBytes = bytes;
        // Passing no bytes clears both _dataBytes and the hash, so CanPatch refuses any later
        // patch until bytes are set again.
        if (_dataBytes == null)
        {
            _dataHash = null;
        }
        else
        {
            _dataHash = ComputeHash(_dataBytes);
        }

        // A null config is still stored but is neither registered nor announced.
        if (config != null)
        {
            config.RegisterToRoot(Root, canReplaceDupDb: true);
            AnnounceConfigChanged();
        }
    }

    /// <summary>
    /// e.g. Data set through callback from server fetching CMS config.
    /// We want to update the current instance in _data, and also set the cache to have the new version when the game is launched.
    /// </summary>
    public void TrySetAndSaveEither(TO config, byte[] bytes)
    {
        // When both are given, the parsed object is installed and the raw bytes are cached as they
        // are, so nothing is serialized again.
        if (bytes != null && config != null)
        {
            Set(config, bytes);
            SaveCache(bytes);
        }
        else if (bytes != null)
        {
            // With only bytes, they are parsed against Root before being installed and cached.
            SetAndSave(bytes);
        }
        else if (config != null)
        {
            // With only an object, it is serialized for the cache and installed without bytes, so
            // it cannot be patched later.
            SetAndSave(config);
        }
    }

    public virtual void SetAndSave(TO config)
    {
        if (config != null)
        {
            Set(config);
            SaveCache(config);
        }
    }

    public override void SetAndSave(byte[] bytes)
    {
        if (bytes != null)
        {
            // There is no try/catch here, so if parsing throws, nothing is set or saved.
            var config = ProtoInput.FromBytes<TO>(bytes, Root);
            Set(config, bytes);
            SaveCache(bytes);
        }
    }
    #endregion
    #region diffing helpers
    public override string DataHash { get { return _dataHash; } }

    public override bool CanPatch()
    {
        // Patching needs the current raw bytes; data set from an object alone cannot be patched.
        return _dataBytes != null && _dataBytes.Length > 0;
    }

    public override bool TryApplyPatch(string oldVersion, string newVersion, byte[] patchBytes, string expectedHash)
    {
        if (CanPatch())
        {
            // A patch is only valid against the exact version it was built from; a mismatch is
            // logged and the patch is refused.
            var oldVersionActual = this.Version;
            if (oldVersionActual == oldVersion)
            {
                var currentDataStream = new MemoryStream(_dataBytes);
                var resultDataStream = new MemoryStream();
                // Apply reads the old bytes and a fresh patch stream from the factory and writes
                // the rebuilt bytes into resultDataStream.
                BinaryPatchUtility.Apply(currentDataStream, () => new MemoryStream(patchBytes), resultDataStream);
                currentDataStream.Close();
                var resultDataBytes = resultDataStream.ToArray();
                resultDataStream.Close();
                var resultHash = ComputeHash(resultDataBytes);
                // ComputeHash yields lowercase hex, so the expected hash is lowercased before
                // comparing; for example, an expected value written as AB12... matches ab12....
                if (resultHash == expectedHash.ToLower())
                {
                    // Parses, installs and caches the rebuilt bytes, which raises ConfigChanged
                    // before the new version is stamped.
                    SetAndSave(resultDataBytes);
                    // note that this should not depend on the version present in the patch data:
                    // we do not necessarily want to skip a version in case that does something important! e.g. discard cached data in the dev server
                    SetVersion(this._data, newVersion);
                    return true;
                }
                else
                {
                    Logger.InfoCh("config", Name + ": Hash mismatch. Got " + resultHash + " but expected " + expectedHash);
                }
            }
            else
            {
                Logger.InfoCh("config", Name + ": Cannot apply patch (" + oldVersion + " => " + newVersion + ") to version " + this.Version);
            }
        }
        else
        {
            Logger.InfoCh("config", Name + ": Cannot apply patch with no _dataBytes");
        }
        return false;
    }

    /// <summary>
    /// MD5 of the bytes as 32 lowercase hex characters: BitConverter produces pairs such as
    /// A1-B2-..., then the dashes are dropped and the result is lowercased.
    /// </summary>
    string ComputeHash(byte[] dataBytes)
    {
        MD5 md5 = MD5.Create();
        byte[] hash = md5.ComputeHash(dataBytes);
        string md5Hash = BitConverter.ToString(hash);
        md5Hash = md5Hash.Replace("-", string.Empty).ToLower();
        return md5Hash;
    }

    #endregion
    #region optional: baked fallback

    /// <summary>
    /// Reads the TextAsset named by GetBakedResourcePath and keeps its bytes for LoadWithBytes. A
    /// missing asset or a parse error falls back to an empty instance, so the result is never null.
    /// </summary>
    protected TO LoadBaked()
    {
        TO data = null;
        try
        {
            TextAsset textAsset =
                Resources.Load(GetBakedResourcePath()) as TextAsset;
            if( textAsset != null )
            {
                _bakedConfigBytes = textAsset.bytes;
                data = raksha.ProtoInput.FromBytes<TO>(textAsset.bytes, BakedRoot);
            }
        }
        catch (Exception e)
        {
            Logger.Warn("config", e);
        }
        if (data == null)
        {
            // reasonable default (prevents null pointer exceptions)
            data = Activator.CreateInstance<TO>();
        }

        // Registered into BakedRoot rather than Root, keeping the baked copy apart until Data
        // adopts it through Set.
        data.RegisterToRoot(BakedRoot, canReplaceDupDb: true);
        return data;
    }

    public virtual string GetBakedResourcePath()
    {
        return Name;
    }

    /// <summary>
    /// Serializes through ProtoOutput with 128 as its second argument, then writes the bytes; a
    /// null object or an empty path returns false.
    /// </summary>
    public bool SaveToFile(TO to, string path)
    {
        if (!string.IsNullOrEmpty(path) && to != null)
        {
            var bytes = ProtoOutput.ToBytes(to, 128);
            return SaveToFile(bytes, path);
        }
        return false;
    }

    public bool SaveToFile(byte[] bytes, string path)
    {
        bool success = false;
        if (!string.IsNullOrEmpty(path) && bytes != null)
        {
            try
            {
                // WriteAllBytes overwrites any existing file at this path.
                File.WriteAllBytes(path, bytes);
                success = true;
            }
            catch(Exception e)
            {
                Logger.WarnCh("config", "Error saving to "+path+"\n" + e);
            }
        }
        return success;
    }

    /// <summary>
    /// Returns null for an empty name, a missing file, a zero-length file or a read error, so
    /// callers only need to test for null.
    /// </summary>
    public byte[] LoadBytesFromFile(string filename)
    {
        if (string.IsNullOrEmpty(filename))
        {
            return null;
        }
        try
        {
            if (File.Exists(filename))
            {
                // read from cache
                var bytes = File.ReadAllBytes(filename);
                if (bytes.Length > 0)
                {
                    return bytes;
                }
            }
        }
        catch (Exception e)
        {
            Logger.WarnCh("config", e);
        }
        return null;
    }

    /// <summary>
    /// Parses into the given root and returns null when no bytes are found; parse errors are not
    /// caught here.
    /// </summary>
    public TO LoadFromFile(string filename, RakshaRoot root)
    {
        var bytes = LoadBytesFromFile(filename);
        if (bytes != null)
        {
            return raksha.ProtoInput.FromBytes<TO>(bytes, root);
        }
        return null;
    }
    #endregion
    #region main load and get

    /// <summary>
    /// An expired cache is deleted; otherwise non-empty cache bytes are parsed into Root and
    /// returned together with the bytes. If that yields nothing, the baked config is returned
    /// together with its bytes.
    /// </summary>
    public virtual TO LoadWithBytes(out byte[] bytes)
    {
        TO data = null;
        bytes = null;
        // Delete cache for cached configs that should not be around past a certain time (new binary version etc)
        if (IsCacheExpired())
        {
            DeleteCached();
        }
        else
        {
            var cacheBytes = LoadBytesFromFile(GetCachePath());
            if (cacheBytes != null && cacheBytes.Length > 0)
            {
                data = ProtoInput.FromBytes<TO>(cacheBytes, Root);
                bytes = cacheBytes;
            }
        }

        if (data == null)
        {
            // nothing in cache, load something baked then
            var baked = BakedConfig;
            if (baked != null)
            {
                data = baked;
                // When the baked asset was missing, this is null while the data is an empty
                // instance, so that config cannot be patched.
                bytes = _bakedConfigBytes;
                return data;
            }
        }
        if (data == null)
        {
            // reasonable default (prevents null pointer exceptions)
            data = Activator.CreateInstance<TO>();
            Logger.WarnCh("config", "Failed to load " + Name + " using empty data.");
        }

        return data;
    }

    /// <summary>
    /// Subclasses decide when the cache expires; the base never expires it, so the cache is always
    /// tried first.
    /// </summary>
    protected virtual bool IsCacheExpired()
    {
        return false;
    }
    /// <summary>
    /// Runs the same lookup as LoadWithBytes but discards the bytes and does not install the result
    /// through Set.
    /// </summary>
    public virtual TO Load()
    {
        byte[] ignore;
        return LoadWithBytes(out ignore);
    }

    /// <summary>
    /// For example, a database type named ItemDb is cached at persistentDataPath/ItemDb.bytes.
    /// </summary>
    public virtual string GetCachePath()
    {
        return Application.persistentDataPath + "/" + Name + ".bytes";
    }
    #endregion


}
