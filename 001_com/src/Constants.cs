/*
 * Holds shared compile-time and static settings: the battle engine version, a fixed world tick,
 * render layer numbers, resource paths and bundle names, fake war identifiers, and a lazily built
 * list of every ELODLevel value.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public static class Constants
{

	public const int BATTLE_ENGINE_VERSION = 30;

	public static readonly Vector3 OFFSCREEN_LOCATION = new Vector3(-9000f, 9000f, -9000f);

	/// <summary>
	/// One tick is 1/15 s, about 0.0667 seconds, so fifteen ticks make one second of world time.
	/// </summary>
	public const float WORLD_DELTA_TIME = 1f / 15f;

	/** Maximum texture size supported by device (NOT the Unity engine) */
	public const int MAX_TEXTURE_SIZE = 4096;

	public const string CLIENT_SALT = "CLIENT_SALT_PLACEHOLDER";

	public const int TROOP_DEPLOY_BOUND_BOUND = 2;

	public const int DEFAULT_LAYER = 0;
	public const int BACKGROUND_LAYER = 9;
	public const int FOREGROUND_LAYER = 10;

	public const int WorldBoundInvalidMoveTiles = 5;

	public const string RESOURCES_FALLBACK_SPRITE_PATH = "fallbacks/defaultSprite";

	/** When loading in low LOD, we append this to asset names. */
	public const string RESOURCES_LOW_LOD_PREFIX = "_low";

	public const string ASSET_BUNDLE_CORE = "core";

	public const string ASSET_BUNDLE_EXTRA = "extra";

	public const string FAKE_WAR_RIVAL_ID = "warrival";

	public const string FAKE_WAR_FRIEND_PLAYER_CLIDE = "myfriend";

	public const string FAKE_WAR_RIVAL_PLAYER_CLIDE = "myenemy";

	private static ELODLevel[] _lodLevels;

	public const ELODLevel DEFAULT_GENERAL_LOD = ELODLevel.High;

	public static ELODLevel[] LodLevels
	{
		get {
			// Enum.GetValues builds a new array on each call, so it runs once here and every
			// caller then shares that same array.
			if (_lodLevels == null) {
				_lodLevels = (ELODLevel[])System.Enum.GetValues(typeof(ELODLevel));
			}

			return _lodLevels;
		}
	}

	public static bool LODSprites = false;
}
