/*
 * Keeps the signed-in account's Cinta, Clide and username as a singleton that is created lazily
 * and stored in EnvironmentPrefs under "cinta", "clide" and USERNAME_KEY. The first read of
 * Instance creates the object and calls Load. Update copies an AuthTicket's values in and saves
 * them. Clear blanks Cinta and the username and saves at once.
 */
using UnityEngine;

public class AuthSettings {

	protected AuthSettings() {
	}

    private static AuthSettings instance;

    public const string USERNAME_KEY = "username";

    public string Cinta = null;
    public string Clide = null;
    private string username = null;
    public string Username {
        get {
            return username;
        }
        set {
            if (!(username == value)) {
                // Null and empty count as the same name, so switching between them keeps Cinta;
                // any other change of name clears Cinta.
                if (!(string.IsNullOrEmpty(username) && string.IsNullOrEmpty(value))) {                
                    Cinta = null;                    
                    username = value;
                }
            }
        }
    }

    public override string ToString() {
        return "Cinta [" + Cinta + "] username [" + Username + "]";
    }

    public void Clear() {
        Cinta = null;
        Username = null;
        Save();
    }

    public static AuthSettings SystemAccount() {
        AuthSettings authSettings = new AuthSettings();
        authSettings.Clear();
        // Clear has already saved the blanked values, and the "system" name set after it is not
        // saved.
        authSettings.Username = "system";
        return authSettings;
    }

    public static AuthSettings Instance {
        get {
            if (instance == null) {
                instance = new AuthSettings();
                instance.Load();
            }
            
            return instance;
        }
    }

    /// <summary>
    /// Writes to the static instance rather than this object, so instance must already be assigned,
    /// as it is inside Instance.
    /// </summary>
    public void Load() {
        instance.Username = EnvironmentPrefs.GetString(USERNAME_KEY, null);        
        instance.Cinta = EnvironmentPrefs.GetString("cinta", string.Empty);
    }

    public void Update(AuthTicket auth) {
        Cinta = auth.Cinta;
        Clide = auth.Clide;
        Save();
    }

    public void Save() {
        EnvironmentPrefs.SetString("cinta", Cinta);
        EnvironmentPrefs.SetString("clide", Clide);        
        EnvironmentPrefs.SetString(USERNAME_KEY, Username);
    }
}
