/*
 * Drives one row of an analysis list. InitItem fills the icon, rate, coloured progress text and
 * attribute bonus text from an AnalyzeLogic and a Tab_StrengthenBase row, and picks which of four
 * buttons or markers to show. The row's state also sets SortIndex, which ranks rows as claimable,
 * in progress or claimed. The go-to button opens another UI chosen by the row's UIID and ActiveID.
 * The claim button sends a request with the row ID, and the row flips to claimed when
 * Event_UpdateAnalyzeItemState carries that ID. InitInspector must run before any widget is
 * touched, and InitItem calls it first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;

//鉴定条目
public class AnalyzeItem : ComponentBase
{
    public enum AnalyzeType
    {
        Analyze_Btn, //可鉴定按钮
        Analyze_Sprite, //不可鉴定正在鉴定
    }

    UISprite m_ItemIcon;
    UILabel m_CurRate;//当前概率
    GameObject m_BeStrongBtn;//前往强化按钮
    GameObject m_DoingSp;//正在进行
    UILabel m_CurProgress;
    UILabel m_TargetNum;//目标值
    /// <summary>
    /// Set in InitItem: 1 for claimable, 2 for still in progress, 3 for already claimed.
    /// </summary>
    int m_SortIndex;//控制排序的索引
    AnalyzeType m_TargetType = AnalyzeType.Analyze_Btn;

    GameObject m_lingQuBtn; //领取按钮
    GameObject m_allreadyGetBtn; //已领取
    GameObject m_lingQuEffectRoot; // 领取特效

    UILabel m_attributeNumLabel;// 属性加成

    /// <summary>
    /// Stays -1 until InitItem receives a non-null base row; UpdateCurState and the claim request
    /// both compare against or send this value.
    /// </summary>
    int m_curId = -1;

    bool m_isFinish = false; //道具或者武器是否已强化完毕
    bool m_isProgressFull = false; //鉴定度是否已经达到上限

    AnalyzeLogic m_AnalyzeLogic;
    //对应前端按钮的鉴定逻辑

    Tab_StrengthenBase m_TargetBase;
    //对应前端按钮的策划data，用以UI跳转

    public AnalyzeLogic AnalyzeLogic
    {
        get { return m_AnalyzeLogic; }
    }


    public int SortIndex
    {
        get { return m_SortIndex; }
        set { m_SortIndex = value; }
    }

    public AnalyzeType TargetType
    {
        get { return m_TargetType; }
        set { m_TargetType = value; }
    }

    /// <summary>
    /// 第一次进入界面刷新部分组件
    /// </summary>
    AttributeList vScripy;
    /// <summary>
    /// Looks up widgets by fixed index in the AttributeList lists only once, using vScripy as the
    /// flag, so the button handlers are added only once; the effect root is hidden on every call.
    /// </summary>
    void InitInspector()
    {
        if (vScripy == null)
        {
            vScripy = GetAttrList();
            List<GameObject> vecGrid = vScripy.m_lstGameObj;

            m_ItemIcon = vecGrid[0].GetComponent<UISprite>();
            m_CurRate = vecGrid[1].GetComponent<UILabel>();
            m_BeStrongBtn = vecGrid[2];
            m_CurProgress = vecGrid[4].GetComponent<UILabel>();
            m_DoingSp = vecGrid[5];

            m_lingQuBtn = vecGrid[6];
            m_allreadyGetBtn = vecGrid[7];
            m_lingQuEffectRoot = vecGrid[8];

            m_attributeNumLabel = vScripy.m_lstLabel[0];

            // Button 0 opens the target UI, and button 1 claims the attribute.
            vScripy.m_lstUIButton[0].onClick.Add(new EventDelegate(BeStrongBtnOnClick));
            vScripy.m_lstUIButton[1].onClick.Add(new EventDelegate(LingQuBtnOnClick));
        }

        m_lingQuEffectRoot.SetActive(false);
    }

    // 播放领取特效
    public void SetLingQuEffet()
    {
        m_lingQuEffectRoot.SetActive(true);
    }

    public override void Awake()
    {
        // Stays registered for the component's whole life and is removed in OnDestroy.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateAnalyzeItemState, UpdateCurState);
    }

    // 刷新当前领取按钮状态
    void UpdateCurState(int id)
    {
        if (m_curId == id)
        {
            m_allreadyGetBtn.SetActive(true);
            m_lingQuBtn.SetActive(false);
        }
    }

    /// <summary>
    /// 初始化条目信息
    /// </summary>
    /// <param name="vAnalyzeLogice">条目鉴定逻辑</param>
    /// <param name="vTargetBase">条目data</param>
    public void InitItem(AnalyzeLogic vAnalyzeLogice,
        Shark.Tab_StrengthenBase vTargetBase, bool isFinish)
    {
        InitInspector();

        m_AnalyzeLogic = vAnalyzeLogice;
        m_TargetBase = vTargetBase;

        // A null row still replaces the stored logic and row, so BeStrongBtnOnClick then does
        // nothing, but the widgets keep their previous state.
        if (vTargetBase == null) return;

        //赋值
        SetAllBtnFalse();

        m_curId = vTargetBase.ID;

        // UIID -1 means there is no UI to jump to; such rows show the doing marker instead of the
        // go-to button.
        m_TargetType = vTargetBase.UIID == -1 ? AnalyzeType.Analyze_Sprite : AnalyzeType.Analyze_Btn;

        m_CurRate.text = m_AnalyzeLogic.GetCurRate(vTargetBase);

        m_ItemIcon.spriteName = m_AnalyzeLogic.Icon;

        // When the row's ID is in RealmAddAttributeID, its attribute has already been claimed.
        bool tempRealAdd = GameManager.gameManager.PlayerDataPool.RealmAddAttributeID.Contains(vTargetBase.ID);
        //查询是否已经强化完成
        m_isFinish = isFinish;
        m_isProgressFull = this.m_AnalyzeLogic.ProgressFull;

        // StrProgress is expected as current/target, e.g. "3/10" gives "3" and "10"; without a
        // '/', progress[1] is out of range.
        var progress = m_AnalyzeLogic.StrProgress.Split('/');

        // Either flag counts as done: the go-to button and the doing marker are hidden, and only
        // the claim or claimed button shows.
        if (isFinish || m_AnalyzeLogic.ProgressFull)
        {
            m_CurProgress.text = "[34BA45]" + progress[0] + "[-]/" + progress[1];
            m_DoingSp.SetActive(false);
            m_BeStrongBtn.SetActive(false);

            // 领取属性
            // 已完成的按照 可领取 已经领取进行排序
            if (tempRealAdd)
            {
                m_SortIndex = 3;
                m_allreadyGetBtn.SetActive(true);
                m_lingQuBtn.SetActive(false);
            }
            else
            {
                m_SortIndex = 1;
                m_allreadyGetBtn.SetActive(false);
                m_lingQuBtn.SetActive(true); ;
            }
        }
        else
        {
            m_SortIndex = 2;

            // The pooled builder goes back with Recycle right after ToString, so it must not be
            // used afterwards.
            StringBuilder tempBuilder = MyStrBuilder.Get();
            tempBuilder.Append("[F93F4C]");
            tempBuilder.Append(progress[0]);
            tempBuilder.Append("[-]/");
            tempBuilder.Append(progress[1]);
            var tempStr = tempBuilder.ToString();
            MyStrBuilder.Recycle(tempBuilder);

            m_CurProgress.text = tempStr;

            m_BeStrongBtn.SetActive(vTargetBase.UIID != -1);
            m_DoingSp.SetActive(vTargetBase.UIID == -1);
        }



        // 显示属性
        StringBuilder tempStrBuilder = MyStrBuilder.Get();
        // Each of the two attribute slots is shown only when its ID is 0 or more, and both lists
        // need at least two entries. A shown slot reads like "[FBFFFF]name+ [34BA45]value", and
        // the first is followed by three spaces as a separator.
        if (vTargetBase.AttrIdList[0] >= 0)
        {
            tempStrBuilder.Append("[FBFFFF]");
            tempStrBuilder.Append(StrDictionary.GetClientDictionaryString(vTargetBase.AttrIdList[0]));
            tempStrBuilder.Append("+ [34BA45]");
            tempStrBuilder.Append(UIManager.GetAttrValueTxt(vTargetBase.AttrValueList[0], (Shark.EPropertyType)vTargetBase.AttrIdList[0]));

            tempStrBuilder.Append("   ");
        }

        if (vTargetBase.AttrIdList[1] >= 0)
        {
            tempStrBuilder.Append("[FBFFFF]");
            tempStrBuilder.Append(StrDictionary.GetClientDictionaryString(vTargetBase.AttrIdList[1]));
            tempStrBuilder.Append("+ [34BA45]");
            tempStrBuilder.Append(UIManager.GetAttrValueTxt(vTargetBase.AttrValueList[1], (Shark.EPropertyType)vTargetBase.AttrIdList[1]));
        }

        var tempStrName = tempStrBuilder.ToString();
        MyStrBuilder.Recycle(tempStrBuilder);

        m_attributeNumLabel.text = tempStrName;
    }

    void SetAllBtnFalse()
    {
        m_DoingSp.SetActive(false);
        m_BeStrongBtn.SetActive(false);
        m_allreadyGetBtn.SetActive(false);
        m_lingQuBtn.SetActive(false);
    }

    // 点击按钮跳转
    public void BeStrongBtnOnClick()
    {
        // The click sound plays even when one of the checks below returns early.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);        

        if (m_AnalyzeLogic == null) return;

        if (m_TargetBase == null)
            return;

        var nActiveId = m_TargetBase.ActiveID;//界面内对应条目ID
        var nTargetID = m_TargetBase.UIID; //界面ID

        if (nTargetID == -1) return;

        // UIID 506 takes its own path, where ActiveID packs two numbers: e.g. 2015 gives jumpId 2
        // and targetId 15.
        if (nTargetID == 506)
        {
            int jumpId = nActiveId / 1000;
            int targetId = nActiveId % 1000;
            if (jumpId > 0)
            {
                // Stored on DestinyUI before it opens; a jumpId of 0 leaves the previous value in
                // place.
                DestinyUI.jumpId = jumpId;
            }

            if (jumpId == 2)
            {
                var b = GameManager.gameManager.PlayerDataPool.FunctionOpen;
                // jumpId 2 also needs function 519 open in the FunctionOpen bit flags; otherwise
                // its locked tip is shown and nothing opens.
                if (!BitOperator.GetBitFlag(b, 519))
                {
                    var data = DataInstance<Tab_FunctionBase>.Instance.GetDataById(519);
                    string str = StrDictionary.GetClientDictionaryString(data.LockedTipsID);
                    MessageTipManager.ShowTips(str);
                    return;
                }
            }        

            UIManager.ShowUI(UIInfo.DestinyUI, delegate
            {
                // targetId is cached only after DestinyUI has been shown, from inside the ShowUI
                // callback.
                if(targetId > 0)
                    UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, targetId);
            });
        }
        else
        {
            // A FunctionID of -1 skips the lock check; otherwise a closed function bit shows its
            // locked tip instead of opening the UI.
            if (m_TargetBase.FunctionID != -1)
            {
                int functionId = m_TargetBase.FunctionID;
                if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, functionId))
                {
                    MessageTipManager.ShowTips(DataInstance<Tab_FunctionBase>.Instance.GetDataById(functionId).LockedTipsID);
                }
                else
                {
                    if (nActiveId == -1)
                    {
                        UIManager.ShowUI(nTargetID);
                    }
                    else
                    {
                        // With an ActiveID, the target UI opens first; the callback then caches
                        // the entry ID and fires Event_SwitchPanel.
                        UIManager.ShowUI(nTargetID, delegate
                        {
                            UIManager.AddCacheUIInfo(nActiveId);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        });
                    }
                }
            }
            else
            {
                if (nActiveId == -1)
                {
                    UIManager.ShowUI(nTargetID);
                }
                else
                {
                    UIManager.ShowUI(nTargetID, delegate
                    {
                        UIManager.AddCacheUIInfo(nActiveId);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
            }
        }
    }

    // 发送领取属性请求
    void LingQuBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Only sends the request; the buttons change when Event_UpdateAnalyzeItemState later
        // arrives with this ID.
        CG_CombatUpGetAttribute_Ask vAsk = new CG_CombatUpGetAttribute_Ask();
        vAsk.ID = m_curId;
        NetworkSystem.Instance.SendMessage(vAsk);
    }

    public override void OnDestroy()
    {
        m_ItemIcon = null;
        m_CurRate = null;
        m_BeStrongBtn = null;

        // Pairs with the registration in Awake.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateAnalyzeItemState,UpdateCurState);
    }
}
