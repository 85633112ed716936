using com.torvinex.wolf.model;
using UnityEngine;

//A single row of player donation information.
public class AlliPortalDonateRow : AlliPortalDonatePlayerPanel
{
}
