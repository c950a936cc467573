///
///	CD:2018/1/10 10:25:06
///	DSC:通天塔，解锁新符文界面
///
using Games.Item;
using Games.LogicObj;
using Shark;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
public class UnLockNewFuWenPanel : ComponentBase
{
    #region 组件属性
    /// <summary>
    /// Template that is cloned once per rune into m_grid.
    /// </summary>
    GameObject m_prfbNewFnWenItem;

    UIGrid m_grid;
    UIGrid m_effectGrid;
    GameObject m_redrawBtn;
    GameObject m_effectPoint;

    /// <summary>
    /// Holds the NewFuWenItem component of each rune row as StartShowFuWenIcon reveals it.
    /// </summary>
    private List<NewFuWenItem> m_lstNewFuWen;

    /// <summary>
    /// Used as the effect path under WSUIEffect/ and also as the effect's group name, which
    /// OnDisable removes.
    /// </summary>
    private string EFFECT_NAME_REDRAW = "WS_UI_lingqu_02";
    GameObject m_titleType;
    GameObject m_titleKong;
    /// <summary>
    /// One copy per rune is added under m_effectGrid, where it serves as the anchor for that rune's
    /// gold effect.
    /// </summary>
    private GameObject emptyNode;
    public override void Awake()
    {
        SetAttributes();
        // The continue button stays hidden until ShowBtns runs after the last rune is revealed.
        m_redrawBtn.SetActive(false);
        m_lstNewFuWen = new List<NewFuWenItem>();

        Start();
        OnEnable();
    }
    void SetAttributes()
    {
        AttributeList param = GetAttrList();
        // The attribute order is fixed: template, rune grid, effect grid, button, effect point,
        // normal title, empty title.
        m_prfbNewFnWenItem = param.m_lstGameObj[0];
        m_grid = param.m_lstGameObj[1].GetComponent<UIGrid>();
        m_effectGrid = param.m_lstGameObj[2].GetComponent<UIGrid>();
        m_redrawBtn = param.m_lstGameObj[3];
        m_effectPoint = param.m_lstGameObj[4];
        m_titleType = param.m_lstGameObj[5];
        m_titleKong = param.m_lstGameObj[6];
        emptyNode = UIManager.CreateEmptyNode(this.gameObject);
        m_redrawBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GotoNextLevelBtnOnClick));
    }
    void Start()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23006);

        List<int> lstItemId = new List<int>();
        List<int> lstPrevId = new List<int>();
        List<int> lstSuryId = new List<int>();
        // This mission value is passed to GetUnLockFuWenList, which returns the ids to show.
        // GotoNextLevelBtnOnClick reads the same value.
        int monID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TowerFuWenDiddleCount);
        List<int> tList = TowerPanel.GetUnLockFuWenList(monID, ref lstItemId, ref lstPrevId, ref lstSuryId);
        // When nothing is unlocked, there is nothing to reveal and no continue button, so the panel
        // closes itself.
        if (tList.Count > 0)
            UnLockNewFuWen(tList);
        else
            UIManager.CloseUI((int)UIInfo.UnLockNewFuWenPanel);
    }

    IEnumerator StartShowFuWenIcon(List<int> lstItemId)
    {
        // Short delay before any row is built.
        yield return new WaitForSeconds(0.2f);

        // All rows and effect anchors are created and both grids repositioned first, so row i and
        // anchor i share an index in the reveal loop.
        for (int i = 0; i < lstItemId.Count; i++)
        {
            GameObject vObj = NGUITools.AddChild(m_grid.gameObject, m_prfbNewFnWenItem, false);
        }

        for (int i = 0; i < lstItemId.Count; i++)
        {
            NGUITools.AddChild(m_effectGrid.gameObject, emptyNode, false);
        }
        m_effectGrid.Reposition();
        m_grid.Reposition();
        for (int i = 0; i < lstItemId.Count; i++)
        {
            GameObject vObj = m_grid.transform.GetChild(i).gameObject;
            // Each row starts hidden and is shown in turn, 0.2 seconds after the one before it.
            vObj.SetActive(false);
            NewFuWenItem vNewFuWenItem = this.CheckAndAddComp<NewFuWenItem>(vObj);
            vNewFuWenItem.ItemId = lstItemId[i];
            m_lstNewFuWen.Add(vNewFuWenItem);
            // An id of -1 marks an empty slot. It shows the inlay icon and the white text of
            // dictionary entry 1667055 in place of item info.
            if (vNewFuWenItem.ItemId == -1)
            {
                vNewFuWenItem.m_itemInfoContainer.SetActive(false);
                vNewFuWenItem.m_inlayIcon.SetActive(true);
                vNewFuWenItem.m_nameLabel.text = StrDictionary.GetClientDictionaryString(1667055);
                vNewFuWenItem.m_nameLabel.gameObject.SetActive(true);
                vNewFuWenItem.m_nameLabel.color = Color.white;
            }
            else
            {
                Tab_CommonItem vCom = DataInstance<Tab_CommonItem>.Instance.GetDataById(lstItemId[i]);
                if (vCom != null)
                {
                    vNewFuWenItem.m_itemInfoContainer.SetActive(true);
                    vNewFuWenItem.m_inlayIcon.SetActive(false);
                    Games.Item.CItem vItem = new Games.Item.CItem();
                    vItem.ItemId = lstItemId[i];
                    vNewFuWenItem.Init(lstItemId[i]);
                    GameObject vOnceEffectPoint = vNewFuWenItem.m_onceEffectPoint;
                    GameObject vNormalEffectPoint = vNewFuWenItem.m_normalEffectPoint;
                    NewFuWenItem vLastNewFuWenItem = vNewFuWenItem;
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_02", vNewFuWenItem.m_onceEffectPoint.gameObject, 0, "WS_UI_wupin_02", 5000, null, false);
                }
                else
                    continue;
            }

            vObj.SetActive(true);

            EffectManager.Instance.CreateEffect("WSUIeffect/WS_fuwen_jin_01", m_effectGrid.GetChild(i).gameObject, 0, "WS_fuwen_jin_01", -1, null, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
            // The button coroutine starts at the last index, before the final 0.2 second wait.
            // ShowBtns then waits its own 0.3 seconds.
            if (i == lstItemId.Count - 1)
                AddAndProcessCoroutine(ShowBtns());
            yield return new WaitForSeconds(0.2f);

        }

    }
    private IEnumerator ShowBtns()
    {
        yield return new WaitForSeconds(0.3f);
        m_redrawBtn.SetActive(true);
        // The glow is created only while m_effectPoint has no children, so running ShowBtns again
        // does not stack effects.
        if (m_effectPoint.transform.childCount <= 0)
        {
            StringBuilder vStringBuilder1 = new StringBuilder();
            vStringBuilder1.Append("WSUIEffect/");
            vStringBuilder1.Append(EFFECT_NAME_REDRAW);            
            EffectManager.Instance.CreateEffect(vStringBuilder1.ToString(), m_effectPoint.gameObject, 0, EFFECT_NAME_REDRAW, -1, null, false);
        }        
    }

    public void GotoNextLevelBtnOnClick()/*继续挑战*/
    {
        int vCurTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_TowerFuWenDiddleCount);
        // A value of 101 only closes this panel, with different CloseUI flags. Any other value
        // closes it and also opens HomePanel.
        if (vCurTowerId != 101)/*排除101主线任务，继续挑战*/
        {
            UIManager.CloseUI((int)UIInfo.UnLockNewFuWenPanel, false, true, null);  
            UIManager.ShowUI((int)UIInfo.HomePanel);
        }
        else
        {
            UIManager.CloseUI((int)UIInfo.UnLockNewFuWenPanel, true, false, null);
        }
 
    }
    /// <summary>
    /// 解锁展示新符文
    /// </summary>
    /// <param name="lstItemId"></param>
    void UnLockNewFuWen(List<int> lstItemId)
    {
        if (lstItemId == null)
            return;
        // The empty title shows only when the list holds a single -1. For example, [-1] shows
        // m_titleKong, while [-1, 5] or [5] show m_titleType.
        m_titleKong.SetActive(lstItemId.Count == 1 && lstItemId[0] == -1);
        m_titleType.SetActive(!m_titleKong.activeSelf);
        // Reached from Start and from Event_UnLockNewFuWen. Each call starts another reveal
        // coroutine that adds rows to the same grids and list.
        AddAndProcessCoroutine(StartShowFuWenIcon(lstItemId));
    }
    #endregion
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_UnLockNewFuWen, UnLockNewFuWen);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_UnLockNewFuWen, UnLockNewFuWen);
        // Removes the three effect groups this panel creates, then sets GameManager.IsShowMain to
        // true.
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_REDRAW);
        EffectManager.Instance.RemoveByGroupName("WS_UI_wupin_02");
        EffectManager.Instance.RemoveByGroupName("WS_fuwen_jin_01");
        GameManager.IsShowMain = true;
    }

    public override void OnDestroy()
    {
        OnDisable();
        GameManager.IsShowMain = true;
    }
}
