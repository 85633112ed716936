/*
 * Switches global shader keywords from the device's lighting and water detail levels and tints a
 * mood mesh by the active world setup. Settings apply once at Start and, in debug builds only,
 * again every frame. Cached levels mean keywords change only when the device level differs.
 */
using UnityEngine;

public class GraphicsFidelityController : MonoBehaviour 
{
	void Start()
	{
		UpdateShading();
		UpdateCloudsVisuals();

        UpdateMoodVisuals();
	}

	void Update () 
	{
		// Release builds apply settings only at Start; debug builds re-poll every frame.
		if (Debug.isDebugBuild)
		{
			UpdateCloudsVisuals();
			UpdateShading();
			UpdateMoodVisuals();
		}
	}
	
	
	
	private const string KEYWORD_LIGHTING_LOW = "LOD_LIGHTING_LOW";
	private const string KEYWORD_WATER_LOW = "LOD_WATER_LOW";
	
	private void UpdateShading()
	{
		SetGlobalKeyword(WolfDevice.LightingLOD, ref lightingLOD, KEYWORD_LIGHTING_LOW);
		SetGlobalKeyword(WolfDevice.WaterLOD, ref waterLOD, KEYWORD_WATER_LOW);
	}
	
	/// <summary>
	/// Low enables the keyword and any other level disables it; nothing is touched while the cached
	/// level already matches.
	/// </summary>
	private void SetGlobalKeyword(ELODLevel reference, ref ELODLevel cached, string keyword)
	{
		if (cached != reference)
		{
			cached = reference;
			if (cached == ELODLevel.Low)
			{
				Shader.EnableKeyword(keyword);
			}
			else
			{
				Shader.DisableKeyword(keyword);
			}
		}
	}
	
	/// <summary>
	/// Started at -1 so that, unless the device reports that same value, the first UpdateShading
	/// call writes the keyword state.
	/// </summary>
	private ELODLevel lightingLOD = (ELODLevel) (-1);
	private ELODLevel waterLOD = (ELODLevel) (-1);

	[SerializeField] private GameObject Clouds;
	private void UpdateCloudsVisuals()
	{

	}

    [SerializeField] private MeshRenderer MoodMesh;
    private Material moodMaterial;
    [SerializeField] private Color MoodColorEdit = Color.white;
    [SerializeField] private Color MoodColorAttack = Color.white;

    private void UpdateMoodVisuals()
    {
        if (MoodMesh != null && TileWorld.Primary != null)
        {
            // Caches the renderer's own material instance on first use so later calls reuse it.
            if (moodMaterial == null)
                moodMaterial = MoodMesh.material;

            // A canvas setup gets the edit colour, and any other setup gets the attack colour.
            if (TileWorld.Primary.Setup is CanvasWorldSetup)
            {
                moodMaterial.color = MoodColorEdit;
            }
            else
            {
                moodMaterial.color = MoodColorAttack;
            }
        }
    }
}
