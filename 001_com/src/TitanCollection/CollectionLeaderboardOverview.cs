/*
 * Shows the player's titan collection standing: a global position with its matching badge, banner
 * and label, plus an alliance position. Start hides every element, sets the overview tooltip and
 * sends the leaderboard requests. Each reply callback reveals only the pieces it fills, and the
 * offline callbacks keep those pieces hidden. The player request is always sent. The alliance
 * request needs an assigned AlliancePosition label, a live session and a profile with an alliance,
 * or that label stays hidden.
 */
using System;

using com.torvinex.wolf.config;
using CommBase=comms;	// need this or things don't compile
using com.torvinex.wolf.commands;

using UnityEngine;

namespace TitanCollection
{
    public class CollectionLeaderboardOverview : MonoBehaviour
    {
        [SerializeField] private UISprite Badge;
        [SerializeField] private UISprite BadgeBanner;
        [SerializeField] private UILabel BadgeLabel;
        [SerializeField] private UILabel GlobalPosition;
        [SerializeField] private UILabel AlliancePosition;
        [SerializeField] private CustomTextTooltipAnchor Tooltip;

        void Start()
        {
            // Hidden up front, so the badge and positions stay off until a reply fills them.
            GameObjectUtils.SetActiveIfExists( Badge, false );
            GameObjectUtils.SetActiveIfExists( BadgeLabel, false );
            GameObjectUtils.SetActiveIfExists( BadgeBanner, false );
            GameObjectUtils.SetActiveIfExists( GlobalPosition, false );
            GameObjectUtils.SetActiveIfExists( AlliancePosition, false );

            if( Tooltip != null )
            {
                string header = Lang.Tran( "titan-collection-title" );
                string message = Lang.Tran( "collectionUI-tooltip-overview-screen" );
                Tooltip.Set( header, message );	
            }
            
            RequestPlayer();
            if( AlliancePosition != null )
            {
                RequestAlliance();
            }
        }
        
        private void RequestPlayer()
        {
            // Asks with offset 0 and count 0. The reply handler reads only the caller's own entry.
            CommBase.GetLeaderboardCommand cmd = new CommBase.GetLeaderboardCommand
            {
                Type = LeaderboardType.PlayerTitanCollection, // the type of list to fetch
                Offset = 0, // optional offset parameter, default is zero to start from the first rank
                Count = 0
            };
            cmd.Execute( OnGetPlayerLeaderboardResponse, OnOfflinePlayer );
        }

        private void RequestAlliance()
        {
            // With no session or no alliance, no request is sent, and AlliancePosition stays
            // hidden from Start.
            if( !Session.HasInstance ) return;
            if( Session.Instance.Profile.Alliance == null ) return;

            CommBase.GetLeaderboardCommand cmd = new CommBase.GetLeaderboardCommand
            {
                Type = LeaderboardType.AllianceTitanCollection, // the type of list to fetch
                Offset = 0, // optional offset parameter, default is zero to start from the first rank
                Count = 0
            };
            cmd.Execute( OnGetAllianceLeaderboardResponse, OnOfflineAlliance );
        }

        private void OnOfflinePlayer()
        {
            GameObjectUtils.SetActiveIfExists( Badge, false );
            GameObjectUtils.SetActiveIfExists( BadgeLabel, false );
            GameObjectUtils.SetActiveIfExists( BadgeBanner, false );
            GameObjectUtils.SetActiveIfExists( BadgeLabel, false );
            GameObjectUtils.SetActiveIfExists( GlobalPosition, false );
        }

        private void OnOfflineAlliance()
        {
            GameObjectUtils.SetActiveIfExists( AlliancePosition, false );
        }

        private void OnGetPlayerLeaderboardResponse( WolfServiceResp resp )
        {
            // Position falls back to 0 when any level of the reply is null. That 0 is still
            // displayed and passed to the badge lookup.
            int position = 0;
            if( resp != null && resp.leaderboard != null && resp.leaderboard.leaderboard != null && resp.leaderboard.leaderboard.myItem != null )
            {
                position = resp.leaderboard.leaderboard.myItem.position;
            }
            
            GameObjectUtils.SetActiveIfExists( GlobalPosition, true );
            if( GlobalPosition != null )
            {
                GlobalPosition.text = StringUtils.AddCommasToNumber( position );
            }
            
            // Utils.GetCollectionBadge fills the badge sprite, label and banner for this position
            // before they are made visible.
            Utils.GetCollectionBadge( position, Badge, BadgeLabel, BadgeBanner );
            GameObjectUtils.SetActiveIfExists( Badge, true );
            GameObjectUtils.SetActiveIfExists( BadgeBanner, true );
            GameObjectUtils.SetActiveIfExists( BadgeLabel, true );
        }

        private void OnGetAllianceLeaderboardResponse( WolfServiceResp resp )
        {
            int position = 0;
            if( resp != null && resp.leaderboard != null && resp.leaderboard.leaderboard != null )
            {
                // The alliance position is myPosition plus one, so a myPosition of 0 displays as
                // 1. The player position, by contrast, is taken from myItem.position unchanged.
                position = resp.leaderboard.leaderboard.myPosition+1;
            }
            GameObjectUtils.SetActiveIfExists( AlliancePosition, true );
            if( AlliancePosition != null )
            {
                AlliancePosition.text = StringUtils.AddCommasToNumber( position );
            }
        }
    }
}
