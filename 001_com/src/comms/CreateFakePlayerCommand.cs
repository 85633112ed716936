/*
 * Admin command asking the server to create a player with the given village layout. The same name
 * is used for both the profile's clide and its display name.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using System;
using com.torvinex.wolf.admin;

namespace comms
{
    public class CreateFakePlayerCommand : AdminServiceCommand
    {
        private VillageLayout layout;
        private string name;

        public CreateFakePlayerCommand(string name, VillageLayout layout)
        {
            this.layout = layout;
            this.name = name;
        }

        /// <summary>
        /// With this constructor, name and layout stay null and are sent as null.
        /// </summary>
        public CreateFakePlayerCommand() {
        }

        protected override AdminReqRepType Type()
        {
            return AdminReqRepType.CreateFakePlayer;
        }

        protected override void Execute(AdminReq req)
        {
            Logger.InfoCh("comms","creating fake village");
            req.createFakePlayer = new ReqCreateFakePlayer() {
                player = new PlayerTO()
                {
                    profile = new ProfileTO()
                    {
                        clide=name,
                        name = name
                    },
                    villageLayout = layout
                }
            };   

            Logger.InfoCh("comms","creating fake village populated");
        }
    }
}
