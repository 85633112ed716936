/*
 * Config handle for the server config stored under "serverconfig". It wraps ServerConfigTO in
 * ServerConfig and unwraps it back through serverConfigTO, and it keeps the version on the TO's
 * version field.
 */
using com.torvinex.wolf.serverconfig;


public class ServerConfigHandle : WrappedConfigHandle<ServerConfig, ServerConfigTO> {	

	public ServerConfigHandle() : base("serverconfig") {
	}

	protected override ServerConfig WrapTO(ServerConfigTO to) {
		return new ServerConfig(to);
	}

	protected override ServerConfigTO UnwrapTO(ServerConfig config) {
		return config.serverConfigTO;
	}

	/// <summary>
	/// Fills the given TO from the current config, which loads that config on first access.
	/// </summary>
	public override void PopulateTO (ServerConfigTO configTO) {
		this.Config.Populate(configTO);
	}

    public override void SetVersion(ServerConfigTO configTo, string str) {
        configTo.version = str;
    }

    public override string GetVersion(ServerConfigTO configTo) {
        return configTo.version;
    }
}
