/*
 * Throttles effects per WorldVFXType with a static score budget. Triggering adds a score, 10 by
 * default, to the type's counter. A type may trigger only while its score is below its max. Tick,
 * called from WorldView.FixedUpdate, lowers each score by one. The table is built on first use
 * from device performance and config, and Reset drops it so the next use rebuilds it.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class WorldViewFilter 
{
	class VFXCount
	{
		public int Score;
		public int Max;

		public VFXCount(int max)
		{
			Max = max;
		}

		/// <summary>
		/// With max 5, a trigger from score 0 raises the score to 10. Six ticks then bring it to 4
		/// before the next trigger is allowed.
		/// </summary>
		public bool CanTrigger()
		{
			return Score < Max;
		}

		public void Triggered(int score)
		{
			Score += score;
		}

		public void Tick()
		{
			if (Score > 0)
			{
				Score--;
			}
		}
	}

	static Dictionary<WorldVFXType, VFXCount> Scores;

	private static void EnsureInit()
	{
		if (Scores == null)
		{
			int maxScore;
			if (WolfDevice.IsLowPerformance)
			{
				maxScore = Config.WorldConfig.lowLodViewFilterMaxScore;
			}
			else
			{
				maxScore = Config.WorldConfig.highLodViewFilterMaxScore;
			}

			// A max of zero from config falls back to 5.
			if (maxScore == 0)
			{
				maxScore = 5;
			}

			Scores = new Dictionary<WorldVFXType, VFXCount>();

			Scores[WorldVFXType.StartCast] = new VFXCount(maxScore);
			Scores[WorldVFXType.Attacked] = new VFXCount(maxScore);
			Scores[WorldVFXType.AttackedSound] = new VFXCount(maxScore);
			// Cast sounds get three times the budget of the other types.
			Scores[WorldVFXType.CastedSound] = new VFXCount(maxScore * 3);

			var battleConfig = Config.Shared.battleConfig;
			var transitionsMax = LODEvaluator.EvaluateAnimation() == ELODLevel.High ? battleConfig.maxTransitionsHighLOD : battleConfig.maxTransitionsLowLOD;
			// The cross-fade budget comes from the battle config's per-LOD limit, chosen by the
			// animation LOD level.
			Scores[WorldVFXType.TransitionCrossFade] = new VFXCount(transitionsMax * 10); // +1 Score gets added per cross fade so * 10 to allow for changes in LOD
		}
	}

	public static bool CanTrigger(WorldVFXType type)
	{
		EnsureInit();

		// Only the five types registered in EnsureInit are in the table; any other type throws
		// KeyNotFoundException.
		return Scores[type].CanTrigger();
	}

	public static void Triggered(WorldVFXType type, int score = 10)
	{
		EnsureInit();

		Scores[type].Triggered(score);
	}

	/// <summary>
	/// Combines CanTrigger and Triggered in one lookup and only adds the score when the budget
	/// allowed it.
	/// </summary>
	public static bool TryTrigger(WorldVFXType type, int score = 10)
	{
		EnsureInit();

		var scoreCount = Scores[type];
		if (scoreCount.CanTrigger())
		{
			scoreCount.Triggered(score);
			return true;
		}

		return false;
	}

	public static float TroopDeathRemovalSeconds
	{
		get
		{
			return 5;
		}
	}

	public static float BuildingDeathRemovalSeconds
	{
		get
		{
			return 0;
		}
	}

	public static void Tick()
	{
		if (Scores == null)
		{
			return;
		}

		foreach (var score in Scores)
		{
			score.Value.Tick();
		}
	}

	public static void Reset()
	{
		// WorldView calls this once Ready is set, so each new world view rebuilds the limits for
		// the current device and config.
		Scores = null;
	}
}
