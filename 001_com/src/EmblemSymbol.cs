/*
 * Renders a flag, emblem or avatar into a UI texture and/or a renderer, and can follow session
 * events so the image redraws itself. Setup overloads build a pool id from asset ids and the
 * output size. If the resource pool already retains a texture under that id, it is shown at once;
 * otherwise an EmblemSetup is queued in pendingSetup. Update hands the queued setup to
 * EmblemSetup.Process, which waits for the loader's per-tick budget, loads the source textures and
 * calls SetupInternal to bake them through a material into a new Texture2D. SetTexture swaps the
 * shown texture, releasing the old one to the pool and retaining the new one. In auto mode, Start
 * subscribes to profile, alliance or world events; the handlers only set dirtyAuto, and the next
 * Update redraws.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using System;

[ExecuteInEditMode]
public class EmblemSymbol : MonoBehaviour, ISerializationCallbackReceiver, Symbolic
{
    /// <summary>
    /// Sent to the emblem material as _LightRect (x, y, width, height) on every emblem bake; the
    /// default covers the whole unit square.
    /// </summary>
    public Rect LightRect = new Rect(0f, 0f, 1f, 1f);
    /// <summary>
    /// Selects which events SetupAutoMode subscribes to and which source UpdateAutoMode draws;
    /// Disable matches no switch case, so nothing is subscribed or drawn automatically.
    /// </summary>
    public FlagSymbolAutoMode AutoMode;
    public Texture2D FlagLight;
    /// <summary>
    /// Sent as _LightBias, together with FlagLight as _LightTexture, only on the emblem path and
    /// never for avatars.
    /// </summary>
    public Color FlagLightBias;
    public UITexture InnerTexture;
    /// <summary>
    /// Shown or hidden by SetFrameFromHonor together with InnerMarker; OnSymbolUpdated stacks both
    /// depths above InnerTexture.
    /// </summary>
    public UITexture InnerFrame;
    public UISprite InnerMarker;
    /// <summary>
    /// When true, the large frame and marker images are preferred and the small ones are the
    /// fallback; when false, the order is reversed.
    /// </summary>
    public bool LargeFrame;
    /// <summary>
    /// Used as both the pattern rect and the decal rect for alliance emblems in SetAllianceEmblem.
    /// </summary>
    public Rect EmblemRect = new Rect(0f, 0f, 1f, 1f);
    public Rect PatternRect = new Rect(0f, 0f, 1f, 1f);
    /// <summary>
    /// Base depth; OnSymbolUpdated numbers the present widgets consecutively from this value.
    /// </summary>
    public int WidgetDepth = 60;
    /// <summary>
    /// The texture currently shown and retained in the resource pool; it is released when
    /// SetTexture replaces it and in OnDestroy.
    /// </summary>
    Texture retainedTexture;
    Texture retainedFrameTexture;
    public Shader InnerEmblemShader;
    public Shader InnerAvatarShader;
    /// <summary>
    /// Created in Awake only when InnerEmblemShader is assigned; SetupInternal uses it for every
    /// non-avatar bake.
    /// </summary>
    Material emblemMaterial;
    Material avatarMaterial;

    public Renderer TargetRenderer;
    /// <summary>
    /// When set, SetTexture assigns a fresh copy of this material to TargetRenderer each time
    /// before setting its main texture.
    /// </summary>
    public Material TargetRendererMaterial;

    /// <summary>
    /// Set by the event handlers and cleared by Update, so several events in one frame cause a
    /// single UpdateAutoMode call.
    /// </summary>
    private bool dirtyAuto = false;

    /// <summary>
    /// Widgets tinted with the pattern colours (or their complements) after each bake in
    /// SetupInternal.
    /// </summary>
    [SerializeField]
    private UIWidget[] colour1;
    [SerializeField]
    private UIWidget[] colour2;
    [SerializeField]
    private UIWidget[] complementColour1;
    [SerializeField]
    private UIWidget[] complementColour2;

    /// <summary>
    /// Builds the per-instance materials before any bake can run and assigns the initial widget
    /// depths.
    /// </summary>
    void Awake()
    {
        if (InnerTexture == null)
            InnerTexture = GetComponentInChildren<UITexture>();

        if (InnerEmblemShader)
            emblemMaterial = new Material(InnerEmblemShader);

        // Falls back to Unlit/Texture so that avatar setups still have a material when no shader
        // is assigned.
        if (InnerAvatarShader == null)
            InnerAvatarShader = Shader.Find("Unlit/Texture");

        if (InnerAvatarShader != null)
            avatarMaterial = new Material(InnerAvatarShader);

        OnSymbolUpdated();
    }

    void OnEnable()
    {
    }


    /// <summary>
    /// Runs once after Awake, so the materials exist before the first automatic bake.
    /// </summary>
    void Start()
    {
        SetupAutoMode();
    }

	public void OnBeforeSerialize(){}
	public void OnAfterDeserialize() {}

    /// <summary>
    /// Gives each present widget the next depth, skipping absent ones: with WidgetDepth 60 and no
    /// InnerFrame, InnerTexture gets 60 and InnerMarker gets 61.
    /// </summary>
    public void OnSymbolUpdated()
    {
        int depth = WidgetDepth;

        if (InnerTexture)
            InnerTexture.depth = depth++;

        if (InnerFrame)
            InnerFrame.depth = depth++;

        if (InnerMarker)
            InnerMarker.depth = depth++;
    }

    void OnDestroy()
    {
        // TeardownAutoMode dereferences Session.Instance.Profile, so it runs only while the
        // session and profile still exist.
        if (Session.Exists && Session.Instance.Profile != null)
            TeardownAutoMode();

        GameObjectUtils.Destroy(emblemMaterial);

        // The pool release is skipped when no ResourceLoader instance remains.
        if (retainedTexture && ResourceLoader.HasInstance())
            ResourceLoader.Instance.Pool.Release(retainedTexture);
    }

    /// <summary>
    /// Subscribes HandleAutoFlagChange or HandleAllianceMembershipChanged to whatever AutoMode
    /// depends on, then draws once through UpdateAutoMode. The objects are looked up here and again
    /// in TeardownAutoMode rather than stored.
    /// </summary>
    private void SetupAutoMode()
    {
        {
            var myAlliance = Session.Instance.MyAlliance;
            var userProfile = Session.Instance.Profile;

            switch(AutoMode)
            {
                case FlagSymbolAutoMode.MyPersonalFlag:
                {
                    // A personal flag is redrawn on membership changes and on flag changes of both
                    // the player and the player's current alliance.
                    userProfile.AllianceMembershipChanged += HandleAutoFlagChange;
                    userProfile.Info.FlagUpdated += HandleAutoFlagChange;
                    if(myAlliance != null)
                        myAlliance.Info.FlagUpdated += HandleAutoFlagChange;
                    break;
                }
                case FlagSymbolAutoMode.MyAllianceFlag:
                {
                    userProfile.AllianceMembershipChanged += HandleAutoFlagChange;
                    userProfile.AllianceMembershipChanged += HandleAutoFlagChange;
                    if(myAlliance != null)
                        myAlliance.Info.FlagUpdated += HandleAutoFlagChange;
                    break;
                }
                case FlagSymbolAutoMode.RivalAlliance:
                {
                    userProfile.AllianceMembershipChanged += HandleAutoFlagChange;
                    // GetWarStage may return null when there is no current war stage.
                    var contestStage = userProfile.Contests.GetWarStage(RelicUtils.GetContestTypeForUIMagic());
                    // With no rival alliance, only membership changes are watched.
                    var rivalAlliance = contestStage != null ? contestStage.GetRivalAlliance() : null;
                    if(rivalAlliance != null)
                        rivalAlliance.Info.FlagUpdated += HandleAutoFlagChange;
                    break;
                }
                case FlagSymbolAutoMode.CanvasPersonalFlag:
                {
                    // Canvas modes follow the defensive owner of the current world; nothing is
                    // subscribed when there is no world view or world.
                    var worldView = WorldView.Current;
                    if(worldView != null && worldView.World != null)
                    {
                        var defOwner = worldView.World.DefensiveOwner;
                        if(defOwner.PlayerInfo != null)
                        {
                            var owner = defOwner.PlayerInfo.Profile;
                            if(owner != null)
                            {
                                owner.Info.FlagUpdated += HandleAutoFlagChange;
                                if(owner.Alliance != null && owner.Alliance.Info != null)
                                    owner.Alliance.Info.FlagUpdated += HandleAutoFlagChange;
                            }
                        }
                    }
                    break;
                }
                case FlagSymbolAutoMode.CanvasAllianceFlag:
                {
                    var worldView = WorldView.Current;
                    if(worldView != null && worldView.World != null)
                    {
                        var defOwner = worldView.World.DefensiveOwner;
                        if(defOwner.PlayerInfo != null)
                        {
                            var alliance = defOwner.PlayerInfo.Alliance;
                            if(alliance != null)
                            {
                                if(alliance != null && alliance.Info != null)
                                    alliance.Info.FlagUpdated += HandleAutoFlagChange;
                            }

                            // When the defending owner is the user, membership changes are also
                            // watched, so joining or leaving an alliance triggers a redraw.
                            if(defOwner.IsUserPlayer())
                            {
                                userProfile.AllianceMembershipChanged += HandleAllianceMembershipChanged;
                            }
                        }
                    }
                    break;
                }
            }
        }
        UpdateAutoMode();
    }

    private void TeardownAutoMode()
    {
        var myAlliance = Session.Instance.MyAlliance;
        var userProfile = Session.Instance.Profile;

        // Removed up front for every mode, because three of the modes add this handler in
        // SetupAutoMode.
        userProfile.AllianceMembershipChanged -= HandleAutoFlagChange;

        switch(AutoMode)
        {
            case FlagSymbolAutoMode.MyPersonalFlag:
            {
                userProfile.Info.FlagUpdated -= HandleAutoFlagChange;
                if(myAlliance != null)
                    myAlliance.Info.FlagUpdated -= HandleAutoFlagChange;
                break;
            }
            case FlagSymbolAutoMode.MyAllianceFlag:
            {
                if(myAlliance != null)
                    myAlliance.Info.FlagUpdated -= HandleAutoFlagChange;
                break;
            }
            case FlagSymbolAutoMode.RivalAlliance:
            {
                var contestStage = userProfile.Contests.GetWarStage(RelicUtils.GetContestTypeForUIMagic());
                var rivalAlliance = contestStage != null ? contestStage.GetRivalAlliance() : null;
                if(rivalAlliance != null)
                    rivalAlliance.Info.FlagUpdated -= HandleAutoFlagChange;
                break;
            }
            case FlagSymbolAutoMode.CanvasPersonalFlag:
            {
                var worldView = WorldView.Current;
                if(worldView != null && worldView.World != null)
                {
                    var defOwner = worldView.World.DefensiveOwner;
                    if(defOwner.PlayerInfo != null)
                    {
                        var owner = defOwner.PlayerInfo.Profile;
                        if(owner != null)
                        {
                            owner.Info.FlagUpdated -= HandleAutoFlagChange;
                            if(owner.Alliance != null && owner.Alliance.Info != null)
                                owner.Alliance.Info.FlagUpdated -= HandleAutoFlagChange;
                        }
                    }
                }
                break;
            }
            case FlagSymbolAutoMode.CanvasAllianceFlag:
            {
                var worldView = WorldView.Current;
                if(worldView != null && worldView.World != null)
                {
                    var defOwner = worldView.World.DefensiveOwner;
                    if(defOwner.PlayerInfo != null)
                    {
                        var alliance = defOwner.PlayerInfo.Alliance;
                        if(alliance != null)
                        {
                            alliance.Info.FlagUpdated -= HandleAutoFlagChange;
                        }
                        if(defOwner.IsUserPlayer())
                        {
                            userProfile.AllianceMembershipChanged -= HandleAllianceMembershipChanged;
                        }
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Resolves the current source for AutoMode and passes it to the matching Setup overload.
    /// MyAllianceFlag with no alliance leaves the current image unchanged, and a null rival
    /// alliance reaches Setup(Alliance), which ignores it.
    /// </summary>
    private void UpdateAutoMode()
    {
        var myAlliance = Session.Instance.MyAlliance;
        var userProfile = Session.Instance.Profile;

        switch(AutoMode)
        {
            case FlagSymbolAutoMode.MyPersonalFlag:
            {
                Setup(userProfile);
                break;
            }
            case FlagSymbolAutoMode.MyAllianceFlag:
            {
                if(myAlliance != null)
                    Setup(myAlliance);
                break;
            }
            case FlagSymbolAutoMode.RivalAlliance:
            {
                var contestStage = userProfile.Contests.GetWarStage(RelicUtils.GetContestTypeForUIMagic());
                Setup(contestStage != null ? contestStage.GetRivalAlliance() : null);
                break;
            }
            case FlagSymbolAutoMode.CanvasPersonalFlag:
            {
                var worldView = WorldView.Current;
                if(worldView != null && worldView.World != null)
                {
                    var defOwner = worldView.World.DefensiveOwner;
                    if(defOwner.PlayerInfo != null && defOwner.PlayerInfo.Profile != null)
                    {
                        Setup(defOwner.PlayerInfo.Profile);
                    }
                    else
                    {
                        // With no owner profile, a random personal flag seeded by this component's
                        // hash code is drawn instead.
                        SetRandomFlag();
                    }
                }
                break;
            }
            case FlagSymbolAutoMode.CanvasAllianceFlag:
            {
                var worldView = WorldView.Current;
                if(worldView != null && worldView.World != null)
                {
                    var defOwner = worldView.World.DefensiveOwner;
                    Alliance defAlli = null;

                    if(defOwner.IsUserPlayer())
                    {
                        // For the user's own canvas, the alliance comes from the session profile
                        // rather than from the owner's player info.
                        defAlli = userProfile.Alliance;
                    }
                    else if(defOwner.PlayerInfo != null && defOwner.PlayerInfo.Alliance != null)
                    {
                        defAlli = defOwner.PlayerInfo.Alliance;
                    }

                    if(defAlli != null)
                    {
                        Setup(defAlli);
                    }
                    else
                    {
                        // With no alliance, the image is cleared rather than left showing a
                        // previous flag.
                        SetDisabled();
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Applies an automatic redraw before processing the pending setup, so a Setup issued by
    /// UpdateAutoMode can start baking in the same frame. Process returns false while the loader's
    /// per-tick budget is used up; the setup then stays pending and is retried next frame, unless a
    /// newer Setup call replaces it first.
    /// </summary>
    void Update()
    {
        if(dirtyAuto)
        {
            UpdateAutoMode();
            dirtyAuto = false;
        }

        if(pendingSetup != null && pendingSetup.Process(this))
        {
            pendingSetup = null;
        }
    }

    private void HandleAllianceMembershipChanged()
    {
        // UnityEngine.Object's bool conversion is false once the component is destroyed, so events
        // that arrive after destruction change nothing.
        if (this)
            dirtyAuto = true;
    }

    private void HandleAutoFlagChange()
    {
        if (this)
            dirtyAuto = true;
    }

    /// <summary>
    /// The overloads exist so that events with different signatures can share the same handler
    /// name.
    /// </summary>
    private void HandleAutoFlagChange(PersonalFlag flag)
    {
        if (this)
            dirtyAuto = true;
    }

    private void HandleAutoFlagChange(AllianceFlag allianceFlag)
    {
        if (this)
            dirtyAuto = true;
    }

    /// <summary>
    /// A missing avatar id, or one unknown to the config, is replaced by
    /// ConfigUtils.RandomAvatarId(fallbackClide). The avatar is drawn only when the
    /// "avatarsEnabled" feature flag is on, but the honour frame is applied either way. A null flag
    /// changes nothing.
    /// </summary>
    public void Setup(PersonalFlag flag, string fallbackClide = null)
    {
        if(flag != null)
        {
            bool avatarsEnabled = FeatureFlags.CheckFlag("avatarsEnabled");

            string avatarId = flag.avatar_id;
            if(string.IsNullOrEmpty(avatarId) || (Config.Shared.GetAvatarById(avatarId) == null))
            {
                avatarId = ConfigUtils.RandomAvatarId(fallbackClide);
            }

            if(!string.IsNullOrEmpty(avatarId) && avatarsEnabled)
            {
                SetPersonalAvatar(avatarId);
            }

            SetFrameFromHonor(flag.honour);
        }
    }

    public void Setup(AllianceFlag flag)
    {
        if(flag != null)
        {
            // background_id and foreground_id are passed as the two colour ids of the emblem.
            SetAllianceEmblem(flag.emblem_id, flag.background_id, flag.foreground_id);
        }
    }

    /// <summary>
    /// A null alliance passes a null flag on, which leaves the image unchanged.
    /// </summary>
    public void Setup(com.torvinex.wolf.model.AllianceTO alliance)
    {
        this.Setup(alliance != null ? alliance.flag : null);
    }

    private void SetRandomFlag()
    {
        // The seed is this component's hash code, so it stays the same for this instance.
        var flag = ConfigUtils.RandomPersonalFlag(GetHashCode());
        Setup(flag);
    }

    private void SetRandomAllianceFlag()
    {
        int seed = Mathf.Abs(GetHashCode());
        var flag = ConfigUtils.RandomAllianceFlag(seed);
        Setup(flag);
    }

    public void Setup(PlayerProfile profile)
    {
        if(profile != null)
        {
            Setup(profile.Info.Flag, profile.Clide);
        }
    }

    public void Setup(Alliance alliance)
    {
        if(alliance != null && alliance.Info != null)
        {
            Setup(alliance.Info.Flag);
        }
    }

    public void Setup(com.torvinex.wolf.model.PlayerLeaderBoardItemTO item)
    {
        Setup(item.player);
    }

    public void Setup(com.torvinex.wolf.model.PlayerTO playerTo)
    {
        if(playerTo != null && playerTo.profile != null)
        {
            Setup(playerTo.profile.flag, playerTo.profile.clide);
        }
    }

    /// <summary>
    /// The guard checks the member's alliance info, but the flag and fallback id come from the
    /// member itself.
    /// </summary>
    public void Setup(AllianceMember item)
    {
        if(item.Alliance != null && item.Alliance.Info != null)
        {
            Setup(item.Flag, item.Clide);
        }
    }

    public void SetupDailyCampaign(DailyCampaign dailyCampaign)
    {
        // GetSizeId already begins with "-", so campaign id 7 at size 256 yields
        // "daily-campaign-p-7--256".
        var fullId = "daily-campaign-p-" + dailyCampaign.id + "-" + GetSizeId();
        var texture = ResourceLoader.Instance.Pool.FindRetained(fullId) as Texture;
        if(texture)
        {
            SetTexture(texture, fullId);
        }
        else
        {
            Setup(dailyCampaign.avatarImage, fullId);
        }
    }

    public void Setup(UnityAsset patternLocation, FlagColour col1, FlagColour col2)
    {
        // Null colours add nothing to the id, because C# concatenates null as empty text. A null
        // pattern with colour ids "a" and "b" at size 128 yields "emblem-null-a-b--128".
        var fullId = "emblem-" + (patternLocation != null ? patternLocation.id : "null") + "-" + (col1 != null ? col1.id : null) + "-" + (col2 != null ? col2.id : null) + "-" + GetSizeId();
        var texture = ResourceLoader.Instance.Pool.FindRetained(fullId) as Texture;
        if(texture)
        {
            SetTexture(texture, fullId);
        }
        else
        {
            UnityAsset pattern = patternLocation;
            // Missing colours fall back to the fixed hex strings before parsing.
            Color colour1 = CmsConverter.ParseColor(col1 != null ? col1.colour : "000000");
            Color colour2 = CmsConverter.ParseColor(col2 != null ? col2.colour : "FFFFFF");
            Setup(pattern, colour1, colour2, new Rect(0, 0, 1f, 1f), null, Color.clear, new Rect(0,0,1f,1f), fullId);
        }
    }

    private void SetAllianceEmblem(string emblemId, string colour1Id, string colour2Id)
    {
        // Checks the pool first, so alliances that share an emblem, the same colours and the same
        // size reuse one baked texture.
        var fullId = "emblem-a-" + emblemId + "-" + colour1Id + "-" + colour2Id + "-" + GetSizeId();
        var texture = ResourceLoader.Instance.Pool.FindRetained(fullId) as Texture;
        if(texture)
        {
            SetTexture(texture, fullId);
        }
        else
        {
            var c1 = Config.Shared.GetFlagColourById(colour1Id);
            var c2 = Config.Shared.GetFlagColourById(colour2Id);
            Color colour1 = CmsConverter.ParseColor(c1 != null ? c1.colour : null);
            Color colour2 = CmsConverter.ParseColor(c2 != null ? c2.colour : null);

            var emblem = Config.Shared.GetEmblemById(emblemId);

            UnityAsset pattern = emblem != null ? emblem.image : null;
            Setup(pattern, colour1, colour2, EmblemRect, null, Color.clear, EmblemRect, fullId);
        }
    }

    private void SetPersonalEmblem(string patternId, string colour1Id, string colour2Id, string decalId, string decalColourId)
    {
    }

    /// <summary>
    /// Avatar ids unknown to the config do nothing and leave the current image.
    /// </summary>
    public void SetPersonalAvatar(string avatarId)
    {
        if(Config.Shared.GetAvatarById(avatarId) != null)
        {
            var fullId = "avatar-p-" + avatarId + "-" + GetSizeId();
            var texture = ResourceLoader.Instance.Pool.FindRetained(fullId) as Texture;
            if(texture)
            {
                SetTexture(texture, fullId);
            }
            else
            {
                AvatarTemplate av = Config.Shared.GetAvatarById(avatarId);
                UnityAsset avatar = av != null ? av.image : null;
                Setup(avatar, fullId);
            }
        }
    }

    /// <summary>
    /// Gated by the "avatarFrames" feature flag. Frames are sorted on a copy, so the shared config
    /// array keeps its order. The copy is sorted by minimumHonor descending, so Find returns the
    /// highest threshold not above honor: thresholds 0, 100 and 500 with honor 250 sort to 500,
    /// 100, 0 and pick 100. With no match, the frame and marker are hidden.
    /// </summary>
    public void SetFrameFromHonor(int honor)
    {
        if (!FeatureFlags.CheckFlag("avatarFrames"))
            return;

        if (InnerFrame != null)
        {
            var avatarFrames = new AvatarFrameTemplate[Config.Shared.avatarFrames.Length];
            Array.Copy(Config.Shared.avatarFrames, avatarFrames, avatarFrames.Length);

            Array.Sort<AvatarFrameTemplate>(avatarFrames, (x, y) => y.minimumHonor - x.minimumHonor);

            AvatarFrameTemplate template = Array.Find<AvatarFrameTemplate>(avatarFrames, x => honor >= x.minimumHonor);

            UnityAsset frameImage = null;
            UnityAsset markerImage = null;

            if (template != null)
            {
                if (LargeFrame)
                {
                    frameImage = template.imageLarge ?? template.image;
                    markerImage = template.markerLarge ?? template.marker;
                }
                else
                {
                    frameImage = template.image ?? template.imageLarge;
                    markerImage = template.marker ?? template.markerLarge;
                }
            }
            
            if (frameImage != null)
            {
                InnerFrame.gameObject.SetActive(true);
                ResourceLoader.Instance.LoadInto(InnerFrame, frameImage);
            }
            else
                InnerFrame.gameObject.SetActive(false);

            if (InnerMarker != null)
            {
                if (markerImage != null)
                {
                    InnerMarker.gameObject.SetActive(true);
                    ResourceLoader.Instance.LoadInto(InnerMarker, markerImage, true);
                }
                else
                    InnerMarker.gameObject.SetActive(false);

            }
        }
    }

    /// <summary>
    /// Clears both setups, so a later Setup with any pool id is accepted, then clears the shown
    /// texture and releases the retained one.
    /// </summary>
    public void SetDisabled()
    {
        pendingSetup = null;
        currentSetup = null;
        SetTexture(null, null);
    }

    public void Setup(UnityAsset avatar, string poolId)
    {
        // Only the applied setup is compared, not the pending one, so repeated calls before Update
        // runs simply replace pendingSetup.
        if (currentSetup != null && currentSetup.poolId == poolId)
        {
            Logger.Info("EmblemSymbol: same poolId setup applied. ignoring.");
            return;
        }

        this.pendingSetup = new EmblemSetup {
            avatarAsset = avatar,
            poolId = poolId,
        };
    }

    public void Setup(
        UnityAsset pattern,
        Color patternColour1,
        Color patternColour2,
        Rect patternRect,
        UnityAsset decal,
        Color decalColour,
        Rect decalRect,
        string poolId)
    {
        if (currentSetup != null && currentSetup.poolId == poolId)
        {
            Logger.Info("EmblemSymbol: same poolId setup applied. ignoring.");
            return;
        }

        this.pendingSetup = new EmblemSetup {
            patternAsset = pattern,
            patternColour1 = patternColour1,
            patternColour2 = patternColour2,
            patternRect = patternRect,
            decalAsset = decal,
            decalColour = decalColour,
            decalRect = decalRect,
            poolId = poolId
        };
    }

    /// <summary>
    /// currentSetup is the last setup baked by SetupInternal; pendingSetup is waiting for Update.
    /// </summary>
    EmblemSetup currentSetup;
    EmblemSetup pendingSetup;

    /// <summary>
    /// Holds the inputs for one bake. Source textures are loaded lazily in Process and released
    /// right after baking.
    /// </summary>
    internal class EmblemSetup
    {
        internal UnityAsset avatarAsset;
        internal UnityAsset patternAsset;
        internal Texture2D pattern;
        internal Texture2D avatar;
        internal Color patternColour1;
        internal Color patternColour2;
        internal Rect patternRect;
        internal UnityAsset decalAsset;
        internal Texture2D decal;
        internal Color decalColour;
        internal Rect decalRect;
        internal string poolId;

        /// <summary>
        /// Returns false without loading anything when the loader refuses a load this tick for
        /// poolId. Each asset loads only if it is not already loaded. After SetupInternal, the
        /// loaded textures are released because the baked copy holds the pixels. Returns true once
        /// baked.
        /// </summary>
        internal bool Process(EmblemSymbol symbol)
        {
            if (!ResourceLoader.Instance.CanLoadImageThisTick(poolId))
                return false;

            if (patternAsset != null && pattern == null)
            {
                var asset = ResourceLoader.Instance.Load(patternAsset, false);
                pattern = asset as Texture2D;
            }

            if (decalAsset != null && decal == null)
            {
                var asset = ResourceLoader.Instance.Load(decalAsset, false);
                decal = asset as Texture2D;
            }

            if (avatarAsset != null && avatar == null)
            {
                var asset = ResourceLoader.Instance.Load(avatarAsset, false);
                avatar = asset as Texture2D;
            }

            symbol.SetupInternal(this);

            if (decal != null)
            {
                ResourceLoader.Instance.Release(decal);
                decal = null;
            }

            if (pattern != null)
            {
                ResourceLoader.Instance.Release(pattern);
                pattern = null;
            }

            if (avatar != null)
            {
                ResourceLoader.Instance.Release(avatar);
                avatar = null;
            }

            return true;
        }
    }

    /// <summary>
    /// Uses the avatar material when an avatar texture is loaded; otherwise it uses emblemMaterial,
    /// fed with the light, rects, pattern, decal and colours.
    /// </summary>
    internal void SetupInternal(EmblemSetup setup)
    {
        currentSetup = setup;

        Material renders = null;

        if (setup.avatar == null)
        {
            renders = emblemMaterial;
	        emblemMaterial.SetTexture("_LightTexture", FlagLight);
	        emblemMaterial.SetColor("_LightBias", FlagLightBias);
            emblemMaterial.SetVector("_LightRect", new Vector4(LightRect.x, LightRect.y, LightRect.width, LightRect.height));
            emblemMaterial.SetVector("_DecalRect", new Vector4(setup.decalRect.x, setup.decalRect.y, setup.decalRect.width, setup.decalRect.height));
            emblemMaterial.SetVector("_PatternRect", new Vector4(setup.patternRect.x, setup.patternRect.y, setup.patternRect.width, setup.patternRect.height));
            emblemMaterial.SetTexture("_PatternTex", setup.pattern);
            emblemMaterial.SetColor("_PatternColour1", setup.patternColour1);
            emblemMaterial.SetColor("_PatternColour2", setup.patternColour2);
            emblemMaterial.SetTexture("_DecalTex", setup.decal);
            emblemMaterial.SetColor("_DecalColour", setup.decalColour);
        }
        else
        {
            renders = avatarMaterial;
            renders.mainTexture = setup.avatar;
        }

        // Counts this bake against the per-tick budget that CanLoadImageThisTick checks.
        ResourceLoader.Instance.ImageLoadsThisTick++;

        int size = GetSize();

        // ReadPixels reads from RenderTexture.active, so the previous target is saved here and
        // restored after the read.
        RenderTexture previouslySelected = RenderTexture.active;
        RenderTexture baked = RenderTexture.GetTemporary(size, size, 0);

        RenderTexture.active = baked;

        var blanker = UIUtils.GetSharedBlankTexture();

        // Blitting the blank texture first clears the temporary render texture, which may hold
        // earlier content.
        Graphics.Blit(blanker, baked);

        Graphics.Blit(setup.pattern ?? setup.decal, baked, renders);

        // RGB24 without mipmaps, so the baked image has no alpha channel.
        var texture = new Texture2D(size, size, TextureFormat.RGB24, false);

        texture.ReadPixels(new Rect(0, 0, size, size), 0, 0);
        texture.Apply();

        
        // Named after the pool id, matching the id it is retained under.
        texture.name = setup.poolId;

        SetTexture(texture, setup.poolId);

        RenderTexture.active = previouslySelected;
        RenderTexture.ReleaseTemporary(baked);

        AutoFlagColour.SetWidgetsColour(colour1, setup.patternColour1);
        AutoFlagColour.SetWidgetsColour(colour2, setup.patternColour2);

        AutoFlagColour.SetWidgetsComplementColour(complementColour1, setup.patternColour1);
        AutoFlagColour.SetWidgetsComplementColour(complementColour2, setup.patternColour1);
    }

    /// <summary>
    /// Buckets the larger side of InnerTexture into two sizes: 200x120 gives 256 and 100x100 gives
    /// 128; without InnerTexture the size is 256. The size is part of every pool id, so different
    /// sizes never share a baked texture.
    /// </summary>
    private int GetSize()
    {
        int size = 256;
        if (InnerTexture)
            size = Mathf.Max(InnerTexture.width, InnerTexture.height);

        if (size > 150)
            size = 256;
        else
            size = 128;

        return size;
    }

    private string GetSizeId()
    {
        return "-" + GetSize();
    }

    /// <summary>
    /// Returns early when the same texture is already shown. Otherwise the old texture is released
    /// before the new one, which may be null, is assigned.
    /// </summary>
    private void SetTexture(Texture texture, string poolId)
    {
        if (texture != null && retainedTexture == texture)
            return;
        
        if (retainedTexture)
            ResourceLoader.Instance.Pool.Release(retainedTexture);

        retainedTexture = texture;

        if (InnerTexture)
        {
            InnerTexture.mainTexture = texture;

            InnerTexture.enabled = false;
            InnerTexture.enabled = true;
        }

        if (TargetRenderer)
        {
            if (TargetRendererMaterial)
                TargetRenderer.material = new Material(TargetRendererMaterial);

            // The renderer is hidden while there is no texture.
            TargetRenderer.enabled = texture != null;
            TargetRenderer.material.mainTexture = texture;
        }

        if (texture != null)
        {
            // Retained under poolId so later Setup calls with the same id find it through
            // FindRetained.
            ResourceLoader.Instance.Pool.Retain(poolId, texture);
        }
    }

    #region Enums

    public enum FlagSymbolAutoMode
    {
        Disable,
        MyPersonalFlag,
        MyAllianceFlag,
        RivalAlliance,
        CanvasPersonalFlag,
        CanvasAllianceFlag,
    }

    #endregion

}
