/*
 * Starts player contact in one of two ways: it opens a category's configured URL or composes a
 * feedback email. Both paths fill placeholders from a replacement dictionary of profile, locale
 * and device values, and add the category id under two keys. The email path runs as a coroutine on
 * the session. It takes a feedback id from the current UTC ticks, logs a message with that id and
 * shows a one-second transition. It then opens a mailto URL built from the resolved address,
 * subject and body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using TorviNex.Lang;

public class ContactUsCommand
{

    public static void StartContact( FaqCategory category )
    {
        if( category != null )
        {
            // A category whose button URL resolves to a non-empty string opens it with
            // placeholders filled. Otherwise, including with no category, the email path runs with
            // the category id if there is one.
            string urlStr = ConfigUtils.Resolve( category.buttonURL );
            if( !string.IsNullOrEmpty( urlStr ) )
            {
                var dict = GetReplacementsDict();
                // Both keys hold the id, so a config string can use either placeholder name.
                dict["categoryId"] = category.id;
                dict["category"] = category.id;
                Application.OpenURL(TorviNex.Lang.Lang.ReplaceString(urlStr, dict));
                return;
            }
        }

        StartSendTask( category != null ? category.id : null );
    }

    public static void StartSendTask( string categoryId = null )
    {
        // A new instance is made for each request. The coroutine runs on the session object, so it
        // is not tied to the calling dialog.
        ContactUsCommand cmd = new ContactUsCommand();
        Session.Instance.StartCoroutine( cmd.SendFeedbackTask( categoryId ) );
    }

    /// <summary>
    /// Used when config gives no feedback subject; the bracketed names are keys of the replacement
    /// dictionary.
    /// </summary>
    private static string FallbackSubject = "Feedback - [country] - {[clide]} [name] - [feedbackId]";
    private static string LogstashMessage = "User submitted feedback [feedbackId]";

    IEnumerator SendFeedbackTask( string categoryId )
    {
        DateTime now = DateTime.UtcNow;
        // The tick count of the current UTC time serves as the id, shared by the log entry and the
        // email placeholders.
        string feedbackId = now.Ticks.ToString();

        var dict = GetReplacementsDict();
        dict["feedbackId"] = feedbackId;
        // categoryId may be null here, in which case both category keys map to null.
        dict["categoryId"] = categoryId;
        dict["category"] = categoryId;

        // Each config value falls back to a built-in default when it doesn't resolve: a fixed
        // address, FallbackSubject, or an empty body.
        string to = ConfigUtils.Resolve(Config.Shared.globals.feedbackEmail, "feedback@game-studio.example");
        string subject = TorviNex.Lang.Lang.ReplaceString(ConfigUtils.Resolve(Config.Shared.globals.feedbackSubject, FallbackSubject), dict);
        string body = TorviNex.Lang.Lang.ReplaceString(ConfigUtils.Resolve(Config.Shared.globals.feedbackBody, string.Empty), dict);
        string logMessage = TorviNex.Lang.Lang.ReplaceString(LogstashMessage, dict);

        // Log it to logstash ..
        LogstashLogger.Instance.Log( logMessage, new Dictionary<string, string>
        {
            { "errorCode", 53.ToString() },
            { "feedbackId", feedbackId }
        } );

        Transition.Lock transition = Transition.Show(TransitionType.QuickLoad);
        // The player sees a loading transition for one second before the mail URL is opened.
        yield return new WaitForSeconds(1f);
        transition.Release();

        // Subject and body go through EmailUtils.URLPart with their query prefixes, while the
        // address is appended as it is.
        Application.OpenURL( "mailto:" + to + "?" + EmailUtils.URLPart( "subject=", subject ) + EmailUtils.URLPart( "&body=", body ) );
    }

    public static Dictionary<string, string> GetReplacementsDict()
    {
        // Without a session or profile, every profile entry is an empty string. The alliance
        // entries also need a membership, and the stronghold entry needs an entities owner.
        var profile = Session.Exists ? Session.Instance.Profile : null;
        var os = Analytics.GetOS();
        return new Dictionary<string, string>
        {
            {"uniqueName", (profile != null ? profile.UniqueName : string.Empty)},
            {"name", (profile != null ? profile.Name : string.Empty)},
            {"clide", (profile != null ? profile.Clide : string.Empty)},
            {"kingdom", (profile != null && profile.AllianceMembership != null ? profile.Alliance.Name : string.Empty)},
            {"uniqueKingdom", (profile != null && profile.AllianceMembership != null ? profile.Alliance.UniqueName : string.Empty)},
            {"kingdomId", (profile != null && profile.AllianceMembership != null ? profile.Alliance.Id : string.Empty)},
            {"stronghold", (profile != null && profile.EntitiesOwner != null ? profile.EntitiesOwner.CastleLevel.ToString() : string.Empty)},
            {"country", LocaleKeyMap.GetSystemIso6391Key("en")},
            {"lang", DeviceSettings.Language},
            {"version", "1.89.0.84"},
            {"os", os},
            {"device", WolfDevice.Model}
        };
    }
}
