/*
 * Buys the next charge of a charging building. TryAndEnqueue checks that a charge is available and
 * that the requirements for its cost pass, and only then queues the command. Execute then spends
 * the cost, advances the local charge count and start time, and sends both values.
 */
namespace comms
{
  using System;
  using com.torvinex.wolf.commands;
  using com.torvinex.wolf.config;
  using com.torvinex.wolf.model;
  using UnityEngine;

  public class ChargeBuildingCommand : WolfServiceCommand
  {
    private EntityBuildingCharges buildingCharges;

    public ChargeBuildingCommand()
    {
    }

    public static void TryAndEnqueue(EntityBuildingCharges buildingCharges)
    {
      if (buildingCharges == null) {
        return;
      }

      BuildingCharge nextCharge = (buildingCharges.GetNextChargable());
      if (nextCharge == null) {
        return;
      }

      Requirements.Act(buildingCharges.GetFinalCost(nextCharge).GetEnumerator(), delegate(RequirementActionResult result) {
        if (result.Success) {
          var cmd = new ChargeBuildingCommand() { buildingCharges = buildingCharges };
          Session.Instance.Network.Enqueue(cmd);
        }
        else {
          Logger.InfoCh("UI", "Failed requirements for ChargeBuildingCommand");
        }
      });
    }

    protected override void Execute(WolfServiceReq req)
    {
      Session.Instance.Quests.PreStateChange();

      // Recomputed here rather than reused from TryAndEnqueue, and the cost is spent locally at
      // this point.
      BuildingCharge nextCharge = (buildingCharges.GetNextChargable ());
      UserProfile profile = Session.Instance.Profile;
      foreach (Resource resource in buildingCharges.GetFinalCost(nextCharge)) {
        profile.Resources.Spend(resource);
      }

      DateTime startTime;
      // If the next charge is the current one, its start chains from the end of the current charge
      // (ChargedTime plus its duration); otherwise it starts at the current server time.
      if (nextCharge == buildingCharges.GetCurrentCharge()) {
        startTime = buildingCharges.ChargedTime;
        startTime = startTime.AddSeconds(buildingCharges.GetCurrentCharge().durationSeconds);
      }
      else {
        startTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
      }

      // Capped at the template's charge count; for example, 2 of 3 becomes 3 and 3 of 3 stays 3.
      // The request then reads the values back after SetCharges.
      int newCharge = Mathf.Min(buildingCharges.Charges + 1, buildingCharges.TemplateAsBuilding.charges.Length);
      buildingCharges.SetCharges(newCharge, startTime);

      req.chargeBuilding = new ReqChargeBuilding() {
        buildingId = buildingCharges.Entity.Id,
        newCharge = buildingCharges.Charges,
        startTime = DateUtils.DateTimeToUnixMSTimestamp(buildingCharges.ChargedTime)
      };

      Session.Instance.Context.InvalidateContext();
    }
  }
}
