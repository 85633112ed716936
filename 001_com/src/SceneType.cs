/// <summary>
/// Scene kinds, with Unknown as the zero and default value.
/// </summary>
public enum SceneType
{
	Unknown,
	TileWorld,
	WorldMap,
	AllianceMap,
	CampaignMap,
	WarMap
}
