/*
 * Asks the server for the occupy notice list each time the panel is enabled and, while enabled,
 * listens for the event that carries the list back. Each reply rebuilds a grid from a template
 * row, with the last list entry in the top row, hides the rows left over and shows the tip only
 * when the list is empty. Awake calls OnEnable itself once the widgets have been looked up.
 */
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class MoYuNoticePanel : ComponentBase
{
    private UIScrollView m_NoticeScrollView;
    private UIGrid m_NoticeGrid;
    private GameObject m_NoticetemObj;
    private GameObject m_Tip;

    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    private void InitAttribute()
    {
        m_NoticeScrollView = this.GetAttrList().m_lstGameObj[0].GetComponent<UIScrollView>();
        m_NoticeGrid = this.GetAttrList().m_lstGameObj[1].GetComponent<UIGrid>();
        m_NoticetemObj = this.GetAttrList().m_lstGameObj[2];
        // The tip is the optional fourth entry; with only three entries m_Tip stays null.
        if (this.GetAttrList().m_lstGameObj.Count >= 4)
        {
            m_Tip = this.GetAttrList().m_lstGameObj[3];
        }

    }
    public override void OnEnable()
    {
        SendMessage();
        CEventManager.Instance.RegisterEvent<List<SMDStarCraftOccupy>>(EEventType.Event_StarCraftOccupyNoticeUpdate, UpdateNoticeList);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<SMDStarCraftOccupy>>(EEventType.Event_StarCraftOccupyNoticeUpdate, UpdateNoticeList);
    }
    /// <summary>
    /// 请求数据
    /// </summary>
    private void SendMessage()
    {
        CG_StarCraftOccupyNotice_Ask ask = new CG_StarCraftOccupyNotice_Ask();
        NetworkSystem.Instance.SendMessage(ask);
    }
    private void UpdateNoticeList(List<SMDStarCraftOccupy> vList)
    {
        int i = 0;
        GameObject objTemp;
        // Walks the list backwards while i counts rows forwards: with three entries, rows 0, 1 and
        // 2 show entries 2, 1 and 0.
        for (int j = vList.Count - 1; j >= 0; j--)
        {
            objTemp = UITool.GetOrCreateGo(i, m_NoticeGrid.transform, m_NoticetemObj);
            InitNoticetemInfo(objTemp, vList[j], i);
            i++;
        }
        // i is now the number of filled rows, so the tip below shows only when nothing was filled.
        UITool.SetChildActiveFalse(i, m_NoticeGrid.transform);
        m_NoticeGrid.Reposition();
        m_NoticeScrollView.ResetPosition();
        UIChecker.SetActive(m_Tip, i <= 0);
    }

    private void InitNoticetemInfo(GameObject obj, SMDStarCraftOccupy vData, int index)
    {
        var bgNode = obj.transform.Find("Bg");
        if (bgNode != null)
        {
            // Only even rows show their background, so rows 0, 2 and 4 get one and the rows
            // alternate.
            bgNode.gameObject.SetActive(index % 2 == 0);
        }

        var labelNode = obj.transform.Find("Label");
        if (labelNode != null)
        {
            StringBuilder fmtBuilder = MyStrBuilder.Get();
            fmtBuilder.Append("[FBFFFF]");
            if (vData.Time > 0)
            {
                // This DateTime constructor reads Time as ticks; the date part is written only
                // when Time is above zero.
                var dayTime = new System.DateTime(vData.Time);
                fmtBuilder.Append(dayTime.ToString("yyyy-MM-dd[00000000]間距[-]HH:mm:ss"));
                fmtBuilder.Append("[00000000]間距[-]");
            }
            fmtBuilder.Append(StrDictionary.GetClientDictionaryString(1662964, vData.RoleName, vData.ServerName, vData.BossName));
            var fmt = fmtBuilder.ToString();
            // The builder goes back to the pool right after ToString, so it must not be touched
            // past this line.
            MyStrBuilder.Recycle(fmtBuilder);
            UIManager.SetLabel(labelNode.GetComponent<UILabel>(), fmt);
        }
    }
}
