/*
 * Passes when the device's two-letter country code, mapped through the locale key table, is
 * accepted by the live config for the configured country states.
 */
using com.torvinex.wolf.config;
using TorviNex.Lang;
using Wolf;
using comms;

public class CountryPredicate : BasePredicate
{
	public readonly CountryRequirement template;

	public CountryPredicate (CountryRequirement requirement) : base(requirement)
	{
		template = requirement;
	}

	public override bool Evaluate(RequirementContext context)
	{
		string countryCode = LocaleKeyMap.GetLocaleCode(SyncCommand.GetCountryCode2LetterIso3166());
		
		return LiveConfigHandle.CountryValid(countryCode, template.countryStates);
	}
}
