/*
 * Shows one of a wall's sprites, chosen by whether wall buildings occupy the tile at x-1 and the
 * tile just past the wall's height in y. The wall fades to half alpha while friendly ground troops
 * stand on its tile. HandleMoved rebinds to the tile container on each move, recounts troops there
 * and subscribes to its add and remove events, and OnRelease unbinds. Update re-evaluates the
 * neighbours only when either neighbour's building changes.
 */
using UnityEngine;

public sealed class WallViewComponent : ViewComponent 
{
	/// <summary>
	/// Alpha falls toward this at 3 per second while covered and rises back to 1 at 1 per second,
	/// so 1 to 0.5 takes about 0.17 s and the return about 0.5 s.
	/// </summary>
	private const float AlphaWhenTroop = 0.5f;
	
	/// <summary>
	/// The values index the template's sprites in SetVisualState, so their order matters: Isolated
	/// is sprite 0 and Surrounded is sprite 3.
	/// </summary>
	private enum EState
	{
		Isolated,
		Side,
		Front,
		Surrounded,
	}

	TileEntity lastFrontBuilding;
	TileEntity lastSideBuilding;

	float alpha = 1;
	SpriteRenderer visibleSprite;

	// Track if there is a friendly troop on top of me
	TileContainer tileContainer;
	/// <summary>
	/// Number of same-owner ground troops on this wall's tile, excluding the wall itself; reset on
	/// every move.
	/// </summary>
	int friendlyTroopCount = 0;
	
	public override void OnInit()
	{
		base.OnInit();
		SetVisualState(EState.Isolated);

		Entity.Position.Moved += HandleMoved;
		// Runs once immediately so the count includes troops already on the tile.
		HandleMoved(Entity.Position);
	}
		
	private void HandleMoved(EntityPosition pos)
	{
		if(tileContainer != null)
		{
			tileContainer.Added -= HandleContainerAdded;
			tileContainer.Removed -= HandleContainerRemoved;
			tileContainer = null;
		}
		friendlyTroopCount = 0;
		
		if(pos != null)
		{
			var tile = pos.Tile;
			tileContainer = Entity.Tiles.Get(tile.x, tile.y);
			if (tileContainer != null)
			{
				var entities = tileContainer.EntitiesByBlock;
				// Entities already on the tile go through the same filter as later additions.
				for (int i = entities.Count - 1; i >= 0; --i)
				{
					HandleContainerAdded(entities[i]);
				}

				tileContainer.Added += HandleContainerAdded;
				tileContainer.Removed += HandleContainerRemoved;
			}
		}
	}

	void HandleContainerAdded(TileEntity entity)
	{
		if(entity != Entity // Not self
		   && entity.Owner == Entity.Owner // Not enemy
		   && entity.Template is com.torvinex.wolf.config.TroopTemplate // Is troop
		   && entity.TemplateAsTroop.flightHeight <= 0f) // Does not fly
		{
			friendlyTroopCount++;
		}
	}
	
	void HandleContainerRemoved(TileEntity entity)
	{
		if(entity != Entity // Not self
		   && entity.Owner == Entity.Owner // Not enemy
		   && entity.Template is com.torvinex.wolf.config.TroopTemplate // Is troop
		   && entity.TemplateAsTroop.flightHeight <= 0f) // Does not fly
		{
			friendlyTroopCount--;
		}
	}
	
	void Update () 
	{
		if (Entity != null && !Entity.IsRemoved)
		{
			UpdateVisuals();
		}
	}

	public override void OnRelease()
	{
		if (Entity != null)
		{
			Entity.Position.Moved -= HandleMoved;
		}
		// Passing null detaches from the tile container and sets the count to zero.
		HandleMoved(null);
	}

	void UpdateVisuals()
	{
		var tilePosition = Entity.Position.Tile;
		
		// Check the front and side neighbouring tiles
		var frontTile = Entity.World.Tiles.Get(tilePosition.x - 1, tilePosition.y);
		var sideTile = Entity.World.Tiles.Get(tilePosition.x, tilePosition.y + Entity.TemplateAsBuilding.height);

		// Comparing against the cached neighbours skips sprite switching on frames where nothing
		// changed; a missing tile does not by itself trigger a recheck.
		if ((frontTile != null && frontTile.BuildingEntity != lastFrontBuilding) 
		    || (sideTile != null && sideTile.BuildingEntity != lastSideBuilding))
		{
			lastFrontBuilding = frontTile != null ? frontTile.BuildingEntity : null;
			lastSideBuilding = sideTile != null ? sideTile.BuildingEntity : null;

			// A neighbour counts only when its building's template is a wall.
			bool hasFront = lastFrontBuilding != null && EntityConfigUtils.IsWall(lastFrontBuilding.TemplateAsBuilding);
			bool hasSide = lastSideBuilding != null && EntityConfigUtils.IsWall(lastSideBuilding.TemplateAsBuilding);

			// Show normal?
			if (hasFront && hasSide)
			{
				SetVisualState(EState.Surrounded);
			}
			else if (hasFront)
			{
				SetVisualState(EState.Front);
			}
			else if (hasSide)
			{
				SetVisualState(EState.Side);
			}
			else
			{
				SetVisualState(EState.Isolated);
			}
		}
		
		// Hide selfish walls
		// If a friendly troop is present and I'm not selected
		if (friendlyTroopCount > 0 && (Entity.Selectable == null || !Entity.Selectable.Selected))
		{
			if (alpha > AlphaWhenTroop)
			{
				SetAlpha(Mathf.Max(alpha - Time.deltaTime * 3f, AlphaWhenTroop));
			}
		}
		else if (alpha < 1f)
		{
			SetAlpha(Mathf.Min(alpha + Time.deltaTime, 1f));
		}
	}

	void SetAlpha(float a)
	{
		alpha = a;

		// While the wall is being moved, alpha is stored but not applied to the sprite.
		if (visibleSprite && !Entity.Selectable.Moving)
		{
			var col = visibleSprite.color;
			col.a = a;
			visibleSprite.color = col;
		}
	}
	
	void SetVisualState(EState state)
	{
		var view = GetComponent<BuildingViewComponent>();

		int numSprites = Entity.TemplateAsBuilding.sprites.Length;
		for (int i = 0; i < numSprites; ++i)
		{
			// Only the sprite whose index equals the state is active; Front activates sprite 2 and
			// hides the others.
			var active = i == (int) state;
			var spriteRenderer = view.GetSprite(i);
			spriteRenderer.gameObject.SetActive(active);

			if (active)
			{
				visibleSprite = spriteRenderer;
			}

			// Walls tagged "wallhub" get every sprite scaled to 1.3 in x and y and tinted yellow.
			if (EntityConfigUtils.HasTag(Entity.Template, "wallhub"))
			{
				spriteRenderer.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
				spriteRenderer.color = Color.yellow;
			}
		}
	}
}
