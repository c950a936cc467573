/*
 * Keeps the ShenZhuang point total and one level per equipment slot, loaded by Init from a server
 * snapshot and later updated by AddPointData and AddLevelData. The red-point checks walk the items
 * in the player's EquipPack and, for each ShenZhuang piece, read its slot level and compare the
 * ShenZhuang money balance with the level-up row keyed Component * 1000 + level. Init sets the
 * length of the level list, and AddLevelData never grows it.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
public class ShenZhuangData
{
    //真气值
    int m_ShenZhuangPoint;
    /// <summary>
    /// Indexed by the slot index EquipPack reports for an item; only slots supplied by the snapshot
    /// have entries.
    /// </summary>
    List<int> m_lstShenZhuangLevel;

    //装备背包
    private CItemContainer m_EquipPack { get { return GameManager.gameManager.PlayerDataPool.EquipPack; } }

    /// <summary>
    /// 真气值
    /// </summary>
    public int ShenZhuangPoint
    {
        get { return m_ShenZhuangPoint; }
        set { m_ShenZhuangPoint = value; }
    }

    /// <summary>
    /// 神装等级
    /// </summary>
    public List<int> ShenZhuangLevel
    {
        get { return m_lstShenZhuangLevel; }
    }

    /// <summary>
    /// ctor
    /// </summary>
    public ShenZhuangData()
    {
        m_lstShenZhuangLevel = new List<int>();
        CleanUp();
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void CleanUp()
    {
        m_ShenZhuangPoint = 0;
        m_lstShenZhuangLevel.Clear();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(SMDShenZhuangData data)
    {
        CleanUp();
        if (data == null)
            return;
        m_lstShenZhuangLevel.AddRange(data.ShenZhuangLevelList);
        m_ShenZhuangPoint = data.ShenZhuangPoint;
    }

    /// <summary>
    /// 添加真气值
    /// </summary>
    public void AddPointData(int nPoint)
    {
        // Assigns rather than adds, so nPoint becomes the new total.
        m_ShenZhuangPoint = nPoint;
    }

    /// <summary>
    /// 添加神装等级数据
    /// </summary>
    public void AddLevelData(int nEquipPoint, int nLevel)
    {
        // Slot indexes at or past the loaded count are ignored.
        if (nEquipPoint < m_lstShenZhuangLevel.Count)
        {
            m_lstShenZhuangLevel[nEquipPoint] = nLevel;
        }
    }

    /// <summary>
    /// 装备可否强化(任意装备满足强化条件)
    /// </summary>
    public bool CanShowStrengthenRedPoint()
    {
        var equiplst = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList;
        for (int i = equiplst.Count, index = 0; index < i; index++)
        {
            if (CanShowStrengthenUnitRedPoint(equiplst[index]))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 单件装备满足强化条件
    /// </summary>
    public bool CanShowStrengthenUnitRedPoint(CItem vItem)
    {
        // A balance below 1 hides the point for every item, before any table lookup is made.
        int strenghMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_ShenZhuangFenJieMoney();
        if (strenghMoney < 1)
            return false;
        //从装备基表获取对应装备
        var vEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vItem.ItemId);
        if (vEquipAttr == null)
            return false;
        //是否为神装
        if (vEquipAttr.IsShenZhuang)
        {
            var typwIndex = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vItem.ItemGuid);
            // The slot index picks the stored level, while the table row is keyed by the item's
            // Component; the point shows when the next row exists and the balance covers the
            // current row's MoneyCost.
            if (typwIndex < 0 || typwIndex >= m_lstShenZhuangLevel.Count)
                return false;
            var currentLevel = m_lstShenZhuangLevel[typwIndex];
            //基表中对应部位的升级消耗
            Tab_ShenZhuangLevelUp vCurrent = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(vEquipAttr.Component * 1000 + currentLevel);
            if (vCurrent == null)
                return false;
            //基表中对应部位的下一级升级消耗，没有就不升级
            Tab_ShenZhuangLevelUp vNext = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(vEquipAttr.Component * 1000 + currentLevel + 1);
            if (vNext == null)
                return false;
            //金币可否升级
            if (strenghMoney >= vCurrent.MoneyCost)
                return true;
        }
        return false;
    }


}
