/*
 * Downloads, caches and unloads Unity asset bundles listed in a per-platform version manifest, and
 * loads assets out of them. The manifest is fetched with retries and parsed into bundleStates, a
 * map from bundle name to BundleStatus that every later lookup goes through, so lookups and loads
 * find nothing until it is filled. Bundle ids are first mapped to a name for the device's level of
 * detail, falling back to other levels present in the manifest. LoadBundleTask loads a bundle's
 * parent before the bundle itself and drives BundleStatus.DownloadTask, while
 * LoadBundleWithDisplay wraps that in a transition screen with progress text and an error dialog.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using JsonFx.Json;
using System;

public sealed class BundleLoader : MonoBehaviour
{
    public const string S3_ASSETS_ROOT = "http://assets.bundlehost.example";
    /// <summary>
    /// {0} takes the file name built by GetVersionFilenameForPlatform.
    /// </summary>
    public const string S3_VERSION_URL = "http://assets.bundlehost.example/bundle-versions/{0}";
    public const string S3_CONTENT_URL = "http://assets.bundlehost.example/bundle-contents/{0}";

    /// <summary>
    /// Per-bundle state created from one manifest entry; it holds the download request and the
    /// loaded AssetBundle, and is shared by every load of that bundle.
    /// </summary>
    public class BundleStatus
    {
        public bool isLoading = false;
        public string id;
        public string url;
        public AssetBundle bundle = null;
        public float bundleSizeMb = 0.0f;
        /// <summary>
        /// OnError and OnProgress are overwritten by each LoadBundleTask call for this bundle, so
        /// only the latest caller is notified; OnProgress receives the request's 0 to 1 progress
        /// and bundleSizeMb.
        /// </summary>
        public Action<string> OnError;
        public Action<float, float> OnProgress;
        
        /// <summary>
        /// The in-flight request, kept on the status so that a second DownloadTask on the same
        /// bundle waits on the same request instead of starting another; null when idle.
        /// </summary>
        private WWW downloader;

        /// <summary>
        /// Downloads until bundle is set or three attempts have failed, waiting three seconds
        /// between failed attempts; on giving up it ends with bundle still null.
        /// </summary>
        public IEnumerator DownloadTask()
        {
            int attemptsLeft = 3;
            while (!bundle)
            {
                // Starting at -1 makes the first poll report progress, after which OnProgress
                // fires only when the value changes.
                float progress = -1f;
                if(downloader == null)
                {
                    Logger.LogCh("asset", "Download bundle started " + this.id);
                    // Cached under BUNDLE_CACHE_VERSION, so a cached copy for the same URL and
                    // version is reused without a network fetch, and changing the version forces a
                    // fresh download.
                    this.downloader = WWW.LoadFromCacheOrDownload(this.url, BUNDLE_CACHE_VERSION);
                }
                else
                {
                    Logger.LogCh("asset", "Download bundle already on way " + this.id);
                }
                while (downloader != null && !this.downloader.isDone)
                {
                    if (downloader.progress != progress && OnProgress != null)
                    {
                        progress = downloader.progress;
                        OnProgress(progress, this.bundleSizeMb);
                    }
                    yield return null;
                }
                // Another DownloadTask on this status disposed and cleared the shared request; the
                // outer loop then ends if that one set bundle, or starts a new request if it
                // failed.
                if (downloader == null)
                {
                    Logger.InfoCh("asset", "downloader is now null! " + this.id + " - bundle loaded? " + this.bundle);
                }
                else if (string.IsNullOrEmpty(downloader.error) && downloader.assetBundle != null)
                {
                    Logger.InfoCh("asset","Download bundle finished " + this.id);
                    // The bundle is taken before the request is disposed; once set, the outer
                    // while ends.
                    this.bundle = this.downloader.assetBundle;
                    if (downloader != null)
                    {
                        downloader.Dispose();
                        downloader = null;
                    }
                    // Wait a sec
                    yield return new WaitForSeconds(0.5f);
                }
                else
                {
                    // OnError fires for each failed attempt, not only the last one.
                    if(OnError != null)
                    {
                        OnError(downloader.error);
                    }
                    Analytics.TrackEvent("bundle.error", new Dictionary<string, string>{
                        {"bundle_id", this.id},
                        {"bundle_error", downloader.error}
                    });
                    // Cleared so that the next attempt creates a new request.
                    if (downloader != null)
                    {
                        downloader.Dispose();
                        downloader = null;
                    }
                    // Starting at 3, three failures count down 2, 1, 0, so it gives up after the
                    // third.
                    attemptsLeft--;
                    if (attemptsLeft == 0)
                    {
                        Logger.WarnCh("asset","Download bundle failed giving up... " + this.id);
                        yield break;//break out here
                    }
                    else
                    {
                        //it failed to download, might be temporait server blip? wait a sec and try again.
                        Logger.WarnCh("asset","Download bundle failed attempting again soon... " + this.id);
                        yield return new WaitForSeconds(3.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Skipped while a request is in flight; with unloadAll true Unity also destroys objects
        /// already loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAll = true)
        {
            if (downloader == null && this.bundle)
            {
                Logger.InfoCh("asset", "Unload bundle: " + id);
                bundle.Unload(unloadAll);
            }
        }
    }

    /// <summary>
    /// 536,870,912 bytes, applied to Unity's cache in Awake.
    /// </summary>
    private const long MAX_CACHE_SIZE = 1024L * 1024L * 1024L / 2L; // 512MB
    
    /// <summary>
    /// True only while the manifest request is being awaited.
    /// </summary>
    private bool loadingManifest = false;
    /// <summary>
    /// Handle of the auto-download coroutine running on App.Instance; only ClearAutoDownloadTask
    /// resets it, so once started LoadAutoDownloadBundles keeps returning the same handle.
    /// </summary>
    private Coroutine autoDownloadTask;
    /// <summary>
    /// Keys are manifest ids; values are BundleStatus stored as object and read back through
    /// GetBundleStatus.
    /// </summary>
    private readonly Dictionary<string, object> bundleStates = new Dictionary<string, object>();
    
    private void Awake()
    {
        // Set on Awake so the limit is in place before any download writes to the cache.
        Caching.maximumAvailableDiskSpace = MAX_CACHE_SIZE;
    }

    public Coroutine StartLoginLoadSequence()
    {
        return null;
    }
	
    /// <summary>
    /// Compares the version stored in PlayerPrefs with the expected one and, on any difference
    /// including a first run, wipes Unity's whole bundle cache and records the new version, so
    /// later launches with the same version keep the cache.
    /// </summary>
    public static void ClearBundleCacheIfRequired()
    {
		var ExpectedBundleId = "1.89.0.84";
        var currentBundleId = PlayerPrefs.GetString("lastBundleId", "unknown");
        Logger.InfoCh("asset","Expected asset bundle Version: " + ExpectedBundleId);
        Logger.InfoCh("asset","Previous asset bundle Version: " + currentBundleId);
        if (currentBundleId == "unknown" || currentBundleId != ExpectedBundleId)
        {
            Caching.CleanCache();
            PlayerPrefs.SetString("lastBundleId", ExpectedBundleId);
            Logger.InfoCh("asset","Asset bundle cache cleared");
        }
    }
    
    //only used to pull valid bundle info
    private IEnumerator LoginLoadSequenceTask()
    {
        // Skipped when bundles are disabled or a manifest was already parsed, so a second call
        // does not fetch again.
        if (AppConfig.ASSET_BUNDLES == false || this.bundleStates.Count > 0)
        {
            yield break;
        }

        string manifestFilename = GetVersionFilenameForPlatform();
        string manifestContent = null;
        string errorMessage = string.Empty;
        int attempts = 3;
        // On Android this becomes the version URL with "<version>-android.txt" substituted.
        var url = string.Format(S3_VERSION_URL, manifestFilename);
        // Post-decrement runs the body with attempts 3, 2 and 1, so at most three requests; the
        // logged count is the number remaining.
        while(attempts-- > 0)
        {
            Logger.LogCh("asset","Load asset bundle manifest @ " + url);
            loadingManifest = true;
            WWW downloader = new WWW(url);
            yield return downloader;
            loadingManifest = false;

            if (string.IsNullOrEmpty(downloader.error))
            {
                // Reset so that an earlier failure's message does not make ProcessManifestContent
                // discard a later successful body.
                errorMessage = string.Empty;
                manifestContent = downloader.text;
                break;
            }
            else
            {
                errorMessage = downloader.error;
                Logger.WarnCh("asset", "Failed to download from " + url + " attempts remaining: " + attempts + ": " + errorMessage );
                yield return new WaitForSeconds(3.0f);
            }
        }
        // Called even after every attempt failed; with null content it does nothing and
        // bundleStates stays empty.
        ProcessManifestContent(manifestContent, errorMessage);
    }

    /// <summary>
    /// Merges a JSON array of BundleURL entries into bundleStates; does nothing unless content is
    /// non-empty and no error was recorded.
    /// </summary>
    private void ProcessManifestContent(string manifestContent, string errorMessage)
    {
        if (string.IsNullOrEmpty(manifestContent) == false && string.IsNullOrEmpty(errorMessage))
        {
            // A body beginning with '<' is not a JSON array, so it is reported as a non-critical
            // error and nothing is parsed.
            if (manifestContent.StartsWith("<"))
            {
                App.Instance.Errors.ThrowNonCritical(Lang.Tran("error-bundle-manifest", "error", errorMessage, "Failed to get bundle manifest. Check network connection."), null);
                return;
            }

            try
            {
                BundleURL[] data = JsonReader.Deserialize<BundleURL[]>(manifestContent);
                foreach (BundleURL inf in data)
                {
                    BundleStatus status = GetBundleStatus(inf.id);
                    if(status != null)
                    {
                        // An entry already known under a different URL drops its loaded bundle, so
                        // IsBundleLoaded reports it as not loaded and the next load downloads
                        // again.
                        if(status.url != inf.url)
                        {
                            Logger.InfoCh("asset","Unloading previous bundle ", inf.id, 
                                                      " loaded from ", status.url, 
                                                      ", as we have a new URL: ", inf.url);
                            if(status.bundle != null)
                            {
                                status.bundle.Unload(false);
                                status.bundle = null;
                            }
                        }
                    }
                    else
                    {
                        int size = 0;
                        // Unparsable sizes leave 0. Example: "2048" gives 2048 / 1024 = 2.0; a 0
                        // makes LoadBundleWithDisplay show percent-only text.
                        int.TryParse(inf.size, out size);
                        status = new BundleStatus()
                        {
                            id = inf.id,
                            url = inf.url,
                            bundleSizeMb = (size > 0 ? (float)size / (1024.0f) : 0.0f)
                        };
                        this.bundleStates[status.id] = status;
                    }
                    Logger.LogCh("asset", "Bundle status:", inf.id, "->", inf.url);
                }
            }
            catch (Exception e)
            {
                // Clearing makes HaveLoadedManifest false and also drops entries added before the
                // failing one.
                this.bundleStates.Clear();//bork these now.
                App.Instance.Errors.Throw(new WolfErrorIncident(49, Lang.Tran("error-bundle-manifest", "error", errorMessage, null), e.Message + "\nJSON -> " + manifestContent));
            }
        }
    }

    /// <summary>
    /// Returns null for unknown ids and for any stored value that is not a BundleStatus.
    /// </summary>
    private BundleStatus GetBundleStatus(string id)
    {
        object status;
        this.bundleStates.TryGetValue(id, out status);
        return status as BundleStatus;
    }
    
    public bool HaveLoadedManifest()
    {
        return bundleStates.Count > 0;
    }

    /// <summary>
    /// Maps an id to the manifest name for the device's general LOD; if that name is absent, tries
    /// each level in Constants.LodLevels from last to first and takes the first present; if none
    /// match, it returns the device-LOD name, which then has no status.
    /// </summary>
    private string ResolveValidBundleName(string bundleId)
    {
        string bundleName = LODUtils.FormatForLOD(bundleId, WolfDevice.GeneralLOD);
        if (!bundleStates.ContainsKey(bundleName))
        {
            // OH NO! bundleName doesn't exist anymore
            // now we try all of the alternatives to see which bundle exists 
            ELODLevel[] lodLevels = Constants.LodLevels;
            for (int i = lodLevels.Length - 1; i >= 0; i--)
            {
                string testName = LODUtils.FormatForLOD(bundleId, lodLevels[i]);
                if (bundleStates.ContainsKey(testName))
                {
                    // ok, found a valid bundle name!!
                    bundleName = testName;
                    break;
                }
            }
        }
        return bundleName;
    }

    /// <summary>
    /// Runs on Session.Instance, so it follows that component's lifetime rather than this loader's.
    /// </summary>
    public Coroutine LoadRequiredPostLoginBundles()
    {
        var session = Session.Instance;
        return session.StartCoroutine(LoadRequiredPostLoginBundlesTask());
    }
    
    public static bool IsBundleCore(UnityAssetBundle bundle)
    {
        //core bundles cannot be in the asset server!
        return true;//useless now..
    }
    
    /// <summary>
    /// Needs a logged-in profile; loads, one at a time, each configured bundle that passes the core
    /// check and has either a negative auto-download priority or a forced requirement that
    /// evaluates true, then the custom font bundle for the current language.
    /// </summary>
    private IEnumerator LoadRequiredPostLoginBundlesTask()
    {
        if (AppConfig.ASSET_BUNDLES == false) yield break;
        if (Session.HasProfile == false)
        {
            Debug.LogError("You need to call this after login.");
            yield break;
        }
        Logger.LogCh("asset", "LoadRequiredPostLoginBundlesTask");
        var session = Session.Instance;
        int loadCount = 0;
        foreach (UnityAssetBundle bundleConfig in Config.UnityAssetBundles)
        {
            string reqId = bundleConfig.forcedPostLoginRequirement_id;
            RequirementTemplate req = null;
            if (string.IsNullOrEmpty(reqId) == false)
            {
                // A missing requirement id leaves req null, so only a negative priority can select
                // the bundle.
                req = Config.Shared.GetRequirementById(reqId);
            }
            if(IsBundleCore(bundleConfig) == false &&
               ((bundleConfig.autoDownloadPriority < 0) || (req != null && Requirements.Eval(req))))
            {
                loadCount++;
                Logger.LogCh("asset", "LoadRequiredPostLoginBundlesTask: loading " + bundleConfig.id);
                yield return session.StartCoroutine(LoadBundleWithDisplay(bundleConfig.id));
            }
        }
        //this may be null?
        UnityAsset customFont = FontReplacementSet.GetCustomFont(DeviceSettings.Language);
        if (customFont != null)
        {
            loadCount++;
            // The font's baked bundle has to be loaded before ResourceLoader can build the font
            // object from it.
            yield return session.StartCoroutine(LoadBundleWithDisplay(customFont.GetBakedBundle().id));
            GameObject customFontObject = ResourceLoader.Instance.Load(customFont, true) as GameObject;
            // Replacement runs only when the font object was actually loaded.
            if (customFontObject != null)
            {
                FontReplacementSet replacementSet = customFontObject.GetComponent<FontReplacementSet>();
                replacementSet.Replace();
            }
        }
        Logger.LogCh("asset", "LoadRequiredPostLoginBundlesTask ended, loaded " + loadCount + " bundles.");
    }

    /// <summary>
    /// Stopped through App.Instance because that is where LoadAutoDownloadBundles started it.
    /// </summary>
    public void ClearAutoDownloadTask()
    {
        if (this.autoDownloadTask != null)
        {
            App.Instance.StopCoroutine(this.autoDownloadTask);
            this.autoDownloadTask = null;
        }
    }

    public Coroutine LoadAutoDownloadBundles()
    {
        if(this.autoDownloadTask != null)
            return autoDownloadTask;
        this.autoDownloadTask = App.Instance.StartCoroutine(LoadAutoDownloadBundlesTask());
        return this.autoDownloadTask;
    }
    
    /// <summary>
    /// Loads bundles with a positive priority in ascending priority order, each awaited before the
    /// next; priorities 3, 1, 2 load in the order 1, 2, 3.
    /// </summary>
    private IEnumerator LoadAutoDownloadBundlesTask()
    {
        if (AppConfig.ASSET_BUNDLES == false) yield break;
        Logger.Log("asset", "LoadAutoDownloadBundlesTask");
        
        List<UnityAssetBundle> requiredBundles
            = Config.UnityAssetBundles.Where(b => b.autoDownloadPriority > 0 && !IsBundleCore(b)).ToList();
        requiredBundles.Sort((a, b) => a.autoDownloadPriority - b.autoDownloadPriority);

        var completedBundles = 0;
        foreach (UnityAssetBundle bundle in requiredBundles)
        {
            yield return LoadBundle(bundle.id);
            completedBundles += 1;
        }
        Logger.Log("asset","LoadAutoDownloadBundlesTask ended, loaded " + completedBundles);
    }

    /// <summary>
    /// With bundles disabled everything counts as loaded; otherwise a bundle counts only if its
    /// resolved name has a status holding a bundle.
    /// </summary>
    public bool IsBundleLoaded(string bundleId)
    {
        if (AppConfig.ASSET_BUNDLES == false) return true;
        string bundleName = ResolveValidBundleName(bundleId);
        BundleStatus status = GetBundleStatus(bundleName);
        return status != null && status.bundle != null;
    }

    /// <summary>
    /// Started on this component, so ResetDownloads stops it.
    /// </summary>
    public Coroutine LoadBundle(string bundleId, Action<float, float> onProgress = null, Action<string> onError = null)
    {
        return StartCoroutine(LoadBundleTask(bundleId, onProgress, onError));
    }

    /// <summary>
    /// Unloads every unloadable non-core configured bundle, except, when a session exists, the
    /// bundle used by the profile's canvas perk.
    /// </summary>
    public void UnloadBundles()
    {
        foreach (UnityAssetBundle bundleconfig in Config.Shared.unityAssetBundles)
        {
            UnityAssetBundle bakedBundle = Config.SharedBaked.GetUnityAssetBundleById(bundleconfig.id);
            // The baked config, when present, decides the core check, while the shared config
            // decides canUnload.
            if (!IsBundleCore(bakedBundle != null ? bakedBundle : bundleconfig))
            {
                if (bundleconfig.canUnload)
                {
                    if (Session.HasInstance)
                    {
                        PlayerPerks perks = Session.Instance.Profile.Perks;
                        CanvasConfig cc = perks.GetCanvasPerk();
                        // Without a canvas perk there is no bundle to keep loaded.
                        if (cc == null)
                        {
                            Unloadbundle(bundleconfig);
                        }
                        else if (cc.canvasAssetBundle != bundleconfig)
                        {
                            Unloadbundle(bundleconfig);
                        }
                    }
                    else
                    {
                        Unloadbundle(bundleconfig);
                    }
                }
            }
        }
    }

    private void Unloadbundle(UnityAssetBundle bundleconfig)
    {
        string bundleName = ResolveValidBundleName(bundleconfig.id);
        BundleStatus status = GetBundleStatus(bundleName);
        if (status != null)
        {
           status.Unload();
        }
    }


    /// <summary>
    /// Loads the parent chain first, recursively, skipping a parent that is the bundle itself, then
    /// downloads the bundle; a failed parent does not stop the child load, and the same callbacks
    /// also receive the parent's progress and errors.
    /// </summary>
    private IEnumerator LoadBundleTask(string bundleId, Action<float, float> onProgress, Action<string> onError)
    {
        // load parents first
        UnityAssetBundle bundleConfig = Config.SharedBaked.GetUnityAssetBundleById(bundleId);
        if (bundleConfig.parent != null && bundleConfig.parent.id != bundleId)
        {
            if (!IsBundleCore(bundleConfig.parent))
            {
                string parentResolvedBundleId = ResolveValidBundleName(bundleConfig.parent.id);
                BundleStatus status = GetBundleStatus(parentResolvedBundleId);
                if (status == null || status.bundle == null)
                {
                    yield return StartCoroutine(LoadBundleTask(bundleConfig.parent.id, onProgress, onError));
                }
            }
        }

        string resolvedBundleId = ResolveValidBundleName(bundleId);
        BundleStatus bundleStatus = GetBundleStatus(resolvedBundleId);
        // A null status means the id is not in the manifest or the manifest was never parsed.
        if (bundleStatus == null)
        {
            string errorStr = string.Format("CMS is referencing bundle '{0}', which does not exist in manifest '{1}' (or manifest not loaded yet?).",
                                            resolvedBundleId, "1.89.0.84");
            Logger.ErrorCh("resource", 13, errorStr);
            if(onError != null) onError(errorStr);
            yield break;
        }
        // Already loaded, so no download starts and no callbacks fire.
        if (bundleStatus.bundle != null) yield break;

        Logger.InfoCh("resource", "Loading bundle " + bundleId + " as " + resolvedBundleId);
        // Assigned just before the download so this call's callbacks replace any earlier ones on
        // the shared status.
        bundleStatus.OnProgress = onProgress;
        bundleStatus.OnError = onError;
        yield return StartCoroutine(bundleStatus.DownloadTask());
        
        // A final error after DownloadTask gives up, in addition to the per-attempt ones.
        if(bundleStatus.bundle == null)
        {
            if(onError != null) onError("Failed to download bundle: " + resolvedBundleId);
        }
    }
    
    /// <summary>
    /// Removes the dots from the version string and parses the digits, so a version such as 1.2.3
    /// gives 123; if parsing fails the result is 1. Downloads and cache checks both use it, so they
    /// always agree.
    /// </summary>
    static private int BUNDLE_CACHE_VERSION
    {
        get
        {
            int verNum;
            if (int.TryParse("1.89.0.84".Replace(".", string.Empty), out verNum))
            {
                return verNum;
            }
            return 1;
        }
    }

    /// <summary>
    /// Shows a transition screen while a bundle loads, with download text unless the bundle is
    /// cached for this version, and shows a disconnected dialog if any error was reported;
    /// onSuccess runs only when none was.
    /// </summary>
    public IEnumerator LoadBundleWithDisplay(string bundleId, Action onSuccess = null)
    {
        Logger.InfoCh("asset", "Loading bundle " + bundleId );
        Logger.InfoCh("asset", "Bundle caching enabled: " + Caching.enabled);
        Logger.InfoCh("asset", "Bundle caching ready: " + Caching.ready);
        Logger.InfoCh("asset", "Bundle expiration delay: " + Caching.expirationDelay);
        Logger.InfoCh("asset", "Bundle maximum disk space: " + Caching.maximumAvailableDiskSpace );
        Logger.InfoCh("asset", "Bundle free space: " + Caching.spaceFree );
        Logger.InfoCh("asset", "Bundle occupied space: " + Caching.spaceOccupied );
        

        if (IsBundleLoaded(bundleId))
        {
            Logger.InfoCh("asset", "Bundle " + bundleId + " is already loaded." );
            yield break;    //already loaded!
        }
        
        string validBundleName = ResolveValidBundleName(bundleId);
        Logger.InfoCh("asset", "Bundle " + bundleId + " resolved as " + validBundleName );

        BundleStatus status = GetBundleStatus(validBundleName);
        bool isCached = false;
        if (status != null)
        {
            // Same URL and version that DownloadTask passes to LoadFromCacheOrDownload, so a
            // cached bundle shows no download text and the progress delegate returns early.
            isCached = Caching.IsVersionCached(status.url, BundleLoader.BUNDLE_CACHE_VERSION);
            Logger.InfoCh("asset", "Bundle " + bundleId + " status obtained" );
            Logger.InfoCh("asset", "Bundle " + bundleId + " url " + status.url );
            Logger.InfoCh("asset", "Bundle " + bundleId + " is loading: " + status.isLoading );
        }
        else
        {
            Logger.InfoCh("asset", "Bundle " + bundleId + " status not found!" );
        }
        // Released after the load whether it succeeded or not.
        Transition.Lock transition = Transition.Show(TransitionType.AssetBundle);
        if (isCached == false)
        {
            Transition.SetText(Lang.Tran("loading-bundle"));
        }
        bool success = true;
        yield return LoadBundle(bundleId,
            delegate(float progress, float totalMB)
            {
                if (isCached) return;

                // Example: totalMB 2.0 and progress 0.25 show "0.5" downloaded of "2.0".
                if (totalMB > 0.0f)
                {
                    Transition.SetText(
                        Lang.Tran("loading-bundle-size", new Dictionary<string, string>
                        {
                            {"percent", StringUtils.Percent(progress, "###")},
                            {"total", totalMB.ToString("0.0")},
                            {"downloaded", (totalMB*progress).ToString("0.0")}
                        }, "Downloading [downloaded] of [total]MB"));
                }
                else
                {
                    Transition.SetText(
                        Lang.Tran("loading-bundle-percent", new Dictionary<string, string>
                        {
                            {"percent", StringUtils.Percent(progress, "###")}
                        }, "Downloading [percent]%"));
                }
                Transition.SetProgress(progress);

            },
            delegate(string errorStr)
            {
                // Set by any reported error, including a failed attempt that a later retry
                // recovers from, or a missing manifest entry.
                success = false;
                Logger.WarnCh("asset", "Error downloading bundle with display: ", errorStr);
            }
        );
        transition.Release();
        if (success)
        {
            Logger.InfoCh("asset", "LoadBundleWithDisplay success: " + bundleId );
            if (onSuccess != null) onSuccess();
        }
        else
        {
            App.Instance.Errors.ThrowNonCritical(Lang.Tran("dialog-disconnected", "Could not connect to server. Please check your internet connection."), null);
        }
    }

    /// <summary>
    /// Returns the named asset from its bundle, resolving the bundle name through the device LOD; a
    /// bundle that is not loaded gives null, and unless softFailure is set the app is also marked
    /// to restart and a BundleLoadingIncident is thrown.
    /// </summary>
    public UnityEngine.Object Load(UnityAsset asset, ELODLevel lodLevel, bool softFailure = false)
    {
        if (asset == null || string.IsNullOrEmpty(asset.id))
            return null;
        
        string assetId = asset.id;
        string bundleId = ResolveValidBundleName(asset.bundle_id);
        BundleStatus status = GetBundleStatus(bundleId);
        if (status == null || status.bundle == null)
        {
            if (!softFailure)
            {
                if (status == null)
                {
                    Logger.Warn("Bundle '" + bundleId + " has null status");
                }
                else if (status.bundle == null)
                {
                    Logger.Warn("Bundle '" + bundleId + " has null asset bundle");
                }
                Logger.Warn("Bundle '" + bundleId + "' has not been loaded to load '" + asset.id + "'! restarting...");
                App.Instance.Errors.RestartOnError = true;
                App.Instance.Errors.Throw(new BundleLoadingIncident(asset.bundle_id));
            }
            return null;
            
        }
        // Null when the bundle lacks the asset; only a warning is logged.
        UnityEngine.Object loadedAsset = status.bundle.LoadAsset(assetId);
        if (loadedAsset == null)
        {
            Logger.Warn("Bundle '" + bundleId + "' does not contain '" + asset.id + "'");
        }
        return loadedAsset;
    }
    /// <summary>
    /// Returns "&lt;version&gt;-&lt;platform&gt;.txt"; every platform other than Android uses the
    /// iOS file.
    /// </summary>
    public static string GetVersionFilenameForPlatform()
    {
        string platform = string.Empty;
        switch (Application.platform)
        {
        case RuntimePlatform.IPhonePlayer:
            {
                platform = "ios";
                break;
            }
        case RuntimePlatform.Android:
            {
                platform = "android";
                break;
            }
        default:
            {
                platform = "ios";
                break;
            }
        }
        return "1.89.0.84" + "-" + platform + ".txt";
    }

    /// <summary>
    /// Stops only coroutines started on this component, such as LoadBundle and DownloadTask, not
    /// those running on App or Session, and empties bundleStates so HaveLoadedManifest stays false
    /// until a manifest is parsed again.
    /// </summary>
    public void ResetDownloads()
    {
        StopAllCoroutines();
        bundleStates.Clear();
    }
}
