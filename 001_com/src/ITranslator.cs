using System.Collections.Generic;

/// <summary>
/// Replacement keys are given without brackets: key "num" fills "[num]", which
/// StringUtils.AddOrdinalLoc depends on.
/// </summary>
public interface ITranslator
{
	/// <summary>
	/// Translates a phrase given an ID, with optional replacements and fallback
	/// </summary>
	/// <param name="id">Identifier</param>
	/// <param name="replacements">Optional dictionary of keys and values to replace key + value formatted as [key]. Pass null for none.</param>
	/// <param name="fallback">Default text if no translation found. Pass null for no fallback.</param>
	/// <returns>Translated string if found, otherwise default text.</returns>
	string Tran(string id, Dictionary<string, string> replacements, string fallback);

	/// <summary>
	/// Check if a given translation has already been loaded.
	/// </summary>
	/// <param name="id">Identifier</param>
	/// <returns>True if translation has been loaded, false if not.</returns>
	bool HasTran(string id);
}
