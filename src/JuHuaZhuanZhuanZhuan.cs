/*
 * Shows or hides the spinner child NewJuHuaEffect in response to Event_OpenZhuanJuHua and
 * Event_CloseZhuanJuHua. Opening waits 0.2 seconds before showing the spinner. A close that
 * arrives within that window cancels the show through the isOpenJuHua flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JuHuaZhuanZhuanZhuan : ComponentBase
{
    public GameObject m_ZhuanObj;

    public float m_Speed = 500;

    public override void Awake()
    {
        // Makes sure the child carries a NewJuHuaEffect component.
        m_ZhuanObj = transform.Find("NewJuHuaEffect").gameObject;
        if (m_ZhuanObj)
        {
            this.CheckAndAddComp<NewJuHuaEffect>(m_ZhuanObj);
        }
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenZhuanJuHua, OpenZhuanJuHua);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseZhuanJuHua, CloseZhuanJuHua);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenZhuanJuHua, OpenZhuanJuHua);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseZhuanJuHua, CloseZhuanJuHua);
    }

    public override void OnDestroy()
    {
        OnDisable();
        m_ZhuanObj = null;
    }

    private bool isOpenJuHua = false;
    private void OpenZhuanJuHua()
    {
        isOpenJuHua = true;
        RemoveCoroutine(CoroOpenZhuanJuHuaDone());
        AddAndProcessCoroutine(CoroOpenZhuanJuHuaDone());
    }

    private void CloseZhuanJuHua()
    {
        isOpenJuHua = false;
        m_ZhuanObj.SetActive(false);
    }

    private IEnumerator CoroOpenZhuanJuHuaDone()
    {
        yield return new WaitForSeconds(0.2f);
        // For example, an open at 0 s followed by a close at 0.1 s clears the flag, so nothing
        // appears; the flag is also cleared after showing.
        if (isOpenJuHua)
        {
            m_ZhuanObj.SetActive(true);
            isOpenJuHua = false;
        }
    }
}
