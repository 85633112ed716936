/*
 * Builds the sync request sent to the game service. Execute marks the request as a sync and fills
 * it with the tutorial override, a two-letter country code, a flag asking for config as bytes, and
 * the battle platform. The country code comes from device settings when set, or else is derived
 * once from the locale and stored back into device settings.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.network;

namespace comms
{
    public class SyncCommand : WolfServiceCommand
    {
        /// <summary>
        /// Override of the force tutorial cookie. -1 is no override and cookie handles routing.  0 is the Group 0 tutorial.
        /// </summary>
        public int overrideTutorialGroup;
        
        protected override void Execute(WolfServiceReq req)
        {
            req.type = ReqRepType.Sync;
            req.reqSync = new ReqSync()
            {
                overrideTutorialGroup = this.overrideTutorialGroup,
                countryCode = GetCountryCode2LetterIso3166(),
                configAsBytes = true,
				platform = BattleCommandUtils.GetBattlePlatform()
            };
        }

        /// <summary>
        /// Returns the stored country when there is one. Otherwise it takes the locale's part after
        /// the last underscore (for example "zh_CN" gives "CN"), lowercases it and stores it
        /// ("cn"). It returns null when there is no locale or when the remaining part is longer
        /// than two characters, and in that case nothing is stored, so the next call tries again.
        /// </summary>
        public static string GetCountryCode2LetterIso3166()
        {
            if (string.IsNullOrEmpty(DeviceSettings.Country))
            {
                string locale = LocaleKeyMap.GetLocale();
                if (locale == null)
                {
                    return null;
                }
                //apparenlty not always in form of zh_CN
                if (locale.IndexOf('_') >= 0)
                {
                    string[] localeSplit = locale.Split('_');
                    locale = localeSplit[localeSplit.Length - 1];
                }

                if (locale.Length > 2)
                {
                    return null;
                }
                DeviceSettings.Country = locale.ToLower();
            }
            return DeviceSettings.Country;
        }
    }
}
