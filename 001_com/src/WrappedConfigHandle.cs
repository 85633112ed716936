/// <summary>
/// Keeps a lazily loaded config of type T that wraps a transport object TO. Config loads on first
/// access, trying the local cache first, then the baked config, then a new empty TO, and announces
/// the change. BakedConfig wraps the baked TO once and keeps it. Set and SyncFromServer replace the
/// config, and save it locally and announce it unless the session is headless or the config is
/// null.
/// </summary>
public abstract class WrappedConfigHandle<T, TO> : ConfigHandle<TO>
	where T : class
	where TO : class, new()
{

	private T config;
    private T bakedConfig;
	protected abstract T WrapTO(TO to);
	protected abstract TO UnwrapTO(T config);

	public WrappedConfigHandle(string configName) : base(configName) { }

	/// <summary>
	/// Gets the shared config.
	/// </summary>
	/// <remarks>
	/// Side effect: Load config from disk if it has not yet been loaded.
	/// </remarks>
	/// <value>The instance.</value>
	public T Config {
		get {
			if (config == null) {
				config = Load();
				AnnounceConfigChanged();
			}
			return config;
		}
	}

    public T BakedConfig
    {
        get
        {
            // If LoadBakedTO returns null, bakedConfig stays null and loading is tried again on
            // every access.
            if (bakedConfig == null)
            {
                TO bakedTO = LoadBakedTO();
                if (bakedTO != null)
                {
                    bakedConfig = WrapTO(bakedTO);
                }
            }
            return bakedConfig;
        }
    }

	public bool HasConfig {
		get {
			return config != null;
		}
	}

	public override TO GetTO() {
		return this.UnwrapTO(this.Config);
	}

	public void Set(T config) {
		this.config = config;
		// In headless mode, or with a null config, the field is still replaced, but nothing is
		// saved or announced.
		if (!Session.IsHeadless && config != null) {
			SaveLocal(UnwrapTO(config));
			AnnounceConfigChanged();
		}
	}

    protected virtual bool IsLocalCacheExpired() {
        return false;
    }

	public T Load() {
		TO to = null;
        // An expired cache is deleted and not read, so loading falls through to the baked config.
        if (IsLocalCacheExpired()) {
            Logger.DebugCh("config", typeof(T).Name + ": LocalCacheExpired, gonna try delete...");
            DeleteLocal();
            Logger.DebugCh("config", "Delete was ok.");
        } else {
            to = LoadLocalTO();
        }

		if (to == null) {

            T bakedConfig = BakedConfig;
			TO bakedTO = bakedConfig != null ? UnwrapTO(bakedConfig) : null;
            Logger.DebugCh("config", typeof(T).Name + ": No cached version, using baked version");
			to = bakedTO;
		}

		// With neither a cache nor a baked config, an empty TO is wrapped, so Load never returns a
		// wrap of null.
		if (to == null) {
			to = new TO();
		}

        Logger.Info("Loaded " + GetType().Name);
		return WrapTO(to);
	}

	public void SyncFromServer(TO to) {
		if (to != null) {
			string version = GetVersion(to);
			Logger.InfoCh("config", "Config from sync ", ToString(), version);
			this.Set(WrapTO(to));
		}
	}
}
