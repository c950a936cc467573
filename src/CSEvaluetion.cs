/*
 * Drives the NGUI overlay that shows a copy-scene grade (letters S to D, or stars), the countdown
 * to the next grade and the stage tips, all read from GameManager's PlayerDataPool and the
 * Tab_CopySceneLimit table. Awake binds the widgets through InitAttr, draws the current grade,
 * wires the tween-finish callbacks and then calls OnEnable to subscribe to events. From then on,
 * event handlers do the work: UpdateInfo starts a timer whose ticks go through UpdateTime into
 * UpdateCountDownTxt, ChangeStage replays the grade tween, and the end and clear events switch
 * panels. The grade index CopySceneEvaluetion (0 = best) is shared by every handler, and IsEnd,
 * m_counter and nTimeId carry countdown state between calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CSEvaluetion : ComponentBase
{
    private UILabel m_TipLabe;
    private UISprite m_valueIcon;
    private UISprite m_value2Icon;
    private UISprite m_value3Icon;
    private GameObject m_TimeOver;
    private GameObject m_EndPanel;
    private UISprite m_value4Icon;
    private UILabel m_Txt4;
    private GameObject m_TweenPanel;
    private GameObject m_Panel1;
    private UILabel m_stageLable;
    private GameObject m_CopyScenePanel;
    private GameObject m_TypeOnePanel;
    private UILabel m_TypeOneLabel;
    private UISprite m_TypeOneSprite;
    private UILabel m_PerReward;
    private GameObject m_LeftEffect;
    private GameObject m_BoxEff;
    private ShiLianBoxTips m_BoxReward;
    private Transform m_centerAnchorTrans;
    private GameObject m_StarRoot1;
    private GameObject m_StarRoot2;
    private Transform m_StarRoot1Tran;
    private Transform m_StarRoot2Tran;
    /// <summary>
    /// Last countdown value received in UpdateInfo; only StartCountDown reads it.
    /// </summary>
    private int m_nLeftSeconds;

    /// <summary>
    /// Next value the countdown shows; UpdateTime passes it to UpdateCountDownTxt and then lowers
    /// it by one, so it can go below zero.
    /// </summary>
    private int m_counter = 0;
    /// <summary>
    /// When true, timer ticks are ignored but the timer keeps running; the end handlers set it and
    /// ClearCSEvaluetion resets it.
    /// </summary>
    bool IsEnd = false;

    /// <summary>
    /// Reward percentage per grade, indexed like Evalue by CopySceneEvaluetion: grade 1 ("A") gives
    /// 120, which becomes "120%" plus dictionary string 1671027.
    /// </summary>
    int[] EvaluePer = new int[] { 150, 120, 100, 80, 70 };
    /// <summary>
    /// Grade letters used as sprite names; index 0 is "S" and index 4 is "D", so a smaller index
    /// means a better grade.
    /// </summary>
    string[] Evalue = new string[] { "S", "A", "B", "C", "D" };
    /// <summary>
    /// Dictionary ids for the grade text in the default evaluation logic, one per grade index.
    /// </summary>
    int[] EvalueTxt = new int[] { 24024, 24025, 24026, 24027, 24028 };
    /// <summary>
    /// Dictionary ids for the grade text when EvaluationLogic is 2 and the scene id is not 1400.
    /// </summary>
    int[] EvalueTxtLogic = new int[] { 24049, 24050, 24050, 24050, 24050 };
    /// <summary>
    /// Stage tip ids, read by CloseUI with CopySceneStage - 1 as the index.
    /// </summary>
    int[] EvalueTips = new int[] { 97011, 97011, 97011, 97012 };
    int[] EvalueTips_2 = new int[] { 97011, 97011, 97012 };
    /// <summary>
    /// Holds two entries, read with the grade index as the key for scene id 1400 under
    /// EvaluationLogic 2.
    /// </summary>
    int[] EvalueTxt_2 = new int[] { 30006020, 24050 };
    string[] Evalue_2 = new string[]
    {
        "30006021"
    };

    List<string> effectList = new List<string>();
    /// <summary>
    /// Id of the countdown timer; -1 before one is created. StartCountDown and ClearCSEvaluetion
    /// remove it.
    /// </summary>
    private int nTimeId = -1;
    public override void Awake()
    {
        // Binds every widget field; all later steps in Awake depend on them being set.
        InitAttr();
        // With runOnlyOnce set, the UIAnchor positions the center anchor once rather than every
        // frame, so ChangeStage later reads a fixed localPosition.
        m_centerAnchorTrans.GetComponent<UIAnchor>().runOnlyOnce = true;
        m_PerReward.gameObject.SetActive(true);
        // Grade indexes outside 0..4 leave the grade widgets as they are but still wire the tweens
        // below.
        if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion >= 0 && GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 4)
        {
            m_value4Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
            int id = GameManager.gameManager.PlayerDataPool.CopySceneId;
            var CopySceneLimitData = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(id);
            // Without a table row for the scene, no logic branch runs, so only the letter sprite
            // set above changes.
            if (CopySceneLimitData == null)
            {
            }
            else if (CopySceneLimitData.EvaluationLogic == 2)
            {
                // EvaluationLogic 2 shows the letter icons and takes its text from EvalueTxt_2 for
                // scene 1400, otherwise from EvalueTxtLogic.
                m_value4Icon.gameObject.SetActive(true);
                m_valueIcon.gameObject.SetActive(true);
                if (CopySceneLimitData.Id == 1400)
                    m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(EvalueTxt_2[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
                else
                    m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(EvalueTxtLogic[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
            }

            else if(CopySceneLimitData.EvaluationLogic == 5)
            {
                // EvaluationLogic 5 draws stars instead of letters and only for grades 0 to 2;
                // grades 3 and 4 leave the widgets unchanged.
                if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 2)
                {
                    m_value4Icon.gameObject.SetActive(false);
                    m_valueIcon.gameObject.SetActive(false);
                    m_StarRoot1.SetActive(true);
                    // Both star roots are walked with the first root's child count, so the second
                    // root needs at least as many children.
                    for (int i = 0; i < m_StarRoot1Tran.childCount; ++i)
                    {
                        m_StarRoot1Tran.GetChild(i).gameObject.SetActive(false);
                        m_StarRoot2Tran.GetChild(i).gameObject.SetActive(false);
                    }
                    // The grade index selects which child to show: grade 0 shows child 0 under
                    // each root.
                    m_StarRoot1Tran.GetChild(GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion).gameObject.SetActive(true);
                    m_StarRoot2.SetActive(true);
                    m_StarRoot2Tran.GetChild(GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion).gameObject.SetActive(true);

                    // Stored star count is 3 minus the grade: grade 0 gives 3 stars, grade 2 gives
                    // 1.
                    GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CurSceneStarNum = 3 - GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion;

                    if (CopySceneLimitData.EvaluationId == 13)
                    {
                        m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(2030916);
                    }
                    else
                    {
                        m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(24030);
                    }
                    // The percentage reward line is hidden for the star display.
                    m_PerReward.gameObject.SetActive(false);
                }
            }
            else
            {
                // Any EvaluationLogic other than 2 or 5 uses the letter icons with text from
                // EvalueTxt.
                m_value4Icon.gameObject.SetActive(true);
                m_valueIcon.gameObject.SetActive(true);
                m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(EvalueTxt[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
            }
        }
        // Tween group 1 chains into OnplayPosition1 and group 2 into OnPlayPosition; clearing
        // first keeps a repeated Awake from adding the same callback twice.
        var tweens = m_TweenPanel.transform.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweens.Length; ++i)
        {
            UITweener tween = tweens[i];
            if (tween.tweenGroup == 1)
            {
                tween.onFinished.Clear();
                tween.onFinished.Add(new EventDelegate(OnplayPosition1));
            }
            else if (tween.tweenGroup == 2)
            {
                tween.onFinished.Clear();
                tween.onFinished.Add(new EventDelegate(OnPlayPosition));
            }
        }
        // Subscribes the event handlers at the end of Awake, once the widgets are bound.
        OnEnable();
    }

    private void SetPanel1IconBySceneId()
    {
        // Integer division groups scenes by tens: RunningScene 405 gives 40, so the reward line is
        // turned off and the icon moved; 41 gives 4, so it stays on.
        SetPerRewardState(GameManager.gameManager.RunningScene / 10 != 40);
    }

    private void InitAttr()
    {
        // Widgets are taken by position from the attribute list, so these indexes must match the
        // order the list was filled in.
        AttributeList list = GetAttrList();
        m_TipLabe = list.m_lstLabel[0];
        m_Txt4 = list.m_lstLabel[1];
        m_stageLable = list.m_lstLabel[2];
        m_TypeOneLabel = list.m_lstLabel[3];
        m_PerReward = list.m_lstLabel[4];


        m_valueIcon = list.m_lstSprite[0];
        m_value2Icon = list.m_lstSprite[1];
        m_value3Icon = list.m_lstSprite[2];
        m_value4Icon = list.m_lstSprite[3];
        m_TypeOneSprite = list.m_lstSprite[4];

        m_TimeOver = list.m_lstGameObj[0];
        m_EndPanel = list.m_lstGameObj[1];
        m_TweenPanel = list.m_lstGameObj[2];
        m_Panel1 = list.m_lstGameObj[3];
        m_CopyScenePanel = list.m_lstGameObj[4];
        m_TypeOnePanel = list.m_lstGameObj[5];
        m_LeftEffect = list.m_lstGameObj[6];
        m_BoxEff = list.m_lstGameObj[7];
        // The box reward object is obtained as a ShiLianBoxTips component through CheckAndAddComp.
        m_BoxReward = CheckAndAddComp<ShiLianBoxTips>(list.m_lstGameObj[8]);
        m_centerAnchorTrans = list.m_lstGameObj[9].transform;
        m_StarRoot1 = list.m_lstGameObj[10];
        m_StarRoot2 = list.m_lstGameObj[11];

        // Transforms are cached so the star loops can reach children without looking them up each
        // time.
        m_StarRoot1Tran = m_StarRoot1.transform;
        m_StarRoot2Tran = m_StarRoot2.transform;
    }


    public override void OnEnable()
    {
        // Each registration here has a matching UnRegisterEvent in OnDisable; adding an event
        // means adding it to both.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateShiLianBossCountDown, UpdateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EndShiLianBossCountDown, EndEvaluetion);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RewardByShiLianBox, EndForRewardBox);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShiLianBossTips, EvaluetionTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeStageShiLianBoss, ChangeStage);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearCSEvaluetion, ClearCSEvaluetion);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseCSEvaluetion, CloseCSevaluetion);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CopySceneFinish, CopySceneFinish);
        CEventManager.Instance.RegisterEvent(EEventType.Event_XuLingXianZhenBossEnterTip, XuLingXianZhenTips);
    }

    public override void OnDisable()
    {
        // Removes exactly the handlers OnEnable added, so a disabled overlay receives no countdown
        // or stage events.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateShiLianBossCountDown, UpdateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EndShiLianBossCountDown, EndEvaluetion);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RewardByShiLianBox, EndForRewardBox);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShiLianBossTips, EvaluetionTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeStageShiLianBoss, ChangeStage);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearCSEvaluetion, ClearCSEvaluetion);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseCSEvaluetion, CloseCSevaluetion);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CopySceneFinish, CopySceneFinish);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XuLingXianZhenBossEnterTip, XuLingXianZhenTips);
    }

    public void CopySceneFinish()
    {
        // Only acts while the box reward is showing; the box effect is hidden together with it.
        if (m_BoxReward.gameObject.activeSelf)
        {
            m_BoxReward.gameObject.SetActive(false);
            m_BoxEff.SetActive(false);
        }
    }

    public void ClearCSEvaluetion()
    {
        // Clears the end flag so countdown ticks update the display again after a reset.
        IsEnd = false;
        m_BoxReward.gameObject.SetActive(false);
        m_BoxEff.SetActive(false);
        // Stops the running countdown; a later UpdateInfo with a non-zero time starts a new one.
        RemoveTimer(nTimeId);
        m_LeftEffect.SetActive(false);
        m_Panel1.SetActive(false);
        m_EndPanel.SetActive(false);
        m_TimeOver.SetActive(false);
        m_TipLabe.gameObject.SetActive(true);
        m_TypeOnePanel.gameObject.SetActive(false);
        m_StarRoot1.SetActive(false);
        m_StarRoot2.SetActive(false);
        // The grade widgets are refreshed only for a valid grade index 0..4; panels above are
        // hidden regardless.
        if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion >= 0 && GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <5)
        {

            m_valueIcon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];


            // Builds the reward text from the pooled builder, e.g. grade 2 gives "100%" plus
            // string 1671027, and returns the builder before the text is used.
            var sb = MyStrBuilder.Get();
            sb.Append(EvaluePer[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
            sb.Append("%");
            sb.Append(StrDictionary.GetClientDictionaryString(1671027));
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_PerReward.text = str;

            m_value2Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
            m_value3Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
            // The type-one sprite shows the next lower grade, e.g. "A" when the grade is "S"; the
            // guard keeps index + 1 within the five letters.
            if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 3)
            {
                m_TypeOneSprite.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion+1];
            }
        }
    }

    public void CloseCSevaluetion()
    {
        // Shows the box reward in place of the grade panels.
        m_BoxReward.gameObject.SetActive(true);
        m_TweenPanel.SetActive(false);
        m_Panel1.SetActive(false);
    }
    public void OnPlayPosition()
    {
        // Runs when a group 2 tween finishes and replaces the moving panel with Panel1.
        m_Panel1.SetActive(true);
        // Turning the effect off and then on again makes it go through activation again, so it
        // replays.
        m_LeftEffect.SetActive(false);
        m_LeftEffect.SetActive(true);
        m_TweenPanel.SetActive(false);
        if (!m_CopyScenePanel.activeSelf)
        {
            // The show event is fired with false only while the copy-scene panel is inactive.
            CEventManager.Instance.FireEvent(EEventType.Event_ShowCSEvaluetion, false);
        }
    }

    public void OnplayPosition1()
    {
        // Runs when a group 1 tween finishes; it restarts every other tween under the panel,
        // including group 2 ones, which in turn lead to OnPlayPosition.
        var tweens = m_TweenPanel.transform.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweens.Length; ++i)
        {
            UITweener tween = tweens[i];
            if (tween.tweenGroup == 1)
                continue;

            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    public void EvaluetionTips()
    {
        // The coroutine runs on StartCoroutineManager's instance, so the tip keeps its timing
        // however this overlay is toggled.
        StartCoroutineManager.inst.StartCoroutine(CloseUI());
    }

    public IEnumerator CloseUI()
    {
        // Stage tips are indexed from the current stage minus one and show that index plus two:
        // CopySceneStage 2 picks EvalueTips[1] with the argument "3".
        int stage = GameManager.gameManager.PlayerDataPool.CopySceneStage - 1;
        m_stageLable.text = StrDictionary.GetClientDictionaryString_WithNameSex(EvalueTips[stage], (stage + 2).ToString());
        m_stageLable.gameObject.SetActive(true);
        // The tip stays visible for three seconds and is then hidden.
        yield return new WaitForSeconds(3.0f);
        m_stageLable.gameObject.SetActive(false);
    }

    public void XuLingXianZhenTips()
    {
        StartCoroutineManager.inst.StartCoroutine(CloseXuLingXianZhenTips());
    }

    public IEnumerator CloseXuLingXianZhenTips()
    {
        // Same three-second tip as CloseUI, with a fixed dictionary string.
        m_stageLable.text = StrDictionary.GetClientDictionaryString(97706);
        m_stageLable.gameObject.SetActive(true);
        yield return new WaitForSeconds(3.0f);
        m_stageLable.gameObject.SetActive(false);
    }

    void ChangeStage()
    {
        // Sets the reward line state by scene group first; the EvaluationLogic 2 branch below may
        // turn it off again.
        SetPanel1IconBySceneId();
        m_PerReward.gameObject.SetActive(true);
        // Unlike Awake, the grade index is used without a range check, so it must be 0..4 when
        // this event fires.
        int id = GameManager.gameManager.PlayerDataPool.CopySceneId;
        var CopySceneLimitData = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(id);
        if (CopySceneLimitData == null)
            return;
        // The tween panel is shown only once a table row exists for the scene.
        m_TweenPanel.SetActive(true);
        m_valueIcon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];

        // Scene 1400 shows a fixed reward string instead of the percentage.
        if (CopySceneLimitData.Id == 1400)
            m_PerReward.text = StrDictionary.GetClientDictionaryString(30006021);
        else
        {
            var sb = MyStrBuilder.Get();
            sb.Append(EvaluePer[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
            sb.Append("%");
            sb.Append(StrDictionary.GetClientDictionaryString(1671027));
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_PerReward.text = str;
        }
           
        m_value2Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
        m_value3Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
        // Same next-grade rule as ClearCSEvaluetion: grade 0 shows "A", grade 4 leaves the sprite
        // unchanged.
        if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 3)
        {
            m_TypeOneSprite.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion + 1];
        }
        // The panel starts enlarged to 1.2 before the tweens replay.
        m_TweenPanel.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        if (CopySceneLimitData.EvaluationLogic == 2)
        {
            m_value4Icon.gameObject.SetActive(true);
            m_valueIcon.gameObject.SetActive(true);
            if (CopySceneLimitData.Id == 1400)
                m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(EvalueTxt_2[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
            else
            {
                m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(EvalueTxtLogic[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
                SetPerRewardState(false);
            }
               
        }

        else if (CopySceneLimitData.EvaluationLogic == 5)
        {
            // Same star display as in Awake, with the same 0 to 2 range and the same star count.
            if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 2)
            {
                m_value4Icon.gameObject.SetActive(false);
                m_valueIcon.gameObject.SetActive(false);
                m_StarRoot1.SetActive(true);
                for (int i = 0; i < m_StarRoot1Tran.childCount; ++i)
                {
                    m_StarRoot1Tran.GetChild(i).gameObject.SetActive(false);
                    m_StarRoot2Tran.GetChild(i).gameObject.SetActive(false);
                }
                m_StarRoot1Tran.GetChild(GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion).gameObject.SetActive(true);
                m_StarRoot2.SetActive(true);
                m_StarRoot2Tran.GetChild(GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion).gameObject.SetActive(true);

                GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CurSceneStarNum = 3 - GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion;
                if (CopySceneLimitData.EvaluationId == 13)
                {
                    m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(2030916);
                }
                else
                {
                    // Stage here is CopySceneStage + 1, so the text switches to 2030916 when
                    // CopySceneStage is 2.
                    int stage = GameManager.gameManager.PlayerDataPool.CopySceneStage + 1;
                    if (stage == 3)
                        m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(2030916);
                    else
                        m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(24030);
                }
                
                m_PerReward.gameObject.SetActive(false);
            }
        }
        else
        {
            m_Txt4.text = StrDictionary.GetClientDictionaryString_WithNameSex(EvalueTxt[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
            m_value4Icon.gameObject.SetActive(true);
            m_valueIcon.gameObject.SetActive(true);
        }



        // The large grade icon always gets the current letter, even when the star branch hid it.
        m_value4Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
        // Only TweenPosition components on the panel itself are adjusted; group 1 ends at the
        // center anchor's x and group 2 starts from it, keeping y and z.
        var tps = m_TweenPanel.transform.GetComponents<TweenPosition>();
        for (int i = 0; i < tps.Length; ++i)
        {
            TweenPosition tp = tps[i];
            if (tp.tweenGroup == 1)
            {
                tp.to.Set(m_centerAnchorTrans.localPosition.x, tp.to.y, tp.to.z);
            }
            else if (tp.tweenGroup == 2)
            {
                tp.from.Set(m_centerAnchorTrans.localPosition.x, tp.from.y, tp.from.z);
            }
        }


        // Restarts the group 1 tweens from their start; their finish callbacks set in Awake chain
        // to the other groups.
        var tweens = m_TweenPanel.transform.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweens.Length; ++i)
        {
            UITweener tween = tweens[i];
            if (tween.tweenGroup == 1)
            {
                tween.ResetToBeginning();
                tween.PlayForward();
            }
        }
    }




    void UpdateTime(object obj)
    {
        // After an end event ticks still arrive but neither the text nor the counter changes.
        if (!IsEnd)
        {
            // The counter is shown first and lowered afterwards, so StartCountDown(10) shows 9, 8,
            // 7 and later -1.
            UpdateCountDownTxt(m_counter);
            m_counter--;
        }
    }

    void EndEvaluetion()
    {
        // Stops countdown updates and shows the end panel in place of the timer widgets.
        IsEnd = true;
        m_EndPanel.SetActive(true);
        m_TimeOver.SetActive(false);
        m_TipLabe.gameObject.SetActive(false);
        m_TypeOnePanel.SetActive(false);
    }

    void EndForRewardBox()
    {
        // Stops countdown updates and hides both the end panel and Panel1, leaving room for the
        // reward box.
        IsEnd = true;
        m_EndPanel.SetActive(false);
        m_Panel1.SetActive(false);
        m_TimeOver.SetActive(false);
        m_TipLabe.gameObject.SetActive(false);
        m_TypeOnePanel.SetActive(false);
    }

    void UpdateInfo(int leftSeconds)
    {
        int id = GameManager.gameManager.PlayerDataPool.CopySceneId;
        var CopySceneLimitData = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(id);
        if (CopySceneLimitData == null)
            return;
        // EvaluationLogic 1 shows its own panel in place of the tip label.
        if (CopySceneLimitData.EvaluationLogic == 1)
        {
            m_TipLabe.gameObject.SetActive(false);
            m_TypeOnePanel.SetActive(true);
        }

        m_nLeftSeconds = leftSeconds;
        // A value of 0 means the countdown is over: the final grade is drawn at once and no timer
        // starts; any other value restarts the countdown.
        if (leftSeconds == 0)
        {
            m_valueIcon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];

            if (CopySceneLimitData.Id == 1400)
                m_PerReward.text = StrDictionary.GetClientDictionaryString(30006021);
            else
            {
                var sb = MyStrBuilder.Get();
                sb.Append(EvaluePer[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
                sb.Append("%");
                sb.Append(StrDictionary.GetClientDictionaryString(1671027));
                string str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_PerReward.text = str;
            }
                
            m_value2Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
            m_value3Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
            if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 3)
            {
                m_TypeOneSprite.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion + 1];
            }
            
            // EvaluationLogic 2 shows tip 24031 with "A" and clears the reward line; logic 5
            // leaves the tip label unchanged.
            if (CopySceneLimitData.EvaluationLogic == 2)
            {
                m_TipLabe.text = StrDictionary.GetClientDictionaryString_WithNameSex(24031, "A");
                SetPerRewardState(false);
            }
            
            else if(CopySceneLimitData.EvaluationLogic == 5)
            {

            }
            else
            {
                m_TipLabe.text = StrDictionary.GetClientDictionaryString_WithNameSex(24030);
            }
        }
        else
        {
            StartCountDown(m_nLeftSeconds);
        }
    }

    void StartCountDown(int leftSeconds)
    {
        // Removes any earlier timer so only one countdown runs.
        RemoveTimer(nTimeId);
        // Starts one below the given seconds: 10 left gives a first display of 9.
        m_counter = leftSeconds - 1;
        // The new timer calls UpdateTime on each tick; its id is kept so it can be removed later.
        nTimeId = CreateAndAddTimer(0f, 0.98f, -1, false, UpdateTime, null, null, null);
    }

    void UpdateCountDownTxt(int RemainTime)
    {
        // Stage is shown one-based: CopySceneStage 0 is displayed as 1.
        int stage = GameManager.gameManager.PlayerDataPool.CopySceneStage + 1;
        int id = GameManager.gameManager.PlayerDataPool.CopySceneId;
        var CopySceneLimitData = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(id);
        if (CopySceneLimitData == null)
            return;
        int CopySceneEvaluetion = GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion;
        // The time-over panel appears with the worst grade (4) when EvaluationLogic 3 reaches
        // displayed stage 5, or when the countdown has run out.
        if (CopySceneLimitData.EvaluationLogic == 3 && stage == 5 && CopySceneEvaluetion == 4)
        {
            m_TipLabe.gameObject.SetActive(false);
            m_TypeOnePanel.SetActive(false);
            m_TimeOver.SetActive(true);
            m_EndPanel.SetActive(false);
        }
        else if (RemainTime < 0 && CopySceneEvaluetion == 4)
        {
            m_TipLabe.gameObject.SetActive(false);
            m_TypeOnePanel.SetActive(false);
            m_TimeOver.SetActive(true);
            m_EndPanel.SetActive(false);
        }
        else
        {
            m_TimeOver.SetActive(false);
        }

        // With grade 4 the time-over panel is shown regardless of the first block, and no
        // countdown text is built.
        if (CopySceneEvaluetion == 4)
        {
            m_TypeOnePanel.SetActive(false);
            m_TimeOver.SetActive(true);
        }
        else if (RemainTime >= 0)
        {
            // Formats the time as two-digit minutes and seconds: 125 gives min 2 and sec 5, so
            // "02:05".
            int min = RemainTime / 60;
            int sec = RemainTime % 60;
            var sb = MyStrBuilder.Get();
            if (min < 10)
                sb.Append("0");
            sb.Append(min);
            sb.Append(":");
            if (sec < 10)
                sb.Append("0");
            sb.Append(sec);
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            
                 
            // Evaluation id 13 uses tip 2030915 with the time only; other ids use 24029 with time
            // and stage.
            if (CopySceneLimitData.EvaluationId == 13)
            {
                m_TipLabe.text = StrDictionary.GetClientDictionaryString_WithNameSex(2030915, str);
            }
            else
            {
                m_TipLabe.text = StrDictionary.GetClientDictionaryString_WithNameSex(24029, str, stage);
            }
            

            // EvaluationLogic 1 shows the time in the type-one label instead, wrapped in an NGUI
            // color tag closed by "[-]", followed by string 1671028.
            if (CopySceneLimitData.EvaluationLogic == 1)
            {
                m_TipLabe.gameObject.SetActive(false);
                sb = MyStrBuilder.Get();
                sb.Append("[34BA45]");
                sb.Append(str);
                sb.Append("[-]");
                sb.Append(StrDictionary.GetClientDictionaryString(1671028));
                string typeOneStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_TypeOneLabel.text = typeOneStr;
                if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 3)
                {
                    m_TypeOneSprite.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion + 1];
                }
            }
        }
        else
        {
            // A negative time means this grade is final; the widgets are drawn as UpdateInfo does
            // for 0 seconds.
            m_valueIcon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];

            if (CopySceneLimitData.Id == 1400)
                m_PerReward.text = StrDictionary.GetClientDictionaryString(30006021);
            else
            {
                var sb = MyStrBuilder.Get();
                sb.Append(EvaluePer[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion]);
                sb.Append("%");
                sb.Append(StrDictionary.GetClientDictionaryString(1671027));
                string str = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_PerReward.text = str;
            }

            if (GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion <= 3)
            {
                m_TypeOneSprite.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion + 1];
            }
            m_value2Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
            m_value3Icon.spriteName = Evalue[GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion];
            
            // Same tip and reward rules as the final branch of UpdateInfo.
            if (CopySceneLimitData.EvaluationLogic == 2)
            {
                m_TipLabe.text = StrDictionary.GetClientDictionaryString_WithNameSex(24031, "A");
                SetPerRewardState(false);
            }
            else if (CopySceneLimitData.EvaluationLogic == 5)
            {
                
            }
            else
            {
                m_TipLabe.text = StrDictionary.GetClientDictionaryString_WithNameSex(24030);
            }
        }
    }

    /// <summary>
    /// False moves the grade icon to (-65, -46) and clears the reward text; true only moves it to
    /// (-67, -40) and leaves the text as it is.
    /// </summary>
    void SetPerRewardState(bool IsRew)
    {
        if (!IsRew)
        {
            m_valueIcon.transform.localPosition = new Vector3(-65, -46);
            m_PerReward.text = null;
        }
        else
        {
            m_valueIcon.transform.localPosition = new Vector3(-67, -40);
        }
    }

}
