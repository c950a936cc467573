using System;
using UnityEngine;

/// <summary>
/// A button that, besides its onClick list, tells onClickObj which button was clicked.
/// </summary>
public class ProUIButton : UIButton
{
    public Action<ProUIButton> onClickObj;

    protected override void OnClick()
    {
        if (current != null || !isEnabled)
        {
            return;
        }
        base.OnClick();
        if (onClickObj != null)
        {
            onClickObj(this);
        }
    }
}
