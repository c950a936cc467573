/*
 * Fills one festival activity card. A card is either a future placeholder or shows a festival's
 * name, description and whether it is running at a given time. Awake binds the child objects by
 * path and the labels by attribute-list index. Init_Festival or Init_Future then activates only
 * the matching panel, and the reward click uses the row that Init_Festival stored.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class FestivalItem : ComponentBase
{
    private GameObject m_FestivalPanel;
    private UILabel m_NameLabel;
    private UILabel m_InfoLabel;
    private GameObject m_GoRewardBtn;
    private GameObject m_FestivalBtn;
    private GameObject m_ActivitySprite;
    private GameObject m_NoActivitySprite;
    private Tab_SYHFestivalActivityList m_Data;
    private GameObject m_FuturePanel;

    public override void Awake()
    {
        m_FestivalPanel = transform.Find("Festival").gameObject;
        m_GoRewardBtn = transform.Find("Festival/GoRewardBtn").gameObject;
        m_FestivalBtn = transform.Find("Festival/FestivalBtn").gameObject;
        m_ActivitySprite = transform.Find("Festival/AcitvitySprite").gameObject;
        m_NoActivitySprite = transform.Find("Festival/NoAcitvitySprite").gameObject;
        m_FuturePanel = transform.Find("Futrue").gameObject;

        var vAttr = GetAttrList();
        m_NameLabel = vAttr.m_lstLabel[0];
        m_InfoLabel = vAttr.m_lstLabel[1];
        vAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(GoRewardBtnOnClick));
    }

    public void Init_Festival(bool bIsFuture, Tab_SYHFestivalActivityList vData = null, int nCurTime = 0)
    {
        // A future card can be built without a row; every other call needs a non-null vData.
        if (bIsFuture)
        {
            m_FuturePanel.SetActive(true);
            return;
        }

        m_FestivalPanel.SetActive(true);

        m_Data = vData;

        m_NameLabel.text = vData.Name;
        m_InfoLabel.text = vData.Describe;
        // The festival counts as running when OpenTime <= nCurTime <= EndTime, inclusive at both
        // ends, so nCurTime must use the same encoding as the table times.
        if (vData.OpenTime <= nCurTime && vData.EndTime >= nCurTime)
        {
            m_ActivitySprite.SetActive(true);
            m_NoActivitySprite.SetActive(false);
            m_GoRewardBtn.SetActive(true);
        }
        else
        {
            m_ActivitySprite.SetActive(false);
            m_NoActivitySprite.SetActive(true);
            m_FestivalBtn.SetActive(true);

            // The last four digits of OpenTime are read as HHMM: 1930 gives hour 19 and minute 30,
            // and 905 gives 9 and 5, which are padded below to 09 and 05.
            int nOpenHour = vData.OpenTime % 10000 / 100;
            int nOpenMinute = vData.OpenTime % 10000 % 100;
            // Each pooled builder is recycled right after ToString and before the next Get.
            var tmpB = MyStrBuilder.Get();
            if (nOpenHour < 10)
            {
                tmpB.Append("0");
            }
            tmpB.Append(nOpenHour);
            string sOpenHour = tmpB.ToString();
            MyStrBuilder.Recycle(tmpB);

            tmpB = MyStrBuilder.Get();
            if (nOpenMinute < 10)
            {
                tmpB.Append("0");
            }
            tmpB.Append(nOpenMinute);
            string sOpenMinute = tmpB.ToString();
            MyStrBuilder.Recycle(tmpB);
            m_FestivalBtn.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003061, sOpenHour, sOpenMinute);
        }
    }

    public void Init_Future()
    {
        m_FuturePanel.SetActive(true);
    }

    public void GoRewardBtnOnClick()
    {
        if (m_Data != null)
        {
            var searchPoint = new AutoSearchPoint(m_Data.SceneID, m_Data.NPCX, m_Data.NPCZ);
            searchPoint.ChangeSenceType = E_SearchInAnotherSceneType.NPCSearch;
            // The NPC id is passed along for OnSelectNPC, which reads it as its first parameter.
            GameManager.gameManager.AutoSearch.BuildPath(searchPoint, true, true, 2.0f, OnSelectNPC, m_Data.NPCID);
        }

        // The panel closes even when no row is stored.
        UIManager.CloseUI(UIInfo.BossInvationTaskPanel);
    }

    private void OnSelectNPC(params object[] vParams)
    {
        int nNPCRoleBaseId = (int)vParams[0];
        Obj_Character objNPC = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(nNPCRoleBaseId);
        // Selection is skipped when the NPC is not found in the current scene.
        if (objNPC != null)
        {
            ObjManager.Instance.MainPlayer.OnSelectTarget(objNPC);
        }
    }
}
