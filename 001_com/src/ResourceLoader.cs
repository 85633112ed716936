/*
 * Loads game assets by config id and puts them into NGUI sprites, UI textures, prefab instances
 * and materials, and also fetches live images from http URLs. An id is resolved to a UnityAsset
 * and then to a ResourceLink. Core assets come from Resources at a level of detail, and the rest
 * come through the BundleLoader. LoadInternal turns that link into one of three things: the link
 * itself for atlas sprites, a decoded JPEG texture retained in the ResourcePool, or the plain
 * stored resource. The asynchronous paths run LoadAsyncTask, which waits for the asset's bundle
 * before calling back. Live URLs may carry a query with crop bounds, a cache version and a
 * fallback sprite id; GetLiveUrlData parses these before CachedURLImageLoader downloads the image.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using System.Text.RegularExpressions;
using Bounds = com.torvinex.wolf.config.Bounds;

/// <summary>
/// Awake also adds the BundleLoader if it is missing; ExecuteInEditMode makes Awake, LateUpdate and
/// the other Unity messages run in the editor as well.
/// </summary>
[RequireComponent(typeof(BundleLoader)), ExecuteInEditMode]
public sealed class ResourceLoader : MonoBehaviour
{
	/// <summary>
	/// Root folder under Resources for ResourceLink assets; a path is this prefix, then a
	/// LOD-formatted bundle folder, a slash and the asset id.
	/// </summary>
	public const string MANAGED_PATH = "Managed/";
	private const string AtlasPathPrefix = "Textures/Atlases/";

	/// <summary>
	/// Set lazily by Instance and cleared in OnDestroy, so the first Instance access after
	/// destruction creates a new loader object.
	/// </summary>
	private static ResourceLoader instance;

    /// <summary>
    /// Raised with the asset id each time LoadInternal returns a non-null object, including when a
    /// pooled texture is reused.
    /// </summary>
    public static event Action<string> OnLoaded;
    /// <summary>
    /// Relays the scene index from Unity's OnLevelWasLoaded message to listeners.
    /// </summary>
    public static event Action<int> OnLevelLoaded;

    private BundleLoader bundleLoader;
    private int resourceLoadFailedCount = 0;

    private Coroutine autodownloadCoroutine;

    /// <summary>
    /// Created on first use through Pool; LoadInternal keeps decoded JPEG textures in it under
    /// their asset id.
    /// </summary>
    private ResourcePool _pool;

    public static ResourceLoader Instance
    {
        get
        {
            if (instance == null)
            {
                instance = AppUtils.GetOrCreateStaticGameObject<ResourceLoader>("ResourceLoader");
            }
            return instance;
        }
    }

    public static bool HasInstance()
    {
        return instance != null;
    }

    // it meant to be called once per frame
    // this is done to prevent problems with laggy non-responsive profles 
    // due to 20-30 images(1-4MB each) decompressed in a frame
    public int ImageLoadsThisTick = 0;

    void Awake()
    {
        bundleLoader = gameObject.AddMissingComponent<BundleLoader>();
    }

    void OnDestroy()
    {
        instance = null;
    }

    void LateUpdate()
    {
        // Runs after the frame's Update calls, so the counter measures JPEG decodes per frame;
        // LoadInternal increments it and CanLoadImageThisTick reads it.
        ImageLoadsThisTick = 0;
    }

    public ResourcePool Pool
    {
        get
        {
            if (_pool == null)
            {
                _pool = new ResourcePool();
            }
            return _pool;
        }
    }

    public BundleLoader Bundles
    {
        get { return this.bundleLoader; }
    }

    public void Clean()
    {
        // Stops the bundle downloads and this loader's own coroutines, so pending LoadAsyncTask
        // callbacks never fire; when bundleLoader is null, neither is stopped.
        if (bundleLoader != null)
        {
            bundleLoader.StopAllCoroutines();
            StopAllCoroutines();
        }
    }

    public UnityEngine.Object Load(string id, bool softFailure = false)
    {
        // A null or empty id returns null without any config lookup.
        return string.IsNullOrEmpty(id) ? null : LoadInternal(id, softFailure);
    }

    public UnityEngine.Object Load(UnityAsset asset, bool softFailure = false)
    {
        return asset == null ? null : Load(asset.id, softFailure);
    }

    public T Load<T>(UnityAsset asset) where T : UnityEngine.Object
    {
        // The as cast yields null both when loading fails and when the loaded object is not a T.
        return Load (asset) as T;
    }

    public bool IsAtlas(string path)
    {
        return path.StartsWith(AtlasPathPrefix);
    }

    public void LoadInto(UISprite sprite, string id, bool canLoadAsync = true)
    {
        // An id unknown to config leaves the sprite untouched.
        UnityAsset asset = Config.GetUnityAssetById(id);
        if (asset != null)
        {
            LoadIntoSpriteInternal(sprite, asset, canLoadAsync);
        }
    }

    public void LoadInto(UISprite sprite, UnityAsset asset, bool canLoadAsync = true)
    {
        LoadIntoSpriteInternal(sprite, asset, canLoadAsync);
    }

    public void LoadScalingSpriteIntoSprite(UISprite sprite, ScalingSprite template, bool canLoadAsync = true)
    {
        // A template without a sprite asset is handled only if its id is a live http URL;
        // otherwise the call does nothing.
        if (template == null)
        {
            return;
        }
        if (template.sprite == null)
        {
            if (IsLiveScalingSprite(template.id))
            {
                // A square sprite, or no sprite at all, gets the square loading and missing icons;
                // any other shape gets the tall ones.
                var useGenericFallbackSprite = sprite == null || sprite.localSize.x == sprite.localSize.y;
                LoadIntoFromURLInternal(sprite, template.id, useGenericFallbackSprite,
                    (UISprite fallbackDestination, ScalingSprite fallbackSprite, bool fallbackAsync) =>
                    {
                        if (fallbackDestination == null || fallbackSprite == null)
                        {
                            return;
                        }
                        if (template.id == fallbackSprite.id)
                        {
                            Logger.InfoCh("resource", "Callback trying to load the same scaling sprite - would cause an infinite loop. Aborting.");
                            return;
                        }
                        LoadScalingSpriteIntoSprite(fallbackDestination, fallbackSprite, fallbackAsync);
                    }, null, null, SpriteLoadedAutoReleaseTextureSprite);
            }
            return;
        }
        LoadInto(sprite, template.sprite.id, canLoadAsync);
    }

    // This method load the sprite into resource, is used as fallback if another loading fails.
    // The call from outside uses one of the public Load methods, the two other methods are just passed along through the call chain
    private void LoadIntoSpriteInternal(UISprite sprite, UnityAsset asset, bool canLoadAsync = true)
    {
        // Null targets or assets are ignored silently.
        if (sprite == null || asset == null)
        {
            return;
        }

        // scale mode on sprites are determined by the size of the sprite on host
        asset = Config.GetUnityAssetById(asset.id);
        // The asset is reread from config by id before the link lookup; the lookup runs without
        // soft failure, so a resource missing from its bundle logs a warning here.
        var res = GetResourceLink(asset, false);
        var pool = Pool;
        // JPEG-backed links that are not yet in the pool go to AutoReleaseTextureSprite.LoadAsync.
        // Everything else, including JPEGs already retained in the pool, goes through
        // LoadAsyncTask without a loading screen and is applied in the callback below.
        if (canLoadAsync && res != null && res.JpegData != null && res.JpegData.Length > 0 && pool.FindRetained(asset.id) == null)
        {
            var release = sprite.gameObject.AddMissingComponent<AutoReleaseTextureSprite>();
            release.LoadAsync(asset);
        }
        else
        {
            StartCoroutine(LoadAsyncTask(asset.id, (UnityEngine.Object resource) =>
            {
                // The sprite may have been destroyed while the bundle was loading.
                if (sprite == null)
                {
                    return;
                }
                if (resource != null)
                {
                    UIAtlas loadedAtlas = null;
                    bool loadedSpriteInsideAtlas = false;
                    string resourceName = resource.name;
                    // LoadInternal returns the ResourceLink itself when the link names a sprite,
                    // so the atlas comes from link.Resource and the sprite name from
                    // link.SpriteName.
                    if (resource is ResourceLink)
                    {
                        var link = resource as ResourceLink;
                        loadedAtlas = link.Resource as UIAtlas;
                        if (loadedAtlas != null)
                        {
                            resourceName = link.SpriteName;
                            loadedSpriteInsideAtlas = (loadedAtlas.GetSprite(resourceName) != null);
                        }
                        else
                        {
                            Logger.ErrorCh("resource", LogChannel.Art, "Atlas component missing: " + asset.id);
                        }

                        // The sprite changes only when the named sprite exists in the atlas;
                        // otherwise it keeps its current image and an error is logged.
                        if (loadedSpriteInsideAtlas)
                        {
                            sprite.atlas = loadedAtlas;
                            sprite.spriteName = resourceName;
                        }
                        else
                        {
                            Logger.ErrorCh("resource", LogChannel.GFX, "Sprite missing: " + asset.id);
                        }
                    }
                    else if (resource is Texture2D)
                    {
                        // create atlas based on texture
                        var tex = resource as Texture2D;
                        resourceName = resource.name;
                        // JPEG-backed textures go to AutoReleaseTextureSprite. Any other texture
                        // gets an atlas created from it under the texture's name, and that name
                        // becomes the spriteName.
                        if (IsJPEG(asset))
                        {
                            var release = sprite.gameObject.AddMissingComponent<AutoReleaseTextureSprite>();
                            release.Set(tex);
                        } 
                        else if (sprite != null)
                        {
                            loadedAtlas = tex.CreateAtlasForTexture(resourceName, sprite.material, transform);
                            sprite.atlas = loadedAtlas;
                            sprite.spriteName = resourceName;
                            sprite.gameObject.name = "Sprite_" + resourceName;
                        }
                        loadedSpriteInsideAtlas = true;
                    }
                }
            }, false));
        }
    }

    public void LoadInto(UIScalingSprite sprite, ScalingSprite template, bool canLoadAsync = true)
    {
        if (template == null)
        {
            return;
        }

        // Live URL templates pass this same overload as the fallback callback, so a fallback
        // scaling sprite goes through the same path; no bounds are passed, so the crop comes from
        // the URL or defaults to the full image.
        if (template.sprite == null)
        {
            if (IsLiveScalingSprite(template.id))
            {
                var useGenericFallbackSprite = sprite == null || sprite.localSize.x == sprite.localSize.y;
                LoadIntoFromURLInternal(sprite, template.id, useGenericFallbackSprite, LoadInto, null, SetScalingSpriteBounds, SpriteLoadedAutoReleaseTextureSprite);
            }
        }
        else
        {
            // For asset-backed templates, the template's bounds are applied before the sprite
            // asset loads.
            var bounds = template.bounds;
            if (bounds != null)
            {
                SetScalingSpriteBounds(sprite, bounds);
            }
            // Resolves to the UISprite overload that takes an id, which requires UIScalingSprite
            // to be a UISprite.
            LoadInto(sprite, template.sprite.id, canLoadAsync);
        }
    }

    private void LoadIntoFromURLInternal<T>(T sprite, string url, bool useGenericFallbackSprite, Action<T, ScalingSprite, bool> fallbackCallback, Bounds bounds = null, Action<T, Bounds> spriteSetCallback = null, Action<T, Bounds, string, int> spriteLoadedCallback = null) where T : MonoBehaviour
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        // Version 0 is used unless the URL's meta section carries a valid v= value.
        int urlVersion = 0;
        LiveUrlData result = new LiveUrlData();
        // A URL that fails the pattern shows the missing-image fallback and is never downloaded.
        if (!GetLiveUrlData(url, ref result, bounds))
        {
            var defaultSprite = GetLiveMissingFallbackSprite(useGenericFallbackSprite);
            if (defaultSprite != null && fallbackCallback != null)
            {
                fallbackCallback.Invoke(sprite, defaultSprite, false);
            }
            return;
        }

        ScalingSprite fallbackSprite = null;
        // Bounds parsed from the URL replace the bounds argument; GetLiveUrlData supplies 0,0,1,1
        // when the caller gave none.
        if (result.bounds != null)
        {
            bounds = result.bounds;
        }

        if (result.hasMetaSection)
        {
            if (result.version != null)
            {
                urlVersion = result.version.Value;
            }
            if (result.fallbackScalingSpriteId != null)
            {
                fallbackSprite = GetScalingSpriteByID(result.fallbackScalingSpriteId);
            }
            // With a meta section, the download and cache lookups use the URL with the query
            // removed, paired with urlVersion.
            if (result.baseUrl != null)
            {
                url = result.baseUrl;
            }
        }

        // Bounds are applied before the download, so the crop is in place while the placeholder
        // shows, and again once the image arrives.
        if (spriteSetCallback != null)
        {
            spriteSetCallback.Invoke(sprite, bounds);
        }


        // Sets a fallback sprite from user settings or the default for that shape if no fallback is provided.
        // This fallback sprite is shown if the image has not been downloaded already or if there's some error while downloading
        if (!CachedURLImageLoader.Instance.IsLoaded(url, urlVersion))
        {
            // Placeholder priority is the fallback id from the URL first, then the square or tall
            // loading icon; when the image is already cached for this version, no placeholder is
            // shown.
            if (fallbackSprite == null && Config.Shared != null && Config.Shared.uiConfig != null)
            {
                if (useGenericFallbackSprite)
                {
                    fallbackSprite = Config.Shared.uiConfig.loadingIconSquareSmall;
                }
                else
                {
                    fallbackSprite = Config.Shared.uiConfig.loadingIconTallSmall;
                }
            }

            if (fallbackSprite != null && fallbackCallback != null)
            {
                fallbackCallback.Invoke(sprite, fallbackSprite, false);
            }
        }

        CachedURLImageLoader.Instance.Load(url, 
            (string cachedUrl) =>
            {
                // Unity's null check on this skips both callbacks when the loader was destroyed
                // during the download.
                if (this != null && this.gameObject != null)
                {
                    if (spriteSetCallback != null)
                    {
                        spriteSetCallback.Invoke(sprite, bounds);
                    }

                    if (spriteLoadedCallback != null)
                    {
                        spriteLoadedCallback.Invoke(sprite, bounds, cachedUrl, urlVersion);
                    }
                }
            }, 
            urlVersion,
            (string error) =>
            {
                // A download error shows the missing-image sprite rather than the loading icon.
                var defaultSprite = GetLiveMissingFallbackSprite(useGenericFallbackSprite);
                if (defaultSprite != null && fallbackCallback != null)
                {
                    fallbackCallback.Invoke(sprite, defaultSprite, false);
                }
            });
    }

    /// <summary>
    /// Fetches the downloaded texture by URL and version. When the cache holds none, the
    /// shape-matched missing-image scaling sprite is loaded through LoadScalingSpriteIntoSprite.
    /// </summary>
    private void SpriteLoadedAutoReleaseTextureSprite(UISprite sprite, Bounds bounds, string url, int version)
    {
        if (sprite == null)
        {
            return;
        }

        Texture2D uploadedTexture = CachedURLImageLoader.Instance.GetTexture(url, version);
        if (uploadedTexture != null)
        {
            var textureSprite = sprite.gameObject.AddMissingComponent<AutoReleaseTextureSprite>();
            textureSprite.Set(uploadedTexture);
        }
        else
        {
            var useGenericFallbackSprite = sprite == null || sprite.localSize.x == sprite.localSize.y;
            var defaultSprite = GetLiveMissingFallbackSprite(useGenericFallbackSprite);
            if (defaultSprite != null)
            {
                LoadScalingSpriteIntoSprite(sprite, defaultSprite);
            }
        }
    }


    private ScalingSprite GetLiveMissingFallbackSprite(bool useGenericSprite)
    {
        // Returns null when the shared UI config is unavailable, which makes every caller skip the
        // fallback.
        if (Config.Shared == null || Config.Shared.uiConfig == null)
        {
            return null;
        }

        if (useGenericSprite)
        {
            return Config.Shared.uiConfig.liveImageMissingGeneric;
        }
        else
        {
            return Config.Shared.uiConfig.liveImageMissingGenericTall;
        }
    }

    private void SetScalingSpriteBounds(UIScalingSprite sprite, Bounds bounds)
    {
        if (sprite == null || bounds == null)
        {
            return;
        }
        // Copies min x, min y, size x and size y, in that order, into the sprite's Center.
        sprite.Center.Set(bounds.min.x, bounds.min.y, bounds.size.x, bounds.size.y);
    }

    /// <summary>
    /// Result of GetLiveUrlData. hasMetaSection is set only when the query part matched, and
    /// version stays null without a valid v=. fallbackScalingSpriteId holds the f= id. baseUrl is
    /// the URL with the query removed, or the whole URL when there is no query.
    /// </summary>
    public struct LiveUrlData
    {
        public bool hasMetaSection;
        public Bounds bounds;
        public int? version;
        public string fallbackScalingSpriteId;
        public string baseUrl;
    }

    public static bool GetLiveUrlData(string url, ref LiveUrlData output, Bounds bounds = null) 
    {
        if (url == null)
        {
            Logger.InfoCh("resource", "Trying to get a live url with a null url string.");
            return false;
        }
        Match match = LiveUrlRegexMatch(url);
        if (!match.Success)
        {
            Logger.InfoCh("resource", "Live url didn't match the regex for valid urls.");
            return false;
        }
        // Without caller bounds, the default crop is the full image: min 0,0 and size 1,1.
        if (bounds == null)
        {
            var boundsMin = ConfigUtils.CreateVector2f(0.0f, 0.0f);
            var boundsSize = ConfigUtils.CreateVector2f(1.0f, 1.0f);
            bounds = ConfigUtils.CreateBounds(boundsMin, boundsSize);
        }
        // output.bounds refers to the same object as bounds, so parsed crop values are written
        // into the caller's Bounds object rather than a copy.
        output.bounds = bounds;
        if (match.Groups["meta"].Success)
        {
            output.hasMetaSection = true;
            // An empty group, such as "x=", makes TryParse write 0 into the field. A meta section
            // with no crop, such as only ",v=3", leaves the bounds as they were.
            if (match.Groups["x"].Success)
            {
                Single.TryParse(match.Groups["x"].Value, out output.bounds.min.x);
                Single.TryParse(match.Groups["y"].Value, out output.bounds.min.y);
                Single.TryParse(match.Groups["w"].Value, out output.bounds.size.x);
                Single.TryParse(match.Groups["h"].Value, out output.bounds.size.y);
            }

            int version;
            // A v= value that does not fit in an int, such as v=99999999999, fails TryParse and
            // leaves version null.
            if (match.Groups["v"].Success && Int32.TryParse(match.Groups["v"].Value, out version))
            {
                output.version = version;
            }

            if (match.Groups["f"].Success)
            {
                output.fallbackScalingSpriteId = match.Groups["f"].Value;
            }
            //Removing the metadata part of the url using string builder. Currently it works because meta is the last match in the regex. If we ever add more groups after it we need to find a
            //better way of splitting the url.
            output.baseUrl = url.Remove(match.Groups["meta"].Index, match.Groups["meta"].Length);
        }
        else
        {
            output.baseUrl = url;
        }

        return true;
    }

    public static Match LiveUrlRegexMatch(string url)
    {
        if (url == null)
        {
            return null;
        }
        return Regex.Match(url, @"\/*.*\/.*\.(?:png|jpg)(?<meta>\?(?:x=(?<x>[0-9]*\.?[0-9]*),y=(?<y>[0-9]*\.?[0-9]*),w=(?<w>[0-9]*\.?[0-9]*),h=(?<h>[0-9]*\.?[0-9]*))?(?:,v=(?<v>[0-9]+))?(?:,f='(?<f>[\w\-]*)')?)?");
    }

    public static bool IsLiveScalingSprite(string scalingSpriteId)
    {
        // Any id starting with "http", https included, counts as a live URL; nothing else about it
        // is checked here.
        return !string.IsNullOrEmpty(scalingSpriteId) && scalingSpriteId.StartsWith("http");
    }

    public static string GetLiveBaseUrl(string url)
    {
        LiveUrlData liveUrlData = new LiveUrlData();
        if (GetLiveUrlData(url, ref liveUrlData))
        {
            return liveUrlData.baseUrl;
        }

        // Returns null when the URL fails the pattern.
        return null;
    }

    public static int GetLiveVersion(string url)
    {
        int result = 0;
        LiveUrlData liveUrlData = new LiveUrlData();
        if (GetLiveUrlData(url, ref liveUrlData) && liveUrlData.version != null)
        {
            result = liveUrlData.version.Value;
        }
        // Returns 0 when the URL fails the pattern or has no valid version.
        return result;
    }

    public ScalingSprite GetScalingSpriteByID(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return null;
        }

        if (IsLiveScalingSprite(id))
        {
            // A live URL gets a new ScalingSprite carrying only that id as its identity.
            var sprite = new ScalingSprite(Config.GameHandle.Root) {id=id};
            return sprite;
        }

        // Non-URL ids are looked up in the shared config.
        return Config.Shared.GetScalingSpriteById(id);
    }

    public GameObject LoadInto(Transform parent, UnityAsset asset, Vector3 offset)
    {
        GameObject instance = null;

        if (asset != null)
        {
            UnityEngine.Object res = Load(asset);
            if (res)
            {
                if (parent)
                {
                    // For example, a parent at (10,0,0) and an offset of (0,2,0) spawn the object
                    // at (10,2,0) with identity rotation; setting transform.parent afterwards
                    // keeps that world position.
                    offset += parent.transform.position;
                }

                instance = UnityEngine.Object.Instantiate(res, offset, Quaternion.identity) as GameObject;

                if (parent)
                {
                    instance.transform.parent = parent;
                }
            }
            else
            {
                Debug.LogWarning("Failed to load prefab: " + asset.path + " id:" + asset.id);
            }
        }

        return instance;
    }

    // Load into game space, not ui
    public T LoadInto<T>(Transform parent, UnityAsset asset, Vector3 position) where T : MonoBehaviour
    {
        T component = null;

        GameObject instance = LoadInto(parent, asset, position);
        if (instance)
        {
            component = instance.GetComponent<T>();

            if (component == null)
            {
                Logger.ErrorCh("resource", LogChannel.Art, "Instantiated a prefab resource, but it does not have the expected component attached: " + typeof(T));
            }
        }

        return component;
    }

    /// <summary>
    /// Loads a texture into the specified UI texture resource.
    /// Will not release the texture upon sprite destroy, because this can disturb iterators code flow.
    /// </summary>
    public void LoadInto(UITexture parent, UnityAsset asset)
    {
        if (asset == null)
        {
            return;
        }

        // Loads without a loading screen; the UITexture may be destroyed before the callback runs,
        // which is why the callback checks it first.
        StartCoroutine(LoadAsyncTask(
            asset.id,
            (UnityEngine.Object loaded) =>
            {
                if (parent == null)
                {
                    return;
                }
                var texture = (Texture)loaded;
                // JPEG-backed 2D textures go to AutoReleaseUITexture; any other result is assigned
                // to mainTexture directly.
                if (texture && texture is Texture2D && IsJPEG(asset))
                {
                    var tex = texture as Texture2D;
                    var auto = parent.gameObject.AddMissingComponent<AutoReleaseUITexture>();
                    auto.Set(tex);
                }
                else
                {
                    parent.mainTexture = texture;
                }
            },
            false)
        );
    }

    public GameObject LoadUIPrefabInto(GameObject uiParent, UnityAsset asset)
    {
        GameObject instance = null;

        if (asset != null)
        {
            UnityEngine.Object res = Load(asset);
            // Only GameObjects are instantiated, as children of uiParent through
            // NGUITools.AddChild; any other result logs a warning and returns null.
            if (res is GameObject)
            {
                GameObject gameObject = res as GameObject;
                instance = NGUITools.AddChild(uiParent, gameObject);
            }
            else
            {
                Logger.WarnCh("resource", "Failed to load UI prefab: " + asset);
            }
        }

        return instance;
    }

    // Load into ui space
    public T LoadUIPrefabInto<T>(GameObject parent, UnityAsset asset) where T : MonoBehaviour
    {
        T component = null;

        GameObject instance = LoadUIPrefabInto(parent, asset);
        if (instance)
        {
            component = instance.GetComponent<T>();

            if (component == null)
            {
                Logger.ErrorCh("resource", LogChannel.Art, "Instantiated a ui prefab resource, but it does not have the expected component attached: " + typeof(T));
            }
        }

        return component;
    }
    public bool IsLoaded(string assetId)
    {
        var unityAsset = Config.GetUnityAssetById(assetId);
        if (unityAsset == null)
        {
            return false;
        }

        // Core assets live under Resources and always count as loaded. Bundle assets count once
        // their baked bundle is loaded. Any other asset reports false.
        if (unityAsset.IsCore())
        {
            return true;
        }

        if (unityAsset.GetBakedBundle() != null)
        {
            return bundleLoader.IsBundleLoaded(unityAsset.GetBakedBundle().id);
        }
        
        return false;
    }

    public bool CanLoadImageThisTick(string guid=null)
    {
        //The ImageLoadsThisTick limitation is to prevent profiles from freezing while image in pool is decompressed.
        //When only using the image from the pool, freezes do not occur and we do not want to limit the amount of loaded visuals, rendering loading images just a flickering through
        bool inPool = (this.Pool.FindRetained(guid) != null);
        // A texture already retained in the pool needs no decode, so it is always allowed.
        // Otherwise only the first decode of the frame is allowed. For example, after one JPEG
        // decode ImageLoadsThisTick is 1, and further unpooled images must wait until LateUpdate
        // resets it.
        if(inPool)
        {
            return true;
        }
        else
        {
            return (ImageLoadsThisTick < 1);
        }
    }

    public Coroutine LoadAsync(string assetId, Action<UnityEngine.Object> onLoaded, bool showLoadingScreen = true)
    {
        // Returns the coroutine so callers can yield on it.
        return StartCoroutine(LoadAsyncTask(assetId, onLoaded, showLoadingScreen));
    }

    private IEnumerator LoadAsyncTask(string assetId, Action<UnityEngine.Object> onLoaded, bool showLoadingScreen)
    {
        // An id unknown to config ends the coroutine without calling onLoaded.
        var asset = Config.GetUnityAssetById(assetId);
        if (asset == null)
        {
            yield break;
        }

        if (!IsLoaded(assetId))
        {
            if (showLoadingScreen)
            {
                // With a loading screen, this waits on LoadBundleWithDisplay as a nested
                // coroutine. Without one, it yields whatever LoadBundle returns and shows a
                // non-critical disconnected dialog on error.
                yield return StartCoroutine(Bundles.LoadBundleWithDisplay(asset.bundle_id));
            }
            else
            {
                yield return Bundles.LoadBundle(asset.bundle_id, null, _ => App.Instance.Errors.ThrowNonCritical(Lang.Tran("dialog-disconnected")));
            }
            
        }

        // the resource could have been fetched by a different call while this coroutie was waiting
        if (onLoaded != null && IsLoaded(assetId))
        {
            // Soft failure silences the missing-from-bundle warning; onLoaded may still receive
            // null if the link holds no usable data.
            onLoaded(LoadInternal(asset.id, true));
        }
    }

    private UnityEngine.Object LoadInternal(string id, bool softFailure = false)
    {
        UnityEngine.Object res = null;
        ResourceLink resourceLink = null;

        var asset = Config.GetUnityAssetById(id);
        // special case backwards compatibility, embedded shared config in old host serving
        if (asset==null)
        {
            // Assets unknown to config are tried first as a ResourceLink in the high-LOD core
            // folder, then as a plain Resources path.
            var defaultLod = LODUtils.FormatForLOD("core", ELODLevel.High);
            resourceLink = Resources.Load<ResourceLink>(MANAGED_PATH + defaultLod + "/" + id);
            
            // Its possible to not find unity asset in CMS (but still exist in core) if we are using old build content and it does not have UnityAsset stored 
            if (resourceLink != null)
            {
                Logger.WarnCh("resource", "Could not find UnityAsset id " + id + 
                                            " in CMS. Most likely due to old CMS. We found a ResourceLink in core bundle's default LOD so we'll just use that.");
            }
            else
            {
                var extension = System.IO.Path.GetExtension(id);
                // Resources paths carry no extension, so "ui/icon.png" becomes "ui/icon"; an id
                // without an extension is used as it is.
                var pathFromInjectedId = extension == String.Empty ? id : id.Replace(extension, String.Empty);
                res = LoadUnmanaged(pathFromInjectedId);
            }
        }
        else
        {
            resourceLink = GetResourceLink(asset, softFailure);
        }

        if (resourceLink != null && resourceLink != null)
        {
            // For a plain link the stored resource is returned as it is; the branches below
            // replace it for sprite and JPEG links.
            res = resourceLink.Resource;
            // prevent from making key for null texutre in cachemanager
            var hasSpriteName = !String.IsNullOrEmpty(resourceLink.SpriteName);
            var hasJpegData = resourceLink.JpegData != null && resourceLink.JpegData.Length > 0;
            // A link with no sprite name, no JPEG bytes and no resource counts as broken: null is
            // returned and OnLoaded is not raised.
            if (!hasSpriteName && !hasJpegData && res == null)
            {
                Logger.ErrorCh("resource", LogChannel.Art, String.Format("Resource link '{0}' contains no data at {1}", id, asset != null ? asset.path : id));
                return null;
            }
            if (hasSpriteName)
            {
                // retain atlas regardless, so sprites can be loaded from _unity_atlases
                res = resourceLink;
            }
            else if (hasJpegData)
            {
                // Decoded JPEGs are shared. A pooled texture is reused; otherwise
                // ImageCacheManager decodes the bytes and the per-frame counter goes up. On both
                // paths the id is retained in the pool.
                res = Pool.FindRetained(id);
                if (res == null)
                {
                    ImageLoadsThisTick++;
                    res = ImageCacheManager.CacheImage(id, asset, resourceLink);
                    if (res == null)
                    {
                        Logger.ErrorCh("resource", LogChannel.Art, String.Format("Jpeg data in resource link '{0}' is corrupted", id));
                    }
                }
                Pool.Retain(id, res);
            }
        } 


        if (res != null && OnLoaded != null) {
            OnLoaded(id);
        }

        return res;
    }
    
    public string TryGetResName(string id)
    {
        // Looks only in the high-LOD core folder, then falls back to the config path, and finally
        // to the id itself.
        var defaultLod = LODUtils.FormatForLOD("core", ELODLevel.High);
        var res = Resources.Load<ResourceLink>(MANAGED_PATH + defaultLod + "/" + id);
        if (res && res.Resource)
        {
            return res.Resource.name;
        }
        var unityAsset = Config.GetUnityAssetById(id);
        return unityAsset != null ? unityAsset.path : id;
    }


	void OnLevelWasLoaded(int index) 
	{
	    if (OnLevelLoaded != null)
	    {
            OnLevelLoaded(index);
	    }
	}

    public void Release(UnityEngine.Object resource)
    {
        Pool.Release(resource);
    }

    static ResourceLink TryLoadLink(UnityAsset unityAsset, ELODLevel lod)
    {
        // The path is MANAGED_PATH, then the bundle id formatted for the LOD, a slash and the
        // asset id.
        string path = LODUtils.FormatForLOD(unityAsset.bundle_id, lod);
        return Resources.Load<ResourceLink>(MANAGED_PATH + path + "/" + unityAsset.id);
    }

    ResourceLink GetResourceLink(UnityAsset unityAsset, bool softFailure = false)
    {
		if (unityAsset == null)
		{
			return null;
		}

        ResourceLink out_res = null;
        // Core assets try the device's LOD first, then High when the device LOD differs. Non-core
        // assets come from the BundleLoader at the device LOD, and soft failure silences only that
        // bundle warning.
        if (unityAsset.IsCore())
        {
            out_res = TryLoadLink(unityAsset, WolfDevice.GeneralLOD);

            if (!out_res && (WolfDevice.GeneralLOD != ELODLevel.High))
            {
                // Can't find in low, try default core
                out_res = TryLoadLink(unityAsset, ELODLevel.High);
            }

            if(!out_res && IncrementAndCheckLoadFailCount())
            {
                Logger.ErrorCh("resource", LogChannel.Art, String.Format("Resource '{0}' is missing from core!", unityAsset.path, unityAsset.bundle_id));
            }
        }
        else
        {
            out_res = bundleLoader.Load(unityAsset, WolfDevice.GeneralLOD, softFailure) as ResourceLink;

            if (!out_res && !softFailure)
            {
                string message = "Resource '{0}' is missing from bundle '{1}'!";
                message = String.Format(message, unityAsset.id, unityAsset.bundle_id);
                Logger.WarnCh("resource", ErrorCodes.ResourceMissing, message);
            }
        }

        return out_res;
    }

    public bool IsJPEG(UnityAsset unityAsset)
    {
        // Rereads the asset from config, then reports whether its link carries non-empty JPEG
        // bytes; this lookup logs a warning when a bundle asset is missing.
        unityAsset = Config.GetUnityAssetById(unityAsset.id);
        var res = GetResourceLink(unityAsset);
        bool isImage = res != null && res.JpegData != null && res.JpegData.Length > 0;
        return isImage;
    }

    bool IncrementAndCheckLoadFailCount()
    {
        // Returns true in every case, so every core miss is logged.
        return true;
    }

    private static UnityEngine.Object LoadUnmanaged(string path)
    {
        return Resources.Load(path);
    }

    public void LoadTextureIntoMaterial(UnityAsset asset, Material mat, Bounds bounds = null)
    {
        if (asset == null || String.IsNullOrEmpty(asset.id))
        {
            return;
        }

        // Loads the asset without a loading screen, then crops the texture to bounds and puts it
        // into the material.
        StartCoroutine(LoadAsyncTask(asset.id, (UnityEngine.Object texture) => {
            this.LoadTextureIntoMaterialInternal(texture, mat, bounds);
        }, false));
    }

    public void LoadTextureIntoMaterial(ScalingSprite template, Material mat, Bounds bounds = null)
    {
        // Live URL templates load with the square fallback and no target sprite, so these
        // callbacks work only with the material. Asset-backed templates use the bounds argument,
        // not the template's own.
        if (template.sprite == null)
        {
            var id = template.id;
            if (IsLiveScalingSprite(id))
            {
                LoadIntoFromURLInternal(null, id, true, 
                    (UISprite fallbackDestination, ScalingSprite fallbackSprite, bool fallbackAsync) =>
                    {
                        if (fallbackSprite != null)
                        {
                            // A fallback sprite is loaded with its own bounds.
                            LoadTextureIntoMaterial(fallbackSprite, mat, fallbackSprite.bounds);
                        }
                    }, bounds, null,
                    (UISprite loadedSprite, Bounds loadedBounds, string loadedUrl, int loadedVersion) => 
                    {
                        var texture = CachedURLImageLoader.Instance.GetTexture(loadedUrl, loadedVersion);
                        if (texture != null)
                        {
                            // The crop uses bounds parsed from the URL when present, otherwise the
                            // bounds argument.
                            LoadTextureIntoMaterialInternal(texture, mat, loadedBounds);
                        }
                        else
                        {
                            // When the cache has no texture, the square missing-image sprite is
                            // loaded into the material with the original bounds.
                            var defaultSprite = GetLiveMissingFallbackSprite(true);
                            if (defaultSprite != null)
                            {
                                LoadTextureIntoMaterial(defaultSprite, mat, bounds);
                            }
                        }
                    }
                );
            }
            return;
        }
        LoadTextureIntoMaterial(template.sprite, mat, bounds);
    }

    public void LoadTextureIntoParticleSystem(ScalingSprite template, ParticleSystem particleSystem)
    {
        if (particleSystem == null)
        {
            return;
        }

        // Uses ParticleSystemRenderer; a system without one is left unchanged.
        var particleRenderer = particleSystem.GetComponent<ParticleSystemRenderer>();
        if (particleRenderer == null)
        {
            return;
        }

        // Renderer.material returns this renderer's own material instance, so other renderers
        // sharing the original material are not changed.
        LoadTextureIntoMaterial(template, particleRenderer.material);
    }

    private void LoadTextureIntoMaterialInternal(UnityEngine.Object texture, Material mat, Bounds bounds = null)
    {
        if (texture == null || mat == null)
        {
            return;
        }

        if (texture is Texture2D)
        {
            // Caller bounds force a centered square crop; with no bounds the full texture is used
            // and the square is cut from one edge.
            var forceSquaredCrop = true;
            if (bounds == null)
            {
                forceSquaredCrop = false;
                bounds = ConfigUtils.CreateBounds(0.0f, 0.0f, 1.0f, 1.0f);
            }
            Texture2D loadedTexture = texture as Texture2D;
            // Bounds are fractions of the texture size; flooring converts them to whole pixels.
            var bx = Mathf.FloorToInt(bounds.min.x * loadedTexture.width);
            var by = Mathf.FloorToInt(bounds.min.y * loadedTexture.height);
            var bw = Mathf.FloorToInt(bounds.size.x * loadedTexture.width);
            var bh = Mathf.FloorToInt(bounds.size.y * loadedTexture.height);

            // For a full 100x200 texture, diff is 100: the centered crop sets by to 50, while the
            // edge crop sets it to 100, giving the top square because GetPixels counts rows from
            // the bottom. A 200x100 texture keeps its left 100x100 square unless centered, when bx
            // becomes 50.
            if (bw < bh)
            {
                var diff = bh - bw;
                if (forceSquaredCrop)
                {
                    by += (int)(diff * 0.5f);
                }
                else
                {
                    by += diff;
                }
                bh = bw;
            }
            else
            {
                if (forceSquaredCrop)
                {
                    var diff = bw - bh;
                    bx += (int)(diff * 0.5f);
                }
                bw = bh;
            }

            // A zero-size crop, such as w=0 in the URL, leaves the material unchanged.
            if (bw * bh <= 0)
            {
                return;
            }

            var pixels = loadedTexture.GetPixels(bx, by, bw, bh);
            // Each call creates a new texture that holds only the cropped pixels.
            var result = new Texture2D(bw, bh);
            result.SetPixels(pixels);
            result.Apply();

            mat.mainTexture = result;

        }
        else if (texture is Texture)
        {
            // Textures that are not Texture2D are assigned without cropping.
            mat.mainTexture = texture as Texture;
        }
    }

    public static UnityEngine.Object Instantiate(UnityEngine.Object original)
    {
        // Static wrapper that passes straight through to UnityEngine.Object.Instantiate.
        return UnityEngine.Object.Instantiate(original);
    }
}
