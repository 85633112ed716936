using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Makes a building's UI portrait by rendering its model with a camera of its own into a
/// texture, framed by the template's portraitZoom and portraitYOffset, and shows it in a sprite.
/// </summary>
public static class BuildingPortraitMaker
{
	public const int PortraitSize = 256;

	// Far from any scene content, so only the model is in the portrait camera's view.
	private static readonly Vector3 StagePosition = new Vector3(0f, -10000f, 0f);

	// The isometric view the world camera uses.
	private static readonly Quaternion ViewAngle = Quaternion.Euler(30f, 45f, 0f);

	private const float ViewDistance = 50f;
	private const float DefaultFrameSize = 4f;

	/// <summary>
	/// A template without a model leaves the sprite as it is.
	/// </summary>
	public static void LoadInto(UIScalingSprite sprite, BuildingTemplate template)
	{
		if (sprite == null || template == null || template.prefab == null)
		{
			return;
		}
		GameObject prefab = ResourceLoader.Instance.Load(template.prefab) as GameObject;
		if (prefab == null)
		{
			Logger.WarnCh("asset", "No model for building portrait: " + template.id);
			return;
		}

		GameObject stage = new GameObject("BuildingPortraitStage");
		stage.transform.position = StagePosition;
		GameObject model = (GameObject)Object.Instantiate(prefab);
		model.transform.parent = stage.transform;
		model.transform.localPosition = Vector3.zero;

		GameObject cameraObject = new GameObject("BuildingPortraitCamera");
		cameraObject.transform.parent = stage.transform;
		cameraObject.transform.rotation = ViewAngle;
		// The camera looks at the model's centre, raised by portraitYOffset.
		Vector3 target = StagePosition + new Vector3(0f, template.portraitYOffset, 0f);
		cameraObject.transform.position = target - ViewAngle * Vector3.forward * ViewDistance;
		Camera camera = cameraObject.AddComponent<Camera>();
		camera.orthographic = true;
		// A zoom of 0 means the default framing; 2 shows the model twice as large.
		camera.orthographicSize = DefaultFrameSize / (template.portraitZoom > 0f ? template.portraitZoom : 1f);
		camera.clearFlags = CameraClearFlags.SolidColor;
		camera.backgroundColor = Color.clear;
		camera.enabled = false;

		RenderTexture previous = RenderTexture.active;
		RenderTexture rendered = RenderTexture.GetTemporary(PortraitSize, PortraitSize, 16);
		camera.targetTexture = rendered;
		camera.Render();
		camera.targetTexture = null;

		RenderTexture.active = rendered;
		Texture2D portrait = new Texture2D(PortraitSize, PortraitSize, TextureFormat.ARGB32, false);
		portrait.ReadPixels(new Rect(0, 0, PortraitSize, PortraitSize), 0, 0);
		portrait.Apply();
		portrait.name = "BuildingPortrait_" + template.id;
		RenderTexture.active = previous;
		RenderTexture.ReleaseTemporary(rendered);
		GameObjectUtils.Destroy(stage, true);

		sprite.gameObject.SetActive(true);
		sprite.gameObject.AddMissingComponent<AutoReleaseTextureSprite>().Set(portrait);
	}
}
