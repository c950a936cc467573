/*
 * Component exposing cancel and continue click handlers for a confirmation dialog.
 */
using Games.GlobeDefine;
using UnityEngine;

/// <summary>
/// 卡片挑战玩法-重复挑战确认框
/// </summary>
public class CardChallengeCostDialog : ComponentBase
{
    public void CancleBtnOnClick()
    {

    }

    public void ContinueBtnOnClick()
    {

    }
}
