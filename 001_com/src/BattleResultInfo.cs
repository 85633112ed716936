/*
 * On Awake, finds the BattleDirector in the primary TileWorld and passes it to the overridable
 * director Setup. A null world or a missing director stops there.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public abstract class BattleResultInfo : MonoBehaviour {
	protected virtual void Awake() {
		Setup(TileWorld.Primary);
	}

	public virtual void Setup(TileWorld world) {
		if (world == null) {
			return;
		}

		BattleDirector director = world.FindComponent<BattleDirector>();
		if (director != null) {
			Setup(director);
		}
	}

	public virtual void Setup(BattleDirector director) {
	}
}
