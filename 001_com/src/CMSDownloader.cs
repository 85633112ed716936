/*
 * Downloads and applies CMS config updates for each config handle, keyed by handle name.
 * RequestCMSUpdate adds a request to that handle's queue, and ProcessRequests runs only the head
 * of the queue in a coroutine. That coroutine tries a binary patch first, then a full .gz
 * download, then a GetCMSCommand RPC, moving to the next step whenever one yields nothing. A
 * result goes into the handle's pending list, and removing the finished request starts the next
 * queued one. ApplyPendingUpdates applies pending entries in order; a failed patch clears both
 * queues and asks again for the newest target as a full download.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.network;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.newsconfig;
using comms;
using raksha;
using UnityEngine;
using ReqGetCMSType = com.torvinex.wolf.commands.ReqGetCMS.CMSType;

public class CMSDownloader {
    private MonoBehaviour coroutineStarter;
    /// <summary>
    /// Requests not yet downloaded, one list per handle name and kept in arrival order. Only the
    /// head entry is being worked on at any time.
    /// </summary>
    private Dictionary<string, List<CMSUpdateRequest>> requestMap;
    /// <summary>
    /// Downloaded results waiting to be applied, one list per handle name, in the order their
    /// downloads finished.
    /// </summary>
    private Dictionary<string, List<CMSPendingUpdate>> pendingUpdateMap;

    private class CMSUpdateRequest {
        public ConfigHandleBase configHandle;
        public string fromVersion;
        public string toVersion;
        public string toHash;
        public Action onComplete;
        public bool immediate;
        public bool disablePatch;

        /// <summary>
        /// Set when the head request's coroutine starts, so that a later ProcessRequests call does
        /// not start the same request a second time.
        /// </summary>
        public bool processing;
    }

    /// <summary>
    /// The code that creates an entry sets exactly one of patchBytes, completeBytes or
    /// completeObject. ApplyPendingUpdates picks the apply path from whichever one is set.
    /// </summary>
    private class CMSPendingUpdate {
        public CMSUpdateRequest request;
        public byte[] patchBytes;
        public byte[] completeBytes;
        public RakshaDatabase completeObject;
    }

    public CMSDownloader(MonoBehaviour starter) {
        this.coroutineStarter = starter;
        this.requestMap = new Dictionary<string, List<CMSUpdateRequest>>();
        this.pendingUpdateMap = new Dictionary<string, List<CMSPendingUpdate>>();
    }

    /// <summary>
    /// Versions chain: fromVersion is the newest target already queued or pending, not the handle's
    /// live version. For example, with a request to v2 still queued, a new request for v3 gets
    /// fromVersion v2. That makes the v3 patch, if one is fetched, apply on top of v2.
    /// </summary>
    public void RequestCMSUpdate(ConfigHandleBase configHandle, string newVersion, string priorConfigMD5, string newConfigMD5, Action onApply, bool applyImmediately = false) {
        ReqGetCMSType cmsType = GetCMSTypeFromHandle(configHandle);
        Logger.InfoCh("config", cmsType.ToString() + ": Received request for version " + newVersion + " with hash " + newConfigMD5);

        List<CMSUpdateRequest> requestList = GetRequestListForHandle(configHandle, true);
        CMSUpdateRequest newRequest = new CMSUpdateRequest();
        newRequest.configHandle = configHandle;
        newRequest.fromVersion = GetCurrentVersion(configHandle);
        string currentHash = GetCurrentHash(configHandle);
        // A prior hash that matches the hash we will be at means the server's baseline is
        // ours, and only then is patching allowed. A null or empty prior hash, as RequestFallback
        // passes, always disables patching.
        bool isAppData = !String.IsNullOrEmpty(priorConfigMD5) && priorConfigMD5 == currentHash;
        // Patching also needs the binaryDiffs flag; RequestCanPatch checks further conditions
        // later.
        newRequest.disablePatch = !isAppData || !FeatureFlags.CheckFlag("binaryDiffs", false);
        newRequest.toVersion = newVersion;
        newRequest.toHash = newConfigMD5;
        newRequest.onComplete = onApply;
        newRequest.immediate = applyImmediately;
        requestList.Add(newRequest);

        // This starts a download only if the queue was empty or its head has not started yet.
        // Otherwise the new request waits until CompleteRequest removes the entries ahead of it.
        ProcessRequests(configHandle);
    }

    /// <summary>
    /// Each list's first entry is used only to reach its handle, because the dictionary key is the
    /// handle name, not the handle itself.
    /// </summary>
    public void ApplyAllPendingUpdates() {
        foreach (List<CMSPendingUpdate> updateList in this.pendingUpdateMap.Values) {
            if (updateList.Count > 0) {
                CMSPendingUpdate pending = updateList[0];
                ApplyPendingUpdates(pending.request.configHandle);
            }
        }
    }

    /// <summary>
    /// Applies everything downloaded for one handle, in order, and calls each request's onComplete
    /// after its entry is applied. Entries sitting before the newest full copy are never applied.
    /// On a failed patch the remaining entries are handed to RequestFallback instead of being
    /// applied.
    /// </summary>
    public void ApplyPendingUpdates(ConfigHandleBase configHandle) {
        float applyStartTime = Time.realtimeSinceStartup;
        ReqGetCMSType cmsType = GetCMSTypeFromHandle(configHandle);
        List<CMSPendingUpdate> updateList = GetUpdateListForHandle(configHandle, false);
        if (updateList == null || updateList.Count <= 0) {
            return;
        }

        // Check for a complete download. If found, drop the updates before it.
        int completeIndex = updateList.FindLastIndex(x => x.completeBytes != null || x.completeObject != null);
        if (completeIndex >= 0) {
            // Create an aggregator to call each onComplete action for all
            // downloads that complete this one.
            CMSPendingUpdate update = updateList[completeIndex];
            Action completeAggregator = null;
            // Count is completeIndex + 1, so the callbacks come from every entry up to and
            // including the full copy. For example, with [patch A, full B, patch C], completeIndex
            // is 1. B's onComplete becomes A's callback plus B's, then A is removed, leaving [B,
            // C].
            completeAggregator = this.AggregateCompleteCallbacks(completeAggregator, updateList, completeIndex + 1);
            update.request.onComplete = completeAggregator;
            updateList.RemoveRange(0, completeIndex);
        }

        // Apply any updates.
        while (updateList.Count > 0) {
            CMSPendingUpdate pending = updateList[0];
            if (pending.patchBytes != null) {
                Logger.InfoCh("config", cmsType.ToString() + ": Attempting to apply patch from " + pending.request.fromVersion + " to " + pending.request.toVersion);
                // TryApplyPatch gets the target hash, so a patch that produces data not matching
                // toHash can count as a failure here.
                if (!configHandle.TryApplyPatch(pending.request.fromVersion, pending.request.toVersion, pending.patchBytes, pending.request.toHash)) {
                    Logger.InfoCh("config", cmsType.ToString() + ": Failed to patch from " + pending.request.fromVersion + " to " + pending.request.toVersion);
                    // RequestFallback clears this list and the request queue, so breaking right
                    // after is required. The failed entry's onComplete is not called here; it is
                    // folded into the fallback request's callback.
                    RequestFallback(pending.request.configHandle);
                    TrackAnalyticsEvent(pending.request, "cmspatchapplyfailed");
                    break;
                }
                TrackAnalyticsEvent(pending.request, "cmspatchapply");
            }
            else if (pending.completeBytes != null) {
                Logger.InfoCh("config", cmsType.ToString() + ": Applying bytes for " + pending.request.toVersion);
                pending.request.configHandle.SetAndSave(pending.completeBytes);
                TrackAnalyticsEvent(pending.request, "cmsbytesapply");
            }
            else if (pending.completeObject != null) {
                // We only support objects on handles that use object serialization.
                Logger.InfoCh("config", cmsType.ToString() + ": Applying object for " + pending.request.toVersion);
                ConfigHandleBase handle = pending.request.configHandle;
                switch (cmsType) {
                case ReqGetCMSType.GameConfig:
                    ((GameConfigHandle)handle).Set((com.torvinex.wolf.config.GameConfig)pending.completeObject, (byte[])null);
                    break;
                case ReqGetCMSType.LangConfig:
                    ((LangConfigHandle)handle).Set((com.torvinex.wolf.langconfig.LangConfig)pending.completeObject, null);
                    break;
                case ReqGetCMSType.LiveConfig:
                    ((LiveConfigHandle)handle).Set((com.torvinex.wolf.liveconfig.LiveConfig)pending.completeObject, null);
                    break;
                case ReqGetCMSType.NewsConfig:
                    ((NewsConfigHandle)handle).Set((com.torvinex.wolf.newsconfig.NewsConfig)pending.completeObject, null);
                    break;
                }
                TrackAnalyticsEvent(pending.request, "cmsrpcapply");
            }

            // When this entry is a full copy found above, its onComplete now also runs the
            // callbacks of the dropped entries.
            if (pending.request.onComplete != null) {
                pending.request.onComplete();
            }
            // The entry is removed only after it is applied and its callback has run, so a failure
            // leaves it for RequestFallback to gather.
            updateList.RemoveAt(0);
        }
        float applyEndTime = Time.realtimeSinceStartup;
        Logger.InfoCh("config", cmsType.ToString() + ": Application took " + (applyEndTime - applyStartTime).ToString() + " seconds");
    }

    /// <summary>
    /// Serialises the work per handle: at most one download chain runs at a time. The next chain is
    /// started from CompleteRequest.
    /// </summary>
    private void ProcessRequests(ConfigHandleBase configHandle) {
        List<CMSUpdateRequest> requestList = this.GetRequestListForHandle(configHandle, false);
        if (requestList != null && requestList.Count > 0) {
            CMSUpdateRequest request = requestList[0];
            if (!request.processing) {
                request.processing = true;
                coroutineStarter.StartCoroutine(this.TryDownloadPatch(request));
            }
        }
    }

    private IEnumerator TryDownloadPatch(CMSUpdateRequest request) {
        // Applies results already downloaded before starting this download, so an immediate
        // request does not leave older pending updates waiting.
        if (request.immediate) {
            ApplyPendingUpdates(request.configHandle);
        }

        if (this.RequestCanPatch(request)) {
            ReqGetCMSType cmsType = GetCMSTypeFromHandle(request.configHandle);
            // Non-empty patch bytes become a pending patch. Null or empty bytes start a full
            // download instead, which goes on without this coroutine waiting for it.
            yield return coroutineStarter.StartCoroutine(this.DownloadCMSPatch(cmsType, request.fromVersion, request.toVersion, (byte[] patchBytes) => {
                if (patchBytes != null && patchBytes.Length > 0) {
                    Logger.InfoCh("config", cmsType.ToString() + ": Patched received from " + request.fromVersion + " to " + request.toVersion);
                    CMSPendingUpdate pendingUpdate = new CMSPendingUpdate();
                    pendingUpdate.request = request;
                    pendingUpdate.patchBytes = patchBytes;
                    List<CMSPendingUpdate> updateList = this.GetUpdateListForHandle(request.configHandle, true);
                    updateList.Add(pendingUpdate);
                    this.CompleteRequest(request);
                }
                else {
                    coroutineStarter.StartCoroutine(this.TryDownloadCMS(request));
                }
            }));
            // This event is sent once the patch download finishes, whether or not the bytes were
            // usable.
            TrackAnalyticsEvent(request, "cmspatchattempted");
        }
        else {
            yield return coroutineStarter.StartCoroutine(this.TryDownloadCMS(request));
            TrackAnalyticsEvent(request, "cmspatchnotattempted");
        }
    }

    /// <summary>
    /// Gives the newest version this handle is headed to. Queued requests win over pending updates
    /// because they were requested later. Null means nothing is in flight, and callers then use the
    /// handle's own Version and DataHash.
    /// </summary>
    private CMSUpdateRequest GetCurrentRequest(ConfigHandleBase configHandle) {
        // The current target update should be the last entry in our request or pending update list, or nil if
        // we're not updating.
        List<CMSUpdateRequest> requestList = GetRequestListForHandle(configHandle, false);
        if (requestList != null && requestList.Count > 0) {
            return requestList[requestList.Count - 1];
        }

        List<CMSPendingUpdate> updateList = GetUpdateListForHandle(configHandle, false);
        if (updateList != null && updateList.Count > 0) {
            CMSPendingUpdate update = updateList[updateList.Count - 1];
            return update.request;
        }
        return null;
    }

    public string GetCurrentVersion(ConfigHandleBase configHandle) {
        CMSUpdateRequest request = this.GetCurrentRequest(configHandle);
        if (request != null) {
            return request.toVersion;
        }
        else {
            return configHandle.Version;
        }
    }

    private string GetCurrentHash(ConfigHandleBase configHandle) {
        CMSUpdateRequest request = this.GetCurrentRequest(configHandle);
        if (request != null) {
            return request.toHash;
        }
        else {
            return configHandle.DataHash;
        }
    }
    
    /// <summary>
    /// Every check must pass for a patch to be tried; otherwise the full config is downloaded.
    /// </summary>
    private bool RequestCanPatch(CMSUpdateRequest request) {
        // Cannot patch if this flag is off.
        if (!FeatureFlags.CheckFlag("cmsPatches", false)) {
            return false;
        }

        // Cannot patch if explicitly disabled.
        if (request.disablePatch) {
            return false;
        }

        // Cannot patch if this config handle doesn't support patching.
        if (!request.configHandle.CanPatch()) {
            return false;
        }
        
        // Cannot patch if we don't have a target version hash.
        if (string.IsNullOrEmpty(request.toHash)) {
            return false;
        }
        
        // If we're going from a build to another build, or from a test to another test, we're okay.
        int fromTestDelimiter = request.fromVersion.LastIndexOf("+");
        string fromTestString = fromTestDelimiter >= 0 ? request.fromVersion.Substring(fromTestDelimiter) : string.Empty;
        int toTestDelimiter = request.toVersion.LastIndexOf("+");
        string toTestString = toTestDelimiter >= 0 ? request.toVersion.Substring(toTestDelimiter) : string.Empty;
        if (fromTestString != toTestString) {
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Unlike the patch step, only a null result goes on to the RPC; any non-null array is queued
    /// as a full copy.
    /// </summary>
    private IEnumerator TryDownloadCMS(CMSUpdateRequest request) {
        ReqGetCMSType cmsType = GetCMSTypeFromHandle(request.configHandle);
        yield return coroutineStarter.StartCoroutine(this.DownloadCMS(cmsType, request.toVersion,
            delegate(byte[] configBytes) {
                if (configBytes != null) {
                    Logger.InfoCh("config", cmsType.ToString() + ": Received " + request.toVersion + " from Download");
                    CMSPendingUpdate pendingUpdate = new CMSPendingUpdate();
                    pendingUpdate.request = request;
                    pendingUpdate.completeBytes = configBytes;
                    List<CMSPendingUpdate> updateList = this.GetUpdateListForHandle(request.configHandle, true);
                    updateList.Add(pendingUpdate);
                    this.CompleteRequest(request);
                }
                else {
                    Logger.InfoCh("config", cmsType.ToString() + ": Requesting CMS from RPC");
                    this.TryRequestCMSFromRPC(request);
                }
            }
        ));
    }

    /// <summary>
    /// The last step of the chain. Here the request completes even when nothing arrives, so the
    /// handle's queue keeps moving.
    /// </summary>
    private void TryRequestCMSFromRPC(CMSUpdateRequest request) {
        ReqGetCMSType cmsType = GetCMSTypeFromHandle(request.configHandle);
        GetCMSCommand.CreateAndEnqueue(cmsType, request.toVersion, new Action<RespGetCMS>(delegate(RespGetCMS resp) {
            RakshaDatabase database = null;
            bool isFatalError = false;
            switch (cmsType) {
                case ReqGetCMSType.GameConfig:
                    database = resp.gameConfig;
                    // A missing game or lang config is logged as an error. A missing live or news
                    // config is only a warning.
                    isFatalError = true;
                    break;
                case ReqGetCMSType.LangConfig:
                    database = resp.langConfig;
                    isFatalError = true;
                    break;
                case ReqGetCMSType.LiveConfig:
                    database = resp.liveConfig;
                    break;
                case ReqGetCMSType.NewsConfig:
                    database = resp.newsConfig;
                    break;
            }

            if (database != null) {
                Logger.InfoCh("config", cmsType.ToString() + ": Received " + request.toVersion + " from GetCMSCommand");
                CMSPendingUpdate pendingUpdate = new CMSPendingUpdate();
                pendingUpdate.request = request;
                pendingUpdate.completeObject = database;
                List<CMSPendingUpdate> updateList = this.GetUpdateListForHandle(request.configHandle, true);
                updateList.Add(pendingUpdate);
            }
            else {
                string errStr = cmsType.ToString() + ": Error getting from GetCMSCommand";
                if (isFatalError) {
                    Logger.ErrorCh("config", 75, errStr);
                }
                else {
                    Logger.WarnCh("config", errStr);
                }
                TrackAnalyticsEvent(request, "cmsfailed");
            }

            // On failure no pending entry is added, so ApplyPendingUpdates has nothing to apply
            // and this request's onComplete is never called.
            this.CompleteRequest(request);
        }));
    }

    private IEnumerator DownloadCMS(ReqGetCMSType cmsType, string version, Action<byte[]> completeAction) {
        string url = GetCMSURL(cmsType, version);
        Logger.InfoCh("config", cmsType.ToString() + ": Getting " + version + " from " + url);
        yield return coroutineStarter.StartCoroutine(this.DownloadCMSDataFromURL(url, completeAction));
    }
    
    private IEnumerator DownloadCMSPatch(ReqGetCMSType cmsType, string oldVersion, string newVersion, Action<byte[]> completeAction) {
        string url = GetCMSPatchURL(cmsType, oldVersion, newVersion);
        Logger.InfoCh("config", cmsType.ToString() + ": Getting patch from " + oldVersion + " to " + newVersion + " from " + url);
        yield return coroutineStarter.StartCoroutine(this.DownloadCMSDataFromURL(url, completeAction));    
    }
    
    private string GetCMSURL(ReqGetCMSType cmsType, string version) {
        // The configured template has its "[CONFIG]" token replaced by the CMS type name. The
        // escaped version plus ".gz" is appended, and that ending is what makes
        // DownloadCMSDataFromURL decompress the result.
        return AppConfig.Selected().cmsDownloadUrl.Replace("[CONFIG]", cmsType.ToString()) +
            WWW.EscapeURL(version) + ".gz";
    }

    private string GetCMSPatchURL(ReqGetCMSType cmsType, string oldVersion, string newVersion) {
        // The patch URL has no ".gz" ending, so patch bytes reach the caller exactly as
        // downloaded.
        return AppConfig.Selected().cmsDiffUrl.Replace("[CONFIG]", cmsType.ToString()) +
            WWW.EscapeURL(oldVersion) + "/" + WWW.EscapeURL(newVersion);
    }

    private IEnumerator DownloadCMSDataFromURL(string url, Action<byte[]> completeAction) {
        // With no callback the download is skipped entirely, because nobody could receive its
        // result.
        if (completeAction == null) {
            yield break;
        }
        yield return coroutineStarter.StartCoroutine(WWWHelper.Download(url,
            delegate(WWW www) {
                // Callers see a network error or no response as null, which sends them to their
                // next fallback step.
                if (www == null || !string.IsNullOrEmpty(www.error)) {
                    completeAction(null);
                }
                else {
                    byte[] bytes = www.bytes;
                    if (bytes != null && url.EndsWith(".gz")) {
                        try {
                            bytes = NetworkUtils.Decompress(bytes);
                        }
                        catch (Exception) {
                            // Data that fails to decompress is reported as null, the same as a
                            // failed download.
                            bytes = null;
                        }
                    }
                    completeAction(bytes);
                }
            }, 3));
    }

    private List<CMSUpdateRequest> GetRequestListForHandle(ConfigHandleBase configHandle, bool canCreate) {
        List<CMSUpdateRequest> requestList;
        // With canCreate false a missing list comes back as null, so callers check for null before
        // using it.
        if (!this.requestMap.TryGetValue(configHandle.Name, out requestList) && canCreate) {
            requestList = new List<CMSUpdateRequest>();
            this.requestMap[configHandle.Name] = requestList;
        }
        return requestList;
    }

    private List<CMSPendingUpdate> GetUpdateListForHandle(ConfigHandleBase configHandle, bool canCreate) {
        List<CMSPendingUpdate> updateList;
        if (!this.pendingUpdateMap.TryGetValue(configHandle.Name, out updateList) && canCreate) {
            updateList = new List<CMSPendingUpdate>();
            this.pendingUpdateMap[configHandle.Name] = updateList;
        }
        return updateList;
    }

    /// <summary>
    /// Removing the request before ProcessRequests runs is what moves the queue forward. Applying
    /// first for immediate requests means the new data is in place before the next download starts.
    /// </summary>
    private void CompleteRequest(CMSUpdateRequest request) {
        List<CMSUpdateRequest> requestList = this.GetRequestListForHandle(request.configHandle, false);
        requestList.Remove(request);
        if (request.immediate) {
            this.ApplyPendingUpdates(request.configHandle);
        }
        this.ProcessRequests(request.configHandle);
    }

    /// <summary>
    /// Gives up on the queued chain. It restarts with one full download of the newest target, which
    /// is carried over along with every waiting callback.
    /// </summary>
    private void RequestFallback(ConfigHandleBase configHandle) {
        // Find the current target.
        List<CMSUpdateRequest> requestList = GetRequestListForHandle(configHandle, false);
        List<CMSPendingUpdate> updateList = GetUpdateListForHandle(configHandle, false);
        string fallbackVersion;
        // Queued requests are newer than pending updates, so the last queued one is the target
        // whenever any exist.
        if (requestList != null && requestList.Count > 0) {
            CMSUpdateRequest request = requestList[requestList.Count - 1];
            fallbackVersion = request.toVersion;
        }
        else {
            CMSPendingUpdate update = updateList[updateList.Count - 1];
            fallbackVersion = update.request.toVersion;
        }

        // Track all subsequent completion calls requested by any downloads and immediate flags
        Action completeAggregator = null;
        // Counts cover whole lists, so every callback from both lists, including the failed patch,
        // is merged into one.
        completeAggregator = this.AggregateCompleteCallbacks(completeAggregator, updateList, updateList.Count);
        completeAggregator = this.AggregateCompleteCallbacks(completeAggregator, requestList, requestList.Count);
        bool applyImmediately = updateList.Find(x => x.request.immediate) != null || requestList.Find(x => x.immediate) != null;

        // Completely clear out our lists.
        requestList.Clear();
        updateList.Clear();

        // Request an update to the current cms.
        this.RequestCMSUpdate(configHandle, fallbackVersion, null, null, completeAggregator, applyImmediately);
    }

    /// <summary>
    /// Delegates are combined in list order, so the callbacks later run in the same order they were
    /// requested.
    /// </summary>
    private Action AggregateCompleteCallbacks(Action aggregator, List<CMSPendingUpdate> updateList, int count) {
        for (int i = 0; i < count; i++) {
            Action completeAction = updateList[i].request.onComplete;
            if (completeAction != null) {
                aggregator += completeAction;
            }
        }
        return aggregator;
    }

    /// <summary>
    /// Same merge as the overload above, read from queued requests instead of pending updates.
    /// </summary>
    private Action AggregateCompleteCallbacks(Action aggregator, List<CMSUpdateRequest> requestList, int count) {
        for (int i = 0; i < count; i++) {
            Action completeAction = requestList[i].onComplete;
            if (completeAction != null) {
                aggregator += completeAction;
            }
        }
        return aggregator;
    }

    private ReqGetCMSType GetCMSTypeFromHandle(ConfigHandleBase configHandle) {
        // The type is chosen from the handle's Name alone. An unknown name is treated as
        // GameConfig after a warning.
        switch (configHandle.Name) {
            case "gameconfig":
                return ReqGetCMSType.GameConfig;
            case "langconfig":
                return ReqGetCMSType.LangConfig;
            case "liveconfig":
                return ReqGetCMSType.LiveConfig;
            case "newsconfig":
                return ReqGetCMSType.NewsConfig;
            default:
                Debug.LogWarning("unknown handle type: " + configHandle.Name);
                return ReqGetCMSType.GameConfig;
        }
    }
    
    /// <summary>
    /// Every event carries the CMS type together with the request's target and starting versions.
    /// </summary>
    private void TrackAnalyticsEvent(CMSUpdateRequest request, string eventName) {
        string packagedEventName = eventName;
        Dictionary<string, string> data = new Dictionary<string, string>();
        data.Add("cms_type", GetCMSTypeFromHandle(request.configHandle).ToString());
        data.Add("cms_version", request.toVersion);
        data.Add("cms_old_version", request.fromVersion);
        Analytics.TrackEvent(packagedEventName, data);
    }
}
