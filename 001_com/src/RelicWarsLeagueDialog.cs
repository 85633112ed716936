/*
 * A kingdom league dialog variant that holds a serialized tabbed UI.
 */
using UnityEngine;

public class RelicWarsLeagueDialog : KingdomLeagueBaseDialog
{
    [SerializeField]
    private SATabbedUI tabs;
}
