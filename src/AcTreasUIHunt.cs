using UnityEngine;

/// <summary>
/// One treasure hunt board: a square (AcTreasUIHuntItem) per entry of the board's square states,
/// made from the first child of its grid. isReset also clears the selected square.
/// </summary>
public class AcTreasUIHunt : ComponentBase
{
    public int TreasId = -1;

    public void Init(int nTreasId, bool isReset = true)
    {
        TreasId = nTreasId;
        gameObject.SetActive(true);
        AcTreasureHuntDataList list = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList;
        if (isReset)
        {
            list.CurSelectedHuntItemIndex = -1;
        }
        AcTreasureHuntData data = list.GetHuntDataById(nTreasId, true);
        UIGrid grid = gameObject.GetComponentInChildren<UIGrid>(true);
        Transform parent = grid != null ? grid.transform : transform;
        int count = data.AcTreasProInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject go;
            if (i < parent.childCount)
            {
                go = parent.GetChild(i).gameObject;
            }
            else if (parent.childCount > 0)
            {
                go = NGUITools.AddChild(parent.gameObject, parent.GetChild(0).gameObject);
            }
            else
            {
                break;
            }
            go.SetActive(true);
            CheckAndAddComp<AcTreasUIHuntItem>(go).Init(nTreasId, data, i);
        }
        for (int i = count; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
