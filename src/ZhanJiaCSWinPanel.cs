/*
 * Shows the result panel after a won challenge run: grade, time taken, rewards that appear one by
 * one, and either a continue button or a return button. Awake binds the widgets. Init reads the
 * end message, picks which buttons show, starts the reward reveal coroutine and asks the parent to
 * start its countdown. When the countdown ends, CountDownEnd runs the continue action or the
 * return action, whichever button is active. Both actions close the parent panel, and the return
 * action also stops any reveal still running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System;
using System.Text;

public class ZhanJiaCSWinPanel : CopyEndBasePanel
{
    private UILabel m_TimeLabel;
    private UISprite m_Sprite;
    private GameObject m_ContinueBtn;
    private GameObject m_ReturnBtn;
    public UILabel m_Info;
    public UILabel m_LastTip;
    private UILabel m_LastTip2;

    private UIGrid m_Grid;
    public UIScrollView m_ScrollView;
    /// <summary>
    /// Node passed to NGUITools.HideChildren and GetChild together with the grid, so reward item
    /// objects can be reused across calls to Init.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject m_ItemObj;

    /// <summary>
    /// Handle for the reveal coroutine. It runs on StartCoroutineManager, not on this panel, so it
    /// has to be stopped there with StopCor.
    /// </summary>
    private Coroutine m_InitBoxInfoCor;

    private string m_Sure;
    private string m_TiaoZhan;

    public UILabel m_returnBtnLabel;
    public UILabel m_continueBtnLabel;
    /// <summary>
    /// True only after a first victory where continuing is allowed. It decides both the countdown
    /// text and the action taken when the countdown ends.
    /// </summary>
    private bool m_bNextChallenge = false;
    /// <summary>
    /// Fetched again from ObjManager on every access instead of being cached.
    /// </summary>
    Obj_MainPlayer vMainPlayer { get { return ObjManager.Instance.MainPlayer; } }
    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        // Loaded once here. m_TiaoZhan later becomes the prefix of the continue button's countdown
        // text.
        m_Sure = StrDictionary.GetClientDictionaryString(1662072);
        m_TiaoZhan= StrDictionary.GetClientDictionaryString(1667057);
        InitInspector();
    }

    /// <summary>
    /// Takes widgets by position from the attribute lists, so the prefab's list order has to match
    /// these indices. The button handlers are added here once per Awake.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attr = GetAttrList();
        m_TimeLabel = attr.m_lstLabel[0];
        m_Sprite = attr.m_lstSprite[0];
        m_Info = attr.m_lstLabel[1];
        m_LastTip = attr.m_lstLabel[2];
        m_continueBtnLabel = attr.m_lstLabel[3];
        m_returnBtnLabel = attr.m_lstLabel[4];

        m_LastTip2 = attr.m_lstLabel[5];

        m_ContinueBtn = attr.m_lstGameObj[0];
        m_ReturnBtn = attr.m_lstGameObj[1];

        m_Grid = attr.m_lstGameObj[2].GetComponent<UIGrid>();

        m_ItemObj = attr.m_lstGameObj[3];

        m_ContinueBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ContinueChallengeBtnOnClick));
        m_ReturnBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(MaskOnClckExit));
    }

    public override void Init(PveCopyEndUI vParent,object vObjMsg)
    {
        Shark.GC_CopySceneEnd msg = vObjMsg as Shark.GC_CopySceneEnd;
        // If the message is not a GC_CopySceneEnd, nothing is set up, not even m_parent, so no
        // countdown starts.
        if (null == msg)
            return;
        m_parent = vParent;
        // Continuing is blocked when this mission value equals 109360 or when
        // ZhanJiaData.m_CanNext is false.
        int abcd = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SWCSSNum);
        bool canNext = false;
        if(abcd == 109360 || !GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CanNext)
        {
            canNext = false;
        }
        else
        {
            canNext = true;
        }

        if (msg.IsFirstVictory)
        {
            m_Sprite.spriteName = "S";
            m_ContinueBtn.SetActive(canNext);
            m_bNextChallenge = canNext;
            m_ReturnBtn.SetActive(!canNext);
            m_Info.gameObject.SetActive(false);
            // Picks one of the two tips by the last three digits; for example, 108360 % 1000 = 360
            // shows m_LastTip and hides m_LastTip2.
            if (abcd % 1000 == 360)
            {
                m_LastTip.gameObject.SetActive(true);
                m_LastTip2.gameObject.SetActive(false);
            }
            else
            {
                m_LastTip.gameObject.SetActive(false);
                m_LastTip2.gameObject.SetActive(true);
            }
        }
        else
        {
            m_bNextChallenge = false;
            m_Sprite.spriteName = "A";
            m_ContinueBtn.SetActive(false);
            m_ReturnBtn.SetActive(true);
            m_Info.gameObject.SetActive(true);
            m_LastTip.gameObject.SetActive(false);
            m_LastTip2.gameObject.SetActive(false);
        }
        // If no time cost is given, the label keeps whatever text it already had.
        if (msg.CurTimeCostSpecified)
        {
            UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(msg.CurTimeCost));
        }

        // Hides the reward items from an earlier run before the new reveal adds its own.
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        m_InitBoxInfoCor = StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(msg));

        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }
    }

    /// <summary>
    /// Flattens the reward id and count lists into one entry per unit, pairing them only up to the
    /// shorter list; ids [7,9] with counts [2,1] give [7,7,9]. It then sorts the entries and shows
    /// one item every 0.2 seconds.
    /// </summary>
    IEnumerator InitBoxInfo(Shark.GC_CopySceneEnd vMsg)
    {
        int nMarkId = 0;

        List<int> nItemList = new List<int>();
        for (int i = 0; i < vMsg.RewardItemId.Count && i < vMsg.RewardItemCount.Count; i++)
        {
            for (int j = 0; j < vMsg.RewardItemCount[i]; j++)
            {
                nItemList.Add(vMsg.RewardItemId[i]);
            }
        }
        nItemList.Sort((int x, int y) =>
        {
            return Sort(x, y);
        });
        for (int i = 0; i < nItemList.Count; i++)
        {
            // Ids of zero or less, and ids with no equipment row, get no item, but they still use
            // up a list index that the row maths below is based on.
            if (nItemList[i] <= 0)
                continue;

            Tab_ShenWangZhanJiaEquip mEquip = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItemList[i]);
            if (mEquip == null)
                continue;

            if (m_Grid == null)
                continue;

            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
            SMDShenWangEquip nItem = new SMDShenWangEquip();
            nItem.TabId = nItemList[i];
            nItem.Component = mEquip.Component;

            ZhanJiaItemCtrl vScript = CheckAndAddComp<ZhanJiaItemCtrl>(nObj);
            vScript.IsShowBtn(false);
            vScript.IsEquiped(false);
            vScript.SetItem(nItem);
            vScript.SetNoneBtnOnClick();
            nObj.SetActive(true);

            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", nObj, 0, "BG_UI_baoxiang_01");

            // Runs once each time the index moves into a new row of five. From the third row on,
            // it scrolls when the visible height is shorter than the rows so far at 80 units each.
            // Example: i=10 gives row 2, which needs 240; with a view height of 200 and clip
            // offset y of 0, 200 < 240, so clipOffset becomes (0,-40) and localPosition becomes
            // (0,40).
            if (i / 5 > nMarkId)
            {
                nMarkId = i / 5;
                if (nMarkId >= 2)
                {
                    Vector2 m_targetPos = new Vector2();
                    Vector2 m_tartgetOffset = new Vector2();
                    if (m_ScrollView.GetComponent<UIPanel>() != null)
                    if (m_ScrollView.GetComponent<UIPanel>().GetViewSize().y - m_ScrollView.GetComponent<UIPanel>().clipOffset.y < (nMarkId + 1) * 80)
                    {
                        m_tartgetOffset = new Vector2(0, -(nMarkId + 1) * 80 + m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                        m_targetPos = new Vector2(0, (nMarkId + 1) * 80 - m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                        m_ScrollView.GetComponent<UIPanel>().clipOffset = m_tartgetOffset;
                        m_ScrollView.transform.localPosition = m_targetPos;
                    }
                }
            }
            // Laid out again after each item so the new item gets its place before the pause.
            m_Grid.Reposition();
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// Orders by Quality from high to low, then by Component from low to high, then by ID from low
    /// to high.
    /// </summary>
    int Sort(int x, int y)
    {
        Shark.Tab_ShenWangZhanJiaEquip x1 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(x);
        Shark.Tab_ShenWangZhanJiaEquip y1 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(y);
        // Ids with no table row sort after all others; the reveal loop filters them out.
        if (x1 == null || y1 == null)
        {
            return (x1 == null ? 1 : 0) - (y1 == null ? 1 : 0);
        }
        if (x1.Quality == y1.Quality)
        {
            if (x1.Component == y1.Component)
            {
                return x1.ID - y1.ID;
            }
            else
            {
                return x1.Component - y1.Component;
            }
        }
        else
        {
            return y1.Quality - x1.Quality;
        }
    }

    /// <summary>
    /// Tells the server the run is over, sending 3 if the main player leads the team and 0
    /// otherwise. It then stops the reveal coroutine so it stops adding items to a closed panel.
    /// </summary>
    void MaskOnClckExit()
    {
        CG_OptOnCSEnd end = new CG_OptOnCSEnd();
        if (vMainPlayer.IsTeamLeader())
        {
            end.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(end);
        }
        else
        {
            end.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(end);
        }

        vMainPlayer.CancelAllMoveOpt(false, false);

        if (m_InitBoxInfoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_InitBoxInfoCor);
        }
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }

    public void ContinueChallengeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        int maxChapterId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetMaxChapterId();
        // A negative chapter id stops here before any request is sent.
        if (maxChapterId < 0)
        {
            return;
        }


        Tab_ShenWangZhanJiaCsBase mData = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(maxChapterId);
        Tab_CopySceneLimit nTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(mData.CopySceneId);
        if (nTab == null)
        {
            return;
        }

        // Sends the free challenge request for the highest chapter first, then the request to
        // enter that chapter's copy scene.
        CG_RequestZhanJiaChallenge request = new CG_RequestZhanJiaChallenge();
        request.ChallengeId = maxChapterId;
        request.IsFreeChallenge = true;
        NetworkSystem.Instance.SendMessage(request);

        CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
        msg.CopySceneId = nTab.Id;
        NetworkSystem.Instance.SendMessage(msg);

        // Records the chapter on the client and clears ShowNextBtn before the panel closes and the
        // exit-state reset event fires.
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurCSChapterId = maxChapterId;
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.ShowNextBtn = false;

        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ResetExitState);
    }

    /// <summary>
    /// Runs the same handler as the visible button, because m_bNextChallenge was set in Init
    /// together with which button shows.
    /// </summary>
    public override void CountDownEnd()
    {
        if (m_bNextChallenge)
        {
            ContinueChallengeBtnOnClick();
        }
        else
        {
            MaskOnClckExit();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        // With counter 5, the continue label reads m_TiaoZhan followed by "(5)". Otherwise the
        // return label gets the text of dictionary entry 50403 with the counter filled in.
        StringBuilder sb = new StringBuilder();
        if (m_bNextChallenge)
            sb.Append(m_TiaoZhan).Append("(").Append(counter).Append(")");
        if (m_bNextChallenge)
            m_continueBtnLabel.text = sb.ToString();
        else
            m_returnBtnLabel.text = StrDictionary.GetClientDictionaryString(50403, counter);
    }
}
