/*
 * Sends building reassignments to the server. Each factory first changes the local entity where
 * needed, then enqueues one command listing every building it touched, with "-" marking a slot
 * left empty. ChangeTroop and ChangeTitan return null without queuing when the building has no
 * junction or already holds that choice.
 */
namespace comms
{
  using System.Collections.Generic;
  using com.torvinex.wolf.config;
  using com.torvinex.wolf.commands;

	class ChangeBuildingCommand : WolfServiceCommand
	{
    /// <summary>
    /// The factories fill this before the command is queued, and Execute appends it to the
    /// request's array.
    /// </summary>
    public List<ChangeBuildingTO> buildings;

		protected override void Execute(WolfServiceReq req)
		{
			req.changeBuilding = new ReqChangeBuilding ();
			ArrayUtils.AddToArray<ChangeBuildingTO> (ref req.changeBuilding.buildingsToChange, buildings);
		}

    public static ChangeBuildingCommand ChangeTroop (EntityBuilding roostBuilding, TroopTemplate troop)
    {
      EntityTroopJunciton troopJunction = roostBuilding.Entity.TroopJunction;
      if (troopJunction == null) {
        return null;
      }

      if (troopJunction.Troop == troop) {
        return null;
      }

      // Only change the troops on one building for PvP
      var changedBuildings = new List<EntityBuilding>();
      changedBuildings.Add(roostBuilding);

      troopJunction.SetTroop (troop);

      // Reads the troop back from the building after SetTroop, so the id that is sent reflects the
      // local change.
      List<ChangeBuildingTO> buildings = changedBuildings.ConvertAll<ChangeBuildingTO> (building => {
        EntityTroopJunciton troopJunciton = building.Entity.FindComponent<EntityTroopJunciton>();
        return new ChangeBuildingTO () {
          buildingId = building.Entity.Id,
          troopId = ((troopJunciton != null && troopJunciton.Troop != null) ? troopJunciton.Troop.id : "-")
        };
      });

			var cmd = new ChangeBuildingCommand () { buildings = buildings };
			Session.Instance.Network.Enqueue (cmd);
			return cmd;
    }

		public static ChangeBuildingCommand ChangeStatue (EntityBuilding statueBuilding, Statue statue)
    {
      // Unlike the other factories, this neither changes the local entity nor compares against the
      // current statue; it only queues the change.
      List<ChangeBuildingTO> buildings = new List<ChangeBuildingTO> () {
        new ChangeBuildingTO () {
          buildingId = statueBuilding.Entity.Id,
          statueId = statue.id
        }
      };
			var cmd = new ChangeBuildingCommand () { buildings = buildings };
			Session.Instance.Network.Enqueue (cmd);
			return cmd;
    }

		public static ChangeBuildingCommand ChangeTitan (EntityBuilding titanBuilding, TitanTemplate titan, bool checkForConflict=true)
    {
      EntityTitanJunction titanJunction = titanBuilding.Entity.TitanJunction;
      if (titanJunction == null) {
        return null;
      }

      if (titanJunction.Titan == titan) {
        return null;
      }

      var changedBuildings = new List<EntityBuilding>();
      changedBuildings.Add(titanBuilding);
      // Captured before SetTitan, so a building that already holds the requested titan can receive
      // this building's old titan in a swap.
      var currentTitan = titanJunction.Titan;

      // If Titan is already in the base then move it to this building
      if (titan != null && checkForConflict) {
        // Example: titan A sits in building X and building Y holds B; ChangeTitan(Y, A) gives X
        // titan B and Y titan A, and both buildings are sent. If Y was empty, X ends up empty and
        // is sent with "-". The callback returns false on the first match and true otherwise.
        titanBuilding.World.Entities.ForEachTargetableBuilding(other => {
          if (other.Entity.TitanJunction != null && other != titanBuilding) {
            var otherJ = other.Entity.TitanJunction;
            if (otherJ.Titan != null && otherJ.Titan.id == titan.id) {
              otherJ.SetTitan (currentTitan);
              changedBuildings.Add (other);
              return false;
            }
          }
          return true;
        });
      }

      titanJunction.SetTitan (titan);

      var buildings = changedBuildings.ConvertAll<ChangeBuildingTO> (building => {
        EntityTitanJunction titanJunction = building.Entity.FindComponent<EntityTitanJunction> ();
        return new ChangeBuildingTO () {
          buildingId = building.Entity.Id,
          titanId = ((titanJunction != null && titanJunction.Titan != null) ? titanJunction.Titan.id : "-")
        };
      });

			var cmd = new ChangeBuildingCommand () { buildings = buildings };
			Session.Instance.Network.Enqueue (cmd);
			return cmd;
		}
	}
}
