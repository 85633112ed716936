/*
 * Opens the relics dialog when its button handler is called.
 */
using com.torvinex.wolf.model;
using UnityEngine;

public class RelicWarsLeaderboardTab : MonoBehaviour
{
    public void RelicSearchButtonPressed()
    {
        RelicUtils.OpenRelicsDialog();
    }
}
