/*
 * Hosts the two QingXuan tip panels, build and boss, under a shared common title, and shows one of
 * them when an Event_TipQingXuanCtrl event arrives with an ECSTipQXType. Awake wires the title and
 * hides both panels. The event handler is registered on OnEnable and removed on OnDisable, so
 * panels are only switched while this object is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Shark;

public class TipQingXuanControl : ComponentBase
{
    TipQingXuanBuild m_TipQingXuanBuild;

    TipQingXuanBoss m_TipQingXuanBoss;

    UICommonTitle m_Title;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<ECSTipQXType>(EEventType.Event_TipQingXuanCtrl, SelectEnterPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<ECSTipQXType>(EEventType.Event_TipQingXuanCtrl, SelectEnterPanel);
    }

    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }

    void InitInspector()
    {
        AttributeList childList = GetAttrList();
        List<GameObject> gameObjectList = childList.m_lstGameObj;

        m_TipQingXuanBuild = CheckAndAddComp<TipQingXuanBuild>(gameObjectList[1]);
        m_TipQingXuanBoss = CheckAndAddComp<TipQingXuanBoss>(gameObjectList[2]);

        //通用标题
        m_Title = CheckAndAddComp<UICommonTitle>(gameObjectList[0]);
        m_Title.Init((int)EUI.TipQingXuanCtrl, true, false, MONEYTYPE.MT_LINGQI, MONEYTYPE.MT_HUTAO, MONEYTYPE.MT_REBORN_CURRENCY, MONEYTYPE.MT_POINTS);
        // The title's close button closes the whole TipQingXuanCtrl UI, not a single panel.
        m_Title.closeCallBack = OnBtnClose;

        // Both panels start inactive until an event selects one.
        m_TipQingXuanBuild.gameObject.SetActive(false);
        m_TipQingXuanBoss.gameObject.SetActive(false);
    }

    void InitVar()
    {
    }

    void ResetInspector()
    {
        m_TipQingXuanBuild = null;
        m_TipQingXuanBoss = null;
    }

    void ResetVar()
    {

    }
    void OnBtnClose()
    {
        UIManager.CloseUI((int)EUI.TipQingXuanCtrl);
    }

    void SelectEnterPanel(ECSTipQXType eType)
    {
        // Each case only turns its own panel on and sets the matching title string; neither case
        // turns the other panel off, and other enum values change nothing.
        switch(eType)
        {
            case ECSTipQXType.Type_Build:
                m_TipQingXuanBuild.SetRootObjActive(true);
                if (m_Title != null)
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(1170008));

                break;
            case ECSTipQXType.Type_Boss:
                m_TipQingXuanBoss.SetRootObjActive(true);
                if (m_Title != null)
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(1170011));
                break;
        }
    }
}
