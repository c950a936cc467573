using Games.GlobeDefine;
using Shark;

/// <summary>
/// The up-arrow points of the wing level-up and of the war beasts (ShenShou) going into battle
/// and being strengthened, refreshed from CheckWing and CheckShenShou.
/// </summary>
public partial class UpAndRedPointManager
{
    /// <summary>The worn wing is owned and below the top small level of its level.</summary>
    public void CheckWingLevelUp()
    {
        WingData wingData = GameManager.gameManager.PlayerDataPool.m_wingData;
        SMDWingUnit unit = wingData != null ? wingData.GetWingUnit(wingData.WingId) : null;
        SetUpAndRedPoint(EUpAndRedPointType.Type_WingLevelUp, unit != null && unit.SmallLevel < unit.SmallTotalLevel);
    }

    /// <summary>A war beast can be sent into battle (any beast's unit red point).</summary>
    public void CheckZhanShouZhuZhan()
    {
        ShenShouData data = GameManager.gameManager.PlayerDataPool.m_ShenShouData;
        SetUpAndRedPoint(EUpAndRedPointType.Type_ZhanShouZhuZhuan, data != null && data.CanShowShenShouUnitRedPoint());
    }

    /// <summary>A war beast's equipment can be strengthened with what the bag holds.</summary>
    public void CheckZhanShouQiangHua()
    {
        ShenShouData data = GameManager.gameManager.PlayerDataPool.m_ShenShouData;
        SetUpAndRedPoint(EUpAndRedPointType.Type_ZhanShouQiangHua, data != null && data.CanShowStrengthenRedPoint());
    }

    private void SetUpAndRedPoint(EUpAndRedPointType eType, bool bShow)
    {
        if (bShow)
        {
            AddUpAndRedPoint(eType);
        }
        else
        {
            DelUpAndRedPoint(eType);
        }
    }
}
