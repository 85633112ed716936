// Stand-in for NGUI's UIWidgetContainer (UI toolkit): the common base of grids, bars and inputs.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour { }
