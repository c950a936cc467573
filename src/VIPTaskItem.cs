using Shark;
using UnityEngine;

/// <summary>
/// One task row of the VIP luxury gifts page: its Tab_VipHaoLi row, page and index.
/// </summary>
public class VIPTaskItem : ComponentBase
{
    public Tab_VipHaoLi Data = null;
    public int Page = 0;
    public int Index = 0;

    public void Init(Tab_VipHaoLi data, int nPage, int nIndex)
    {
        Data = data;
        Page = nPage;
        Index = nIndex;
    }
}
