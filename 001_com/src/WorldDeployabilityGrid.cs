/*
 * Draws an outline around the tiles where units can be deployed and fades it in and out. It places
 * one flat sprite on each blocked tile that borders a deployable one. Update sets the fade from
 * the battle state, and while the outline is shown and invalidated it starts RegenerationTask.
 * That task scans the grid over several frames and reuses, adds or destroys sprites keyed by tile
 * hash. Editor moves and removed owned buildings mark the outline invalidated. Finishing a move
 * runs a fade-in, hold and fade-out that ends in Hide, which destroys all sprites so the next
 * showing rebuilds them.
 */
using com.torvinex.wolf.config;
using Holoville.HOTween;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WorldDeployabilityGrid : WorldDependent
{
	private Color SpriteColor = new Color(1, 0.2f, 0.2f);
	private float Alpha = 0;
	private float MaxAlpha = 0.8f;
	private float scale = 0.7109375f;
	private float fadeInTime = 0.25f;
	private float fadeOutTime = 3f;
	private Sprite lineSprite;
	private Sprite outwardSprite;
	private Sprite inwardSprite;
	/// <summary>
	/// Starts true so the first showing builds the outline.
	/// </summary>
	private bool invalidated = true;
	/// <summary>
	/// Keeps Update from starting a second RegenerationTask while one is still scanning.
	/// </summary>
	private bool regenerating;
	private bool shown;
	private WorldEditor editor;
	private BattleDirector battleDirector;

	private Dictionary<int, SpriteRenderer> spritesMap = new Dictionary<int, SpriteRenderer>();

	void Awake()
	{
		editor = World != null ? World.Editor : null;
		if (editor != null)
			editor.MovingChanged += HandleMovingChanged;

		battleDirector = World != null ? World.FindComponent<BattleDirector>() : null;
		if (World != null)
			World.DefensiveOwner.OwnedEntityRemoved += HandleOwnedEntityRemoved;
		lineSprite = ResourceLoader.Instance.Load(Config.WorldConfig.deployLine, false) as Sprite;
		outwardSprite = ResourceLoader.Instance.Load(Config.WorldConfig.deployLineOutward, false) as Sprite;
		inwardSprite = ResourceLoader.Instance.Load(Config.WorldConfig.deployLineInward, false) as Sprite;
	}

	public void Show()
	{
		shown = true;
		Alpha = MaxAlpha;
	}

	/// <summary>
	/// Destroys every outline sprite rather than only making it invisible, and marks the outline
	/// invalidated so Update rebuilds it when shown again.
	/// </summary>
	public void Hide()
	{
		Alpha = 0;
		shown = false;
		foreach (var key in spritesMap.Keys)
			if (spritesMap[key])
				Destroy(spritesMap[key].gameObject);
		spritesMap.Clear();
		invalidated = true;
	}

	void OnDestroy()
	{
		if (editor != null)
			editor.MovingChanged -= HandleMovingChanged;
		if (World != null)
			World.DefensiveOwner.OwnedEntityRemoved -= HandleOwnedEntityRemoved;
	}

	void HandleOwnedEntityRemoved(TileEntity entity)
	{
		if (entity != null && entity.Template is BuildingTemplate)
			invalidated = true;
	}

	void HandleMovingChanged(bool finished)
	{
		// A move changes which tiles are deployable, so the outline is rebuilt at the next Update
		// where it is shown.
		invalidated = true;
		if (finished)
			ShowAndFadeOut();
	}

	void ShowAndFadeOut()
	{
		// Stopping by name first restarts the sequence from the current Alpha instead of running
		// two fades at once.
		StopCoroutine("FadeInThenOutTask");
		StartCoroutine("FadeInThenOutTask");
	}

	IEnumerator FadeInThenOutTask()
	{
		shown = true;
		// Rises one alpha unit per second, so from 0 it reaches 0.8 in about 0.8 s; after the 2 s
		// hold it falls at half that rate, taking about 1.6 s.
		while (Alpha < MaxAlpha)
		{
			UpdateSpritesAlpha();
			Alpha += Time.deltaTime;
			yield return null;
		}
		Alpha = MaxAlpha;

		yield return new WaitForSeconds(2f);

		while (Alpha > 0)
		{
			UpdateSpritesAlpha();
			Alpha -= Time.deltaTime / 2;
			yield return null;
		}
		Alpha = 0;
		Hide();
	}

	void UpdateSpritesAlpha()
	{
		Color color;
		foreach (var sprite in spritesMap.Values)
		{
			color = sprite.color;
			color.a = Alpha;
			sprite.color = color;
		}
	}

	void Update()
	{
		if (!WorldView.IsReady())
			return;
		if (battleDirector != null)
		{
			// The outline is wanted while a deploy drag is in progress or before the battle has
			// started.
			bool showing = battleDirector.Context.draggingDeploy != BattleDraggingState.NotDragging || battleDirector.Stage == BattleDirectorStage.NotStarted;
			if (showing)
			{
				if (Alpha < MaxAlpha)
				{
					// Rising by deltaTime / 0.25 takes 0.2 s from 0 to 0.8; falling by deltaTime /
					// 3 takes 2.4 s from 0.8 to 0.
					Alpha = Mathf.Min(MaxAlpha, Alpha + (Time.deltaTime / fadeInTime));
					UpdateSpritesAlpha();
				}
			}
			else if (Alpha > 0)
			{
				Alpha = Mathf.Max(0, Alpha - (Time.deltaTime / fadeOutTime));
				UpdateSpritesAlpha();
			}
		}

		if (shown && invalidated && !regenerating && WorldValid())
			StartCoroutine(RegenerationTask(World.Setup.MaxDeployabilityGridCycle));
	}

	bool WorldValid()
	{
		return World != null && World.Setup != null && TileWorld.Primary != null;
	}

	/// <summary>
	/// maxCycle is how many grid points are examined before yielding a frame; it must be positive,
	/// since zero would throw on the modulo below.
	/// </summary>
	IEnumerator RegenerationTask(int maxCycle)
	{
		if (!WorldValid())
			yield break;
		regenerating = true;
		invalidated = false;
		if (!lineSprite || !outwardSprite || !inwardSprite)
			yield break;
		Transform parentT = transform;
		int rotation = 0;
		Vector3 realPos = new Vector3();
		SpriteColor.a = Alpha;
		if (!WorldValid())
		{ regenerating = false; yield break; }
		List<int> addedTilesHashes = new List<int>();
		TilePosition pos = new TilePosition();
		int bound = 3;
		int count = 0;
		// With bound 3, x runs from Width + 1 down to -2 and y likewise, a two-tile margin, so the
		// outline also forms along the map edge.
		for (int x = World.Setup.Width + bound - 2; x > -bound; x--)
		{
			for (int y = World.Setup.Height + bound - 2; y > -bound; y--)
			{
				if (!WorldValid())
				{ regenerating = false; yield break; }
				if (!CanDeployAtPoint(x, y))
				{
					pos.x = x;
					pos.y = y;
					Sprite tileToRender = lineSprite;
					// Edge neighbours: tl is x-1, tr is y+1, bl is y-1, br is x+1.
					var tl = CanDeployAtPoint(x - 1, y);
					var tr = CanDeployAtPoint(x, y + 1);
					var bl = CanDeployAtPoint(x, y - 1);
					var br = CanDeployAtPoint(x + 1, y);
					// One deployable edge neighbour gives a straight line turned toward it, and
					// two adjacent ones give the outward corner. For example, bl with tl gives
					// outwardSprite at 180, while bl with br keeps 90. An opposite pair such as bl
					// and tr stays a straight line.
					if (bl)
					{
						rotation = 90;
						if (tl)
						{
							tileToRender = outwardSprite;
							rotation = 180;
						}
						else if (br)
						{
							tileToRender = outwardSprite;
						}
					}
					else if (tl)
					{
						rotation = 180;

						if (tr)
						{
							tileToRender = outwardSprite;
							rotation = -90;
						}
					}
					else if (tr)
					{
						rotation = -90;

						if (br)
						{
							tileToRender = outwardSprite;
							rotation = 0;
						}
					}
					else if (br)
					{
						rotation = 0;
					}
					else if (CanDeployAtPoint(x + 1, y + 1))
					{
						tileToRender = inwardSprite;
						rotation = 0;
					}
					else if (CanDeployAtPoint(x + 1, y - 1))
					{
						tileToRender = inwardSprite;
						rotation = 90;
					}
					else if (CanDeployAtPoint(x - 1, y + 1))
					{
						tileToRender = inwardSprite;
						rotation = -90;
					}
					else if (CanDeployAtPoint(x - 1, y - 1))
					{
						tileToRender = inwardSprite;
						rotation = 180;
					}
					else
					{
						// A blocked point with no deployable neighbour gets no sprite, and any
						// sprite it had is removed by the sweep below.
						tileToRender = null;
					}

					if (tileToRender != null)
					{
						var hash = pos.GetHashCode();
						SpriteRenderer sprite;
						if (spritesMap.ContainsKey(hash))
						{
							sprite = spritesMap[hash];
						}
						else
						{
							var go = new GameObject();

							sprite = go.AddComponent<SpriteRenderer>();
							sprite.sortingOrder = -2;
							var t = sprite.transform;
							t.parent = parentT;
							realPos.x = x + 0.5f;
							realPos.z = y + 0.5f;
							t.localPosition = realPos;
							t.localScale = Vector3.one * scale;
						}

						// X rotation 90 lays the sprite flat on the ground plane; the Y rotation
						// turns it toward the deployable side.
						sprite.transform.rotation = Quaternion.Euler(new Vector3(90, rotation, 0));
						sprite.sprite = tileToRender;
						sprite.color = SpriteColor;

						spritesMap[hash] = sprite;
						addedTilesHashes.Add(pos.GetHashCode());
					}
				}
				count++;

				if (count % maxCycle == 0)
					yield return null;
				if (!WorldValid())
				{
					regenerating = false;
					yield break;
				}
			}
		}

		// Keys are copied because entries are removed while iterating.
		var keys = new List<int>(spritesMap.Keys);
		foreach (var key in keys)
			if (!addedTilesHashes.Contains(key))
			{
				Destroy(spritesMap[key].gameObject);
				spritesMap.Remove(key);
			}

		regenerating = false;
	}
	bool CanDeployAtPoint(int x, int y)
	{
		if (WorldValid())
			return TileWorld.Primary.Inputs.CanDeployAt(x, y);
		return false;
	}
}
