/*
 * Holds the player's 元神 level and experience, a server-reported level, and the list of
 * SMDShenZhiTelvarelUnit entries, and answers red-point questions from them. Server data comes in
 * through InitYuanShenData, InitShenZhiTelvarelData, the setters and AddBallUnit, which write the
 * fields that the query methods read. The red-point checks combine this state with DataInstance
 * table rows, the player's level, function-open flags and backpack item counts from GameManager.
 * The unit container is created once in the constructor and never reassigned; only its list
 * contents change.
 */
using System.Collections.Generic;


using Shark;

/// <summary>
/// 元神信息
/// </summary>
public class YuanShenData
{
    private int m_nYuanShenLevel;
    private long m_nYuanShenExp;
    //服务器通知的元神等级
    private int m_YuanShenServerLevel;
    SMDShenZhiTelvarelData m_ShenZhiTelvarelData;
    public SMDShenZhiTelvarelData ShenZhiTelvarelData {
        get {
            return m_ShenZhiTelvarelData;
        }
    }
    public YuanShenData()
    {
        m_nYuanShenExp = 0;
        m_nYuanShenLevel = 0;
        m_YuanShenServerLevel = 0;
        m_ShenZhiTelvarelData = new SMDShenZhiTelvarelData();
    }

    /// <summary>
    /// Sets only level and experience; the server level and the unit list are left as they were.
    /// </summary>
    public void InitYuanShenData(SMDYuanShenData data)
    {
        m_nYuanShenLevel = data.YuanShenLevel;
        m_nYuanShenExp = data.YuanShenExp;
    }
    /// <summary>
    /// Copies the entries into the list created in the constructor, so a reference to
    /// ShenZhiTelvarelData taken earlier still sees the new contents; an empty vData empties the list.
    /// </summary>
    public void InitShenZhiTelvarelData(SMDShenZhiTelvarelData vData) {
        m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList.Clear();
        m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList.AddRange(vData.ShenZhiTelvarelUnitList);
    }

    /// <summary>
    /// 元神等级
    /// </summary>
    public int YuanShenLevel
    {
        get { return m_nYuanShenLevel; }
    }

    /// <summary>
    /// 元神经验
    /// </summary>
    public long YuanShenExp
    {
        get { return m_nYuanShenExp; }
    }

    /// <summary>
    /// 服务器通知的元神等级
    /// </summary>
    public int YuanShenServerLevel
    {
        get { return m_YuanShenServerLevel; }
        set { m_YuanShenServerLevel = value; }
    }

    /// <summary>
    /// 设置元神等级
    /// </summary>
    /// <param name="nLevel"></param>
    public void SetYuanShenLevel(int nLevel)
    {
        m_nYuanShenLevel = nLevel;
    }

    /// <summary>
    /// 设置元神经验
    /// </summary>
    /// <param name="lExp"></param>
    public void SetYuanShenExp(long lExp)
    {
        m_nYuanShenExp = lExp;
    }
    /// <summary>
    /// 增加球
    /// </summary>
    /// <param name="vUnit"></param>
    public void AddBallUnit(SMDShenZhiTelvarelUnit vUnit) {
        // Set when a stored entry has the same Id. The loop does not stop, so every entry with
        // that Id gets its fields overwritten in place. vUnit itself is stored only when no entry
        // matches.
        bool isNew = false;
        for (int i=0;i<m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList.Count;i++) {
            if (m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList[i].Id == vUnit.Id) {
                m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList[i].IsUnlock = vUnit.IsUnlock;
                m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList[i].Level = vUnit.Level;
                m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList[i].ShenZhiTelvarelSkill = vUnit.ShenZhiTelvarelSkill;
                isNew = true;
            }
        }
        if (isNew == false) {
            m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList.Add(vUnit);
        }
    }
    /// <summary>
    /// 通过Id取得球
    /// </summary>
    /// <param name="vId"></param>
    /// <returns></returns>
    public SMDShenZhiTelvarelUnit GetBallUnitById(int vId) {
        // Returns the first entry whose Id matches, or null. CanShowBallUnitRedPoint treats null
        // as level 0, or as an unmet unlock prerequisite.
        for (int i=0;i<m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList.Count;i++) {
            if (m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList[i].Id == vId) {
                return m_ShenZhiTelvarelData.ShenZhiTelvarelUnitList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Only the default id -1 and id 150000034 depend on state: for them the result is false while
    /// the 元神 level is 0 or below. Any other id returns true.
    /// </summary>
    public bool CheckShowHuaShenExp(int id = -1) {
        if (id == -1|| id == 150000034) {
            if (m_nYuanShenLevel <= 0) {
                return false;
            }
        }
        return true;
    }

    public int GetYuanShenShowExpId() {
        int showId = m_nYuanShenLevel;
        // At or below 310 the id comes from player level instead. For example, player level 50 and
        // row 1 PlayerLv 30 gives 50 - 30 + 1 = 21. If row 1 is missing, the 元神 level is returned
        // unchanged.
        if (m_nYuanShenLevel <= 310) {
            Tab_YuanShenShowExp exp = DataInstance<Tab_YuanShenShowExp>.Instance.GetDataById(1);
            if (exp != null) {
                showId = GameManager.gameManager.PlayerDataPool.AttrData.Level - exp.PlayerLv + 1;
            }
        }
        return showId;
    }

    /// <summary>
    /// Same calculation as GetYuanShenShowExpId, but PlayerLv is read from row 1 of
    /// Tab_MissionRoundLevel.
    /// </summary>
    public int GetMissionRoundLevelIdByYuanShenLevel() {
        int showId = m_nYuanShenLevel;
        if (m_nYuanShenLevel <= 310) {
            Tab_MissionRoundLevel exp = DataInstance<Tab_MissionRoundLevel>.Instance.GetDataById(1);
            if (exp != null) {
                showId = GameManager.gameManager.PlayerDataPool.AttrData.Level - exp.PlayerLv + 1;
            }
        }
        return showId;
    }
    /// <summary>
    /// 是否能提升
    /// </summary>
    /// <returns></returns>
    public bool CanShowYuanShenRedPoint() {
        // Rows are keyed by level. At level 5, rows 5 and 6 must both exist, and exp must reach
        // row 5's Exp.
        Tab_YuanShenBase preYuanShenBase = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(YuanShenLevel);
        if (preYuanShenBase == null) {
            return false;
        }
        Tab_YuanShenBase curYuanShenBase = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(YuanShenLevel + 1);
        if (curYuanShenBase == null) {
            return false;
        }
        if (YuanShenExp < preYuanShenBase.Exp) {
            return false;
        }
        // Beyond the table checks, levels of 1000 or more never show the red point.
        if (YuanShenLevel >= 1000) {
            return false;
        }
        return true;
    }

    public bool CanShowShenZhiTelvarelRedPoint() {
        // If the unit-ball function is not open, no red point shows, whatever the unit state.
        if(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)(FunctionOpenTab.UnitBall))==false) {
            return false;
        }
        // True as soon as any base-table row passes CanShowBallUnitRedPoint.
        List<Tab_ShenZhiTelvarelBase> shenZhiTelvarelBaseList = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.ListData;
        for (int i=0;i<shenZhiTelvarelBaseList.Count;i++) {
            if(CanShowBallUnitRedPoint(shenZhiTelvarelBaseList[i].ID)) {
                return true;
            }
        }
        return false;
    }
    public bool CanShowBallUnitRedPoint(int vId) {
        Tab_ShenZhiTelvarelBase tab_ShenZhiTelvarelBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(vId);
        if (tab_ShenZhiTelvarelBase == null) {
            return false;
        }
        // A unit the player does not hold yet is treated as level 0.
        int level = 0;
        SMDShenZhiTelvarelUnit vUnit = GetBallUnitById(vId);
        if (vUnit != null) {
            level = vUnit.Level;
        }
        // Level rows are keyed by vId plus level. For example, vId 1000 at level 2 reads row 1002
        // here and row 1003 below. All requirements come from the current-level row.
        Tab_ShenZhiTelvarelItemLevelUp preTab_ShenZhiTelvarelItemLevelUp = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(vId + level);
        if(preTab_ShenZhiTelvarelItemLevelUp==null) {
            return false;
        }
        // Equality with MaxLevel stops the check, even if a next row exists.
        if (level == tab_ShenZhiTelvarelBase.MaxLevel) {
            return false;
        }
        Tab_ShenZhiTelvarelItemLevelUp curTab_ShenZhiTelvarelItemLevelUp = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(vId + level+1);
        if(curTab_ShenZhiTelvarelItemLevelUp==null) {
            return false;
        }
        // A limit of 0 or below means no 元神 level requirement.
        if (preTab_ShenZhiTelvarelItemLevelUp.HuaShenLevelLimit > 0) {
            if (m_nYuanShenLevel < preTab_ShenZhiTelvarelItemLevelUp.HuaShenLevelLimit) {
                return false;
            }
        }
        // A positive UnlockId names another unit, which must be held at level UnlockValue or
        // higher.
        if(preTab_ShenZhiTelvarelItemLevelUp.UnlockId>0) {
            SMDShenZhiTelvarelUnit vPreUnit = GetBallUnitById(preTab_ShenZhiTelvarelItemLevelUp.UnlockId);
            if(vPreUnit==null) {
                return false;
            }
            else {
                if(vPreUnit.Level<preTab_ShenZhiTelvarelItemLevelUp.UnlockValue) {
                    return false;
                }
            }
        }
        // The backpack must hold at least CostItemNum of CostItemId.
        long cost = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(preTab_ShenZhiTelvarelItemLevelUp.CostItemId);
        if (cost >= preTab_ShenZhiTelvarelItemLevelUp.CostItemNum) {
            return true;
        }
        return false;
    }
}
