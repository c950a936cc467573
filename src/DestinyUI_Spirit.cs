using System.Collections.Generic;
using Shark;

/// <summary>
/// The spirit part of the destiny screen: shown and hidden by DestinyUI (OnEnable / OnDisable).
/// IsMeetCondition finds the first spirit node, in table order (Tab_DestinyBase rows of class
/// Spirit), that has something to do, as DestinyUI_NatalChart.IsMeetCondition judges a node; it
/// returns that node's id (and what can be done in mType), or -1 with mType -1.
/// </summary>
public class DestinyUI_Spirit : ComponentBase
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
            if (pair.Value.Class == (int)EnumDestinyBaseClass.Spirit)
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

    /// <summary>The first spirit node with something to do, -1 when none.</summary>
    public static int IsMeetCondition()
    {
        int type;
        return IsMeetCondition(out type);
    }

    /// <summary>True when node id has something to do, as DestinyUI_NatalChart judges it.</summary>
    public static bool IsMeetCondition(int id)
    {
        return DestinyUI_NatalChart.IsMeetCondition(id);
    }
}
