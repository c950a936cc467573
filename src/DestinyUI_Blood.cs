using System.Collections.Generic;
using Shark;

/// <summary>
/// The blood part of the destiny screen: shown and hidden by DestinyUI (OnEnable / OnDisable).
/// IsMeetCondition finds the first blood node, in table order (Tab_DestinyBase rows of class
/// Blood), that has something to do, as DestinyUI_NatalChart.IsMeetCondition judges a node; it
/// returns that node's id (and what can be done in mType), or -1 with mType -1.
/// </summary>
public class DestinyUI_Blood : ComponentBase
{
    public override void OnEnable()
    {
        if (gameObject != null && !gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    public override void OnDisable()
    {
        if (gameObject != null && gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    public static int IsMeetCondition(out int mType)
    {
        List<int> ids = new List<int>();
        foreach (var pair in DataInstance<Tab_DestinyBase>.Instance.GetData())
        {
            if (pair.Value.Class == (int)EnumDestinyBaseClass.Blood)
            {
                ids.Add(pair.Key);
            }
        }
        ids.Sort();
        for (int i = 0; i < ids.Count; i++)
        {
            if (DestinyUI_NatalChart.IsMeetCondition(ids[i], out mType))
            {
                return ids[i];
            }
        }
        mType = -1;
        return -1;
    }

    /// <summary>True when some blood node has something to do.</summary>
    public static bool IsMeetCondition()
    {
        int type;
        return IsMeetCondition(out type) >= 0;
    }

    /// <summary>
    /// True when this blood node can go up a level: the node it waits on (LimitBloodId) has reached
    /// LimitLevel, and a level-up row (node ID * 10000 + next level) exists.
    /// </summary>
    public static bool IsMeetCondition(Tab_DestinyBloodBase bloodBase)
    {
        if (bloodBase == null)
        {
            return false;
        }
        DestinyManager manager = GameManager.gameManager.TheDestinyManager;
        if (bloodBase.LimitBloodId > 0)
        {
            SMDNewBloodData limitData = manager.GetBloodData(bloodBase.LimitBloodId);
            if (limitData == null || limitData.Level < bloodBase.LimitLevel)
            {
                return false;
            }
        }
        SMDNewBloodData data = manager.GetBloodData(bloodBase.ID);
        int level = data != null ? data.Level : 0;
        return DataInstance<Tab_DestinyBloodLevelUp>.Instance.GetDataById(bloodBase.ID * 10000 + level + 1) != null;
    }
}
