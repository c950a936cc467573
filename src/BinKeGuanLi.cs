/*
 * Shows the pending wedding guest applications from MarryApplyList as one row each, and lets the
 * host answer them one at a time or all at once, or raise the guest limit. Each click only sends a
 * CG_BinKeGuanLi_Ask or CG_AddWeddingMaxNum_Ask to the server. The panel changes only when
 * Event_UpdateBinKeGuanLiPanel fires and InitPanel rebuilds every row from the player data. Each
 * row's GameObject name carries the applicant Guid, which the row handlers parse back into the
 * request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Shark;

public class BinKeGuanLi : ComponentBase
{
    public UIGrid m_Grid;
    public UIScrollView m_ScrollView;
    public GameObject m_Tag;
    public UILabel m_NumLabel;

    /// <summary>
    /// Awake calls OnEnable and Start itself, so the update event is registered and the list is
    /// filled as soon as Awake runs. Only the buttons at list positions 0, 1, 2 and 5 are wired
    /// here, so the order of m_lstGameObj and m_lstUIButton in the prefab must match these indexes.
    /// </summary>
    public override void Awake()
    {
        AttributeList tAttrList = transform.GetComponent<AttributeList>();
        m_Grid = tAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ScrollView = tAttrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_Tag = tAttrList.m_lstGameObj[2];
        m_NumLabel = tAttrList.m_lstGameObj[3].GetComponent<UILabel>();

        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickBtn_1));
        tAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickBtn_2));
        tAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickAddBtn));
        tAttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickClose));

        OnEnable();
        Start();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBinKeGuanLiPanel, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBinKeGuanLiPanel, InitPanel);
    }

    public override void OnDestroy()
    {
        // Unregistering here as well stops the event manager from calling InitPanel on a destroyed
        // panel.
        OnDisable();
    }

    public void Start()
    {
        InitPanel();
    }

    public void InitPanel()
    {
        // Old rows are removed first, so a refresh never leaves stale or duplicate rows behind
        // when the list shrinks.
        NGUITools.DestroyChildren(m_Grid.transform);

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MarryApplyList.Count; ++i)
        {
            GameObject tObj = NGUITools.AddChild(m_Grid.gameObject, m_Tag, false);
            // The Guid is stored as the row name because OnClickTrue and OnClickFlase get only the
            // row object and rebuild the Guid with long.Parse. Renaming rows would break both
            // handlers.
            tObj.name = GameManager.gameManager.PlayerDataPool.MarryApplyList[i].Guid.ToString();
            if (!tObj.activeSelf)
                tObj.SetActive(true);
            tObj.transform.Find("Name").GetComponent<UILabel>().text = GameManager.gameManager.PlayerDataPool.MarryApplyList[i].Name;

            // Each row's two buttons pass their own row object to the handler through the
            // EventDelegate parameter.
            tObj.transform.Find("Btn_1").GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickFlase, tObj));
            tObj.transform.Find("Btn_2").GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickTrue, tObj));
        }

        m_Grid.Reposition();

        // Shows the free guest places. For example, a limit of 20 with 5 entries in MarryBinKeList
        // shows "15".
        m_NumLabel.text = (GameManager.gameManager.PlayerDataPool.HunLiPeopleMaxNum - GameManager.gameManager.PlayerDataPool.MarryBinKeList.Count).ToString();
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        UIManager.CloseUI(UIInfo.BinKeGuanLiPanel);
    }

    public void OnClickTrue(GameObject m_GO)
    {
        CG_BinKeGuanLi_Ask tMsg = new CG_BinKeGuanLi_Ask();
        tMsg.Guid = long.Parse(m_GO.name);
        tMsg.Type = 2;
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    public void OnClickFlase(GameObject m_GO)
    {
        CG_BinKeGuanLi_Ask tMsg = new CG_BinKeGuanLi_Ask();
        tMsg.Guid = long.Parse(m_GO.name);
        tMsg.Type = 3;
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    public void OnClickBtn_1()
    {
        // Both bulk buttons send Guid -1 instead of a row's Guid, and they are blocked with a tip
        // when no application is waiting.
        if (GameManager.gameManager.PlayerDataPool.MarryApplyList.Count <= 0)
        {
            MessageTipManager.ShowTips(34635);
            return;
        }

        CG_BinKeGuanLi_Ask tMsg = new CG_BinKeGuanLi_Ask();
        tMsg.Guid = -1;
        tMsg.Type = 4;
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    public void OnClickBtn_2()
    {
        if (GameManager.gameManager.PlayerDataPool.MarryApplyList.Count <= 0)
        {
            MessageTipManager.ShowTips(34635);
            return;
        }
        CG_BinKeGuanLi_Ask tMsg = new CG_BinKeGuanLi_Ask();
        tMsg.Guid = -1;
        tMsg.Type = 1;
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    public void OnClickAddBtn()
    {
        // At a limit of 50 or more, the tip is shown and no request is sent.
        if (GameManager.gameManager.PlayerDataPool.HunLiPeopleMaxNum >= 50)
        {
            MessageTipManager.ShowTips(34513);
            return;
        }

        // Once IsHunLiAdd is set, the confirmation box is skipped and the request goes straight
        // out.
        if (GameManager.gameManager.PlayerDataPool.IsHunLiAdd)
        {
            CG_AddWeddingMaxNum_Ask tMsg = new CG_AddWeddingMaxNum_Ask();
            NetworkSystem.Instance.SendMessage(tMsg);
        }
        else
        {
            string Type = StrDictionary.GetClientDictionaryString(34579, 5);
            string Dictionary = StrDictionary.GetClientDictionaryString(34580);
            MessageBoxLogic.OpenOptionOkCancelBox(Type, null, SrueOpen, null, Dictionary, NGUIText.Alignment.Left);
        }
    }

    /// <summary>
    /// The option box calls this. Its parameter is cast to bool, so the box must pass a bool, and
    /// the value is stored in IsHunLiAdd so that a true answer skips the box on later clicks. The
    /// request is sent whatever the value is.
    /// </summary>
    public void SrueOpen(object param)
    {
        GameManager.gameManager.PlayerDataPool.IsHunLiAdd = (bool)param;
        CG_AddWeddingMaxNum_Ask tMsg = new CG_AddWeddingMaxNum_Ask();
        NetworkSystem.Instance.SendMessage(tMsg);
    }
}
