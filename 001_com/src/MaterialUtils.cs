using UnityEngine;

/// <summary>
/// Switchable shader features of the game's materials. A feature is a toggle property on the
/// material (1 on, 0 off) with a matching shader keyword, kept in step.
/// </summary>
public static class MaterialUtils
{
	public enum EFeature
	{
		Tinting,
		Lighting,
	}

	private static string GetProperty(EFeature feature)
	{
		return "_" + feature;
	}

	private static string GetKeyword(EFeature feature)
	{
		return feature.ToString().ToUpperInvariant() + "_ON";
	}

	/// <summary>
	/// defaultValue when the material has no such feature.
	/// </summary>
	public static bool GetMaterialFeature(Material material, EFeature feature, bool defaultValue)
	{
		string property = GetProperty(feature);
		if (material == null || !material.HasProperty(property))
		{
			return defaultValue;
		}
		return material.GetFloat(property) > 0.5f;
	}

	/// <summary>
	/// A material without the feature is left as it is.
	/// </summary>
	public static void SetMaterialFeature(Material material, EFeature feature, bool on)
	{
		string property = GetProperty(feature);
		if (material == null || !material.HasProperty(property))
		{
			return;
		}
		material.SetFloat(property, on ? 1f : 0f);
		if (on)
		{
			material.EnableKeyword(GetKeyword(feature));
		}
		else
		{
			material.DisableKeyword(GetKeyword(feature));
		}
	}
}
