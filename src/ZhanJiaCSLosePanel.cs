/*
 * Shows the defeat result of this challenge from a GC_CopySceneEnd message. Init resets the
 * buttons, tip and sprite, shows the time cost if the server sent it, reads the current challenge
 * id from mission data, and starts a coroutine that lists reward equipment one by one. The
 * coroutine expands ids by their counts, orders them with Sort, builds a slot for each id that has
 * an equipment row, and scrolls the view down as rows fill. Exit goes through MaskOnClckExit,
 * which is hooked to the return button and to CountDownEnd and also stops the coroutine.
 * ContinueChallengeBtnOnClick instead requests the same challenge again.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Games.GlobeDefine;
using Games.LogicObj;

public class ZhanJiaCSLosePanel : CopyEndBasePanel
{
    #region 成员变量
    UILabel m_TimeLabel;
    UISprite m_Sprite;    
    GameObject m_ContinueBtn;
    GameObject m_ReturnBtn;
    public UILabel m_Info;
    public UILabel m_LastTip;
    UIGrid m_Grid;
    public UIScrollView m_ScrollView;
    GameObject itemRoot01;
    UILabel m_returnBtnLabel;
    #endregion

    #region 数据变量
    GameObject m_ItemObj;
    bool m_bNextChallenge = false;

    /// <summary>
    /// Handle of the running reward coroutine, kept so MaskOnClckExit can stop it before closing.
    /// </summary>
    private Coroutine m_InitBoxInfoCor;
    /// <summary>
    /// Challenge id read in Init; it stays -1 until then, which makes ContinueChallengeBtnOnClick
    /// do nothing.
    /// </summary>
    int m_CurId = -1;
    #endregion

    #region 属性变量
    Obj_MainPlayer vMainPlayer
    {
        get
        {
            return ObjManager.Instance.MainPlayer;
        }
    }

    #endregion 属性变量

    #region 初始化
    public override void Awake()
    {
        if(itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitInspector();
    }
    
    /// <summary>
    /// Index order matters: labels are time, info, last tip, return button text; objects are
    /// continue button, return button, grid, slot template.
    /// </summary>
    void InitInspector()
    {
        AttributeList temp = GetAttrList();
        List<UILabel> nLabelList = temp.m_lstLabel;
        this.m_TimeLabel = nLabelList[0];
        this.m_Sprite = temp.m_lstSprite[0];
        this.m_Info = nLabelList[1];
        this.m_LastTip = nLabelList[2];
        this.m_returnBtnLabel = nLabelList[3];
        List<GameObject> nObjList = temp.m_lstGameObj;
        this.m_ContinueBtn = nObjList[0];
        this.m_ReturnBtn = nObjList[1];
        this.m_Grid = nObjList[2].GetComponent<UIGrid>();
        this.m_ItemObj = nObjList[3];

        // The return button exits through the same path as the countdown end.
        this.m_ReturnBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(MaskOnClckExit));
    }
    #endregion 初始化

    #region 成员函数

    public override void Init(PveCopyEndUI vParent ,object vObjMsg)
    {
        var vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg == null)
        {
            return;
        }
        m_parent = vParent;
        m_CurId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_ZhanJiaChallengeId);

        bool isMax = false;
        if (m_CurId == 109360)
        {
            isMax = false;
        }
        else
        {
            isMax = true;
        }

        m_bNextChallenge = false;
        m_Sprite.spriteName = "A";
        m_Info.gameObject.SetActive(true);
        m_ContinueBtn.SetActive(false);
        m_ReturnBtn.SetActive(true);
        m_LastTip.gameObject.SetActive(false);
        // The time label is only updated when the message carries CurTimeCost; otherwise it keeps
        // its previous text.
        if (vMsg.CurTimeCostSpecified)
        {
            UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.CurTimeCost));
        }
        // 生成道具
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        m_InitBoxInfoCor = StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
        if (m_parent != null)
            m_parent.StartCountDown();
    }
    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        int nMarkId = 0;
        List<int> nItemList = new List<int>();

        // Stops at the shorter of the two lists and repeats each id by its count: ids 7 and 9 with
        // counts 2 and 1 give 7, 7, 9. A count of 0 or less adds nothing.
        for (int i = 0; i < vMsg.RewardItemId.Count && i < vMsg.RewardItemCount.Count; i++)
        {
            for (int j = 0; j < vMsg.RewardItemCount[i]; j++)
            {
                nItemList.Add(vMsg.RewardItemId[i]);
            }
        }

        // Order is quality descending, then Component ascending, then ID ascending. Ids absent
        // from Tab_ShenWangZhanJiaEquip are placed last.
        nItemList.Sort((int x, int y) => 
        {
            return Sort(x, y);
        });

        for (int i = 0; i < nItemList.Count; i++)
        {
            // Ids of 0 or less, and ids with no Tab_ShenWangZhanJiaEquip row, get no slot but
            // still advance i, which the scroll step below uses.
            if (nItemList[i] <= 0)
            {
                continue;
            }

            Tab_ShenWangZhanJiaEquip mEquip = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemList[i]);
            if (mEquip == null)
            {
                continue;
            }

            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
            SMDShenWangEquip nItem = new SMDShenWangEquip();
            nItem.TabId = nItemList[i];
            nItem.Component = mEquip.Component;
            ZhanJiaItemCtrl vScript = this.CheckAndAddComp<ZhanJiaItemCtrl>(nObj);
            vScript.IsShowBtn(false);
            vScript.IsEquiped(false);
            vScript.SetItem(nItem);
            vScript.SetNoneBtnOnClick();
            nObj.SetActive(true);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", nObj);

            // 滚动条强制下拉
            if (i / 5 > nMarkId)
            {
                // Rows are taken as 5 entries each; the view moves only when i enters a new row,
                // starting from row index 2.
                nMarkId = i / 5;
                if (nMarkId >= 2)
                {
                    Vector2 m_targetPos = new Vector2();
                    Vector2 m_tartgetOffset = new Vector2();
                
                    if (m_ScrollView.GetComponent<UIPanel>() != null)
                    {
                        // 只滚动超出范围的滚动条
                        if (m_ScrollView.GetComponent<UIPanel>().GetViewSize().y - m_ScrollView.GetComponent<UIPanel>().clipOffset.y
                            < (nMarkId + 1) * 80)
                        {
                            // Scrolls so the bottom of row nMarkId sits at the view's bottom edge,
                            // with rows 80 units tall; the clip offset and the position move by
                            // opposite amounts. Example: i = 10 gives row 2, which needs 240; with
                            // a view height of 200 and a clip offset of 0, 200 < 240, so the
                            // offset becomes -40 and the local position 40.
                            m_tartgetOffset = new Vector2(0, - (nMarkId + 1) * 80 + m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                            m_targetPos = new Vector2(0, (nMarkId + 1) * 80 - m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                            m_ScrollView.GetComponent<UIPanel>().clipOffset = m_tartgetOffset;
                            m_ScrollView.transform.localPosition = m_targetPos;
                        }
                    }
                }
            }
            m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }

    // 排序方法
    private int Sort(int x, int y)
    {
        Tab_ShenWangZhanJiaEquip first = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(x);
        Tab_ShenWangZhanJiaEquip second = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(y);
        // A missing row sorts after the other: a missing first only gives 1 − 0 = 1, a missing
        // second only gives -1, and both missing give 0.
        if (first == null || second == null)
        {
            return (first == null ? 1 : 0) - (second == null ? 1 : 0);
        }

        if (first.Quality == second.Quality)
        {
            if (first.Component == second.Component)
            {
                return first.ID - second.ID;
            }
            else
            {
                return first.Component - second.Component;
            }
        }
        // Higher quality sorts first, because the difference is taken as second minus first.
        return second.Quality - first.Quality;
    }

    void MaskOnClckExit()
    {
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        if (vMainPlayer.IsTeamLeader())
        {
            // 代表归队
            msg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            // 代表退出
            msg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(msg);
        }
        vMainPlayer.CancelAllMoveOpt(false);

        // The reveal is stopped before the parent closes, so no further slots are added after that
        // point.
        if (m_InitBoxInfoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_InitBoxInfoCor);
        }
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

    //继续挑战
    public void ContinueChallengeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Nothing is sent until Init has read a challenge id.
        if (m_CurId < 0)
        {
            return;
        }

        CG_RequestZhanJiaChallenge msg = new CG_RequestZhanJiaChallenge();
        msg.ChallengeId = m_CurId;
        // Requests the same challenge id again as a free challenge, then closes the parent and
        // fires Event_ResetExitState.
        msg.IsFreeChallenge = true;
        NetworkSystem.Instance.SendMessage(msg);

        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ResetExitState);
    }

    public override void CountDownEnd()
    {
        MaskOnClckExit();
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        m_returnBtnLabel.text = StrDictionary.GetClientDictionaryString(50403, counter);
    }
    #endregion
}
