// Stand-in for NGUI's UIWidgetContainer (not the real plug-in)
using UnityEngine;

/// Base of NGUI's non-widget UI components (toggles, grids, tables, scroll views ...).
public abstract class UIWidgetContainer : MonoBehaviour { }
