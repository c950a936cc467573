/*
 * Shows a tip with dictionary text that closes the CharacteristicTips UI after eight seconds or
 * when Event_CloseBloodTips fires, whichever comes first. Awake sets the text, starts the timer on
 * the shared StartCoroutineManager runner and calls OnEnable, which registers the event and adds
 * the UI mask. OnDisable, which OnDestroy also runs, undoes both.
 */
using System.Collections;
using UnityEngine;

public class BloodZYLogic : ComponentBase
{
    private GameObject m_panel;
    private UILabel m_Dic;
    public override void Awake()
    {
        m_panel = transform.Find("GameObject").gameObject;
        m_Dic = transform.Find("GameObject/Arrow/Label").GetComponent<UILabel>();
        m_Dic.text = StrDictionary.GetClientDictionaryString(1400003);
        AutoCloseUI();
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBloodTips,CloseUI2);
        UIManager.AddMask(UIPathData.GetUIPathData((int)UIInfo.CharacteristicTips));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBloodTips,CloseUI2);
        UIManager.RemoveMask(UIPathData.GetUIPathData((int)UIInfo.CharacteristicTips));
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void CloseUI2()
    {
        UIManager.CloseUI((int) UIInfo.CharacteristicTips);
    }
    
    private void AutoCloseUI()
    {
        StartCoroutineManager.inst.StartCoroutine(CloseUI());
    }

    public IEnumerator CloseUI()
    {
        yield return new WaitForSeconds(8f);
        UIManager.CloseUI((int) UIInfo.CharacteristicTips );
    }
}
