/*
 * Resolves an EnvironmentString array to a link through ConfigUtils, applies any ContactUsCommand
 * replacements, and opens the result with Application.OpenURL; a null or empty link opens nothing.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public static class EnvironmentStringUtils {

    public static void OpenAsUrl(this EnvironmentString[] envString){

        string link = ConfigUtils.Resolve(envString);

        if (string.IsNullOrEmpty(link)) {
            return;
        }

        var urlLookup = ContactUsCommand.GetReplacementsDict();
        if (urlLookup != null)
        {
            link = TorviNex.Lang.Lang.ReplaceString(link , urlLookup);
        }

        Application.OpenURL(link);
    }

}
