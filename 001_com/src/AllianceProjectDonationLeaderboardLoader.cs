/*
 * Builds an alliance project's donation leaderboard from the donations already held in the project
 * status, instead of requesting pages from a server. Every alliance member gets a row with their
 * donated amount, or 0 if none, and the rows are sorted from largest to smallest. The current
 * player also gets a sticky row. The request-driven overrides do nothing, and reachedEnd is set so
 * the base loader asks for nothing more.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fabric;

using UnityEngine;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class AllianceProjectDonationLeaderboardLoader : LeaderboardLoader<AllianceProjectDonationTO> {
	protected override void GroupSameScore(AllianceProjectDonationTO preceedingItem, IList<AllianceProjectDonationTO> items) {
		LeaderboardUtil.GroupSameScore(preceedingItem, items);
	}

	public void ManualPopulate(Alliance alliance, AllianceProjectStatus projectStatus, RelicData relicData = null) {
		Dictionary<string, long> donationPerClide = new Dictionary<string, long>();
		if (projectStatus.Donations != null) {
			foreach (var donation in projectStatus.Donations) {
				// A later entry for the same clide overwrites an earlier one.
				donationPerClide[donation.clide] = donation.donated64;
			}
		}

		UserProfile profile = Session.Instance.Profile;
		string myClide = profile.Clide;

		MemberDonationInfo myInfo = null;
		// Gold is the fallback; the relic's first donation type takes precedence over the
		// project's required resource.
		ResourceType resourceType = ResourceType.Gold;
		if (relicData != null) {
			if (relicData.relicType.donationAmount.Length > 0) {
				resourceType = relicData.relicType.donationAmount[0].type;
			}
		} else if (projectStatus.Template.resourceRequired != null) {
			resourceType = projectStatus.Template.resourceRequired.type;
		}


		var itemList = new List<MemberDonationInfo>();
		var members = alliance.Members.AllMembers;
		foreach (var member in members) {
			MemberDonationInfo info = new MemberDonationInfo();
			info.member = member;
			info.resourceType = resourceType;
			// TryGetValue leaves resourceAmount at 0 for members who have not donated.
			donationPerClide.TryGetValue(member.Clide, out info.resourceAmount);
			itemList.Add(info);
			if (member.Clide == myClide) {
				myInfo = info;
			}
		}

		// Descending by amount; List.Sort is not stable, so members with equal amounts can appear
		// in any order.
		itemList.Sort(delegate (MemberDonationInfo x, MemberDonationInfo y) {
			return y.resourceAmount.CompareTo(x.resourceAmount);
		});

		for (int i = 0; i < itemList.Count; i++) {
			// Positions are 0-based and follow the sorted order.
			itemList[i].position = i;
		}

		Table.Populate<LeaderboardItem, MemberDonationInfo>(Prefab, itemList, (LeaderboardItem item, MemberDonationInfo info) => {
			item.Populate(info);
		});

		if (myInfo != null) {
			LeaderboardItem userItem = CreateSticky(true);
			if (userItem != null) {
				userItem.Populate(myInfo, selected: true);
			}
		}

		// we're prepopulated, so we don't want any more requests
		reachedEnd = true;
	}

	public override string trackingTag {
		get { return null; }
	}

	public override void Populate() {
		//NOOP
	}

	protected override void SendNextRequest(int offset) {
		//NOOP
	}

	protected override GameObject PopulateTableCell(SAPooledUITable table, AllianceProjectDonationTO data, int cellIndex) {
		return null;
	}

	public class MemberDonationInfo {
		public int position;
		public AllianceMember member;
		public ResourceType resourceType;
		public long resourceAmount;
	}
}
