/*
 * UIWidget subclass that overrides Awake and declares a private placeholder geometry method.
 */
using UnityEngine;

public class UIEffectWidget : UIWidget
{
    protected override void Awake()
    {

    }

    private void FillGeometryForPlaceholder()
    {
    }
}
