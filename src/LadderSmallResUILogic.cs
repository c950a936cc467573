/*
 * Shows the result screen between rounds of a best-of-three ladder match, using round codes 0 for
 * draw, 1 for win and 2 for lose from the shared round list. Awake loads the result labels, binds
 * the widgets, and starts a one-second countdown that closes this UI once it reaches zero. When
 * destroyed, it opens the end-of-match UI only if the recorded rounds already decide the match.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;

public class LadderSmallResUILogic : ComponentBase
{
    GameObject m_WinUIBg;
    GameObject m_LoseUIBg;
    GameObject m_ResultEffectRoot;
    GameObject m_WinResEffect;
    GameObject m_LoseResEffect;
    GameObject m_DrawResEffect;

    UISprite m_Round1;
    UISprite m_Round2;
    UISprite m_Round3;
    UILabel m_CountTime;
    UILabel m_round1Label;
    UILabel m_round2Label;
    UILabel m_round3Label;
 
    /// <summary>
    /// Countdown start; CountTime decrements it before display, so 3, 2, 1 and 0 are shown and the
    /// UI closes at 0.
    /// </summary>
    int m_TimtLimit = 4;

    int timerId = -1;
    /// <summary>
    /// Indexed by round code, so 0 is draw, 1 is win and 2 is lose, the same order as the labels
    /// loaded in Awake.
    /// </summary>
    string[] m_RoungResultIcons = new string[] { "icon_dogfall", "icon_win", "icon_lose" };
    string[] m_roundResultLabels; 
    int m_ResultType = -1;

    void InitInspector()
    {
        AttributeList AttrList = GetAttrList();
        List<GameObject> GoList = AttrList.m_lstGameObj;
        m_WinUIBg = GoList[0];
        m_LoseUIBg = GoList[1];
        m_ResultEffectRoot = GoList[2];
        m_WinResEffect = GoList[3];
        m_LoseResEffect = GoList[4];
        m_DrawResEffect = GoList[5];
        List<UISprite> SpriteList = AttrList.m_lstSprite;
        m_Round1 = SpriteList[0];
        m_Round2 = SpriteList[1];
        m_Round3 = SpriteList[2];
        List<UILabel> LabelList = AttrList.m_lstLabel;
        m_CountTime = LabelList[0];
        m_round1Label = LabelList[1];
        m_round2Label = LabelList[2];
        m_round3Label = LabelList[3];
    }

    public override void Awake()
    {
        // Loads labels for codes 0 to 2 from consecutive dictionary ids starting at 2003110.
        m_roundResultLabels = new string[3];
        for (int i = 0; i < m_roundResultLabels.Length; i++)
        {
            m_roundResultLabels[i] = StrDictionary.GetClientDictionaryString(2003110 + i);
        }
        InitInspector();
        // Start is invoked directly here, after the widgets are bound.
        Start();
    }

    void Start()
    {
        InitPanel();
        timerId = CreateAndAddTimer(0f, 1f, -1, false, CountTime);
    }

    public override void OnDestroy()
    {
        // The callback reads the m_ResultType field when it runs; it carries the code as
        // CopySceneParam and marks success only for a win.
        m_ResultType = GetFinalResult();
        if (m_ResultType != -1)
        {
            UIManager.ShowUI(UIInfo.PveCopyEndUI, (bool bSync, object[] vParam) =>
           {
               GC_CopySceneEnd vNetData = new GC_CopySceneEnd();
               vNetData.IsSuccess = m_ResultType == 1 ? true : false;
               vNetData.CopySceneParam = m_ResultType;
               CEventManager.Instance.FireEvent(EEventType.Event_ShowLadderEndUI, vNetData);
           });
        }
        
    }

    void InitPanel()
    {
        // Slots with no recorded round get -1, which blanks their sprite and label.
        List<int> ResultList = GameManager.gameManager.PlayerDataPool.LadderMatchData.RoundResultList;
        for (int i = 0; i < 3; i++)
        {
            if (i < ResultList.Count)
            {
                switch (i)
                {
                    case 0:
                        SetRountResult(m_Round1, m_round1Label, ResultList[i]);
                        break;
                    case 1:
                        SetRountResult(m_Round2, m_round2Label, ResultList[i]);
                        break;
                    case 2:
                        SetRountResult(m_Round3, m_round3Label, ResultList[i]);
                        break;
                }

            }
            else
            {
                switch (i)
                {
                    case 0:
                        SetRountResult(m_Round1, m_round1Label, -1);
                        break;
                    case 1:
                        SetRountResult(m_Round2, m_round2Label, -1);
                        break;
                    case 2:
                        SetRountResult(m_Round3, m_round3Label, -1);
                        break;
                }
            }
        }
        // Uses the latest round's code; the list must hold at least one round. A draw shows the
        // win background with the draw effect, and AddChild creates a copy of the effect under the
        // root.
        switch (ResultList[ResultList.Count - 1])
        {
            case 1://胜利
                m_WinUIBg.SetActive(true);
                m_LoseUIBg.SetActive(false);
                NGUITools.AddChild(m_ResultEffectRoot, m_WinResEffect);
                break;
            case 0://平局
                m_WinUIBg.SetActive(true);
                m_LoseUIBg.SetActive(false);
                NGUITools.AddChild(m_ResultEffectRoot, m_DrawResEffect);
                break;
            case 2://失败
                m_WinUIBg.SetActive(false);
                m_LoseUIBg.SetActive(true);
                NGUITools.AddChild(m_ResultEffectRoot, m_LoseResEffect);
                break;
        }

        // The countdown label is visible only while the match is still undecided.
        if (GetFinalResult() == -1)
        {
            m_CountTime.gameObject.SetActive(true);
        }
        else
        {
            m_CountTime.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Later checks overwrite earlier ones. Wins 1, 1 give 1; draws 0, 0 then a loss give 2; win,
    /// loss and draw give 0; wins 1, 2 with no third round give -1.
    /// </summary>
    int GetFinalResult()
    {
        int nWinCount = 0;
        int nFailedCount = 0;
        int nDrawCount = 0;
        List<int> ResultList = GameManager.gameManager.PlayerDataPool.LadderMatchData.RoundResultList;
        for (int i = 0; i < ResultList.Count; i++)
        {
            switch (ResultList[i])
            {
                case 0: nDrawCount++; break;
                case 1: nWinCount++; break;
                case 2: nFailedCount++; break;
            }
        }
        int finalResult = -1;
        if (nWinCount == 2) finalResult = 1;
        if (nFailedCount == 2) finalResult = 2;
        if (nDrawCount == 3) finalResult = 0;
        if (nDrawCount == 2 && nWinCount == 1) finalResult = 1;
        if (nDrawCount == 2 && nFailedCount == 1) finalResult = 2;
        if (nDrawCount == 1 && nFailedCount == 1 && nWinCount == 1) finalResult = 0;
        return finalResult;
    }


    void SetRountResult(UISprite m_Round, UILabel m_roundLabel, int nResult)
    {
        // Codes outside 0 to 2 clear both widgets.
        if (nResult >= 0 && nResult <= 2)
        {
            m_Round.spriteName = m_RoungResultIcons[nResult];
            m_roundLabel.text = m_roundResultLabels[nResult];
        }
        else
        {
            m_Round.spriteName = "";
            m_roundLabel.text = "";
        }
    }

    void CountTime(object o)
    {
        m_TimtLimit--;
        StringBuilder sb = MyStrBuilder.Get();
        // NGUI color prefix ahead of the remaining count and its dictionary suffix.
        sb.Append("[34BA45]");
        sb.Append(m_TimtLimit);
        sb.Append(StrDictionary.GetClientDictionaryString(1662286));
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_CountTime.text = str;
        // Removing the timer before closing stops any further ticks.
        if (m_TimtLimit == 0)
        {
            RemoveTimer(timerId);
            UIManager.CloseUI(UIInfo.LadderSmallResUI);
        }
    }
}
