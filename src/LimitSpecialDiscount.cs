/*
 * Answers whether a time-limited bag row is open by looking up its Id in a static list shared by
 * every instance; a null row is never open.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// 限时特惠礼包（界面 495）。CheckOpenState 判断某个限时礼包（Tab_TimeLimitBag 的行）是否在开放列表里。
/// </summary>
public class LimitSpecialDiscount : ComponentBase
{
    private static readonly List<int> s_OpenBagList = new List<int>();

    public static bool CheckOpenState(Tab_TimeLimitBag vBag)
    {
        return vBag != null && s_OpenBagList.Contains(vBag.Id);
    }
}
