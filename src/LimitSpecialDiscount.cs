using System.Collections.Generic;
using Shark;

/// <summary>
/// 限时特惠礼包（界面 495）。哪些限时礼包（Tab_TimeLimitBag 的行）正在开放由服务器在玩家数据里
/// 下发（SMDUserBinaryData.TimeLimitBagData，开放中的礼包编号），收到时交给 SetOpenBagList；
/// CheckOpenState 判断某个礼包是否在开放列表里。
/// </summary>
public class LimitSpecialDiscount : ComponentBase
{
    private static readonly List<int> s_OpenBagList = new List<int>();

    public static void SetOpenBagList(List<int> lstBagId)
    {
        s_OpenBagList.Clear();
        if (lstBagId != null)
        {
            s_OpenBagList.AddRange(lstBagId);
        }
    }

    public static bool CheckOpenState(Tab_TimeLimitBag vBag)
    {
        return vBag != null && s_OpenBagList.Contains(vBag.Id);
    }
}
