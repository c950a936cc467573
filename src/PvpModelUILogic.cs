/*
 * Shows which PK mode is current with one of four indicator objects and opens or closes the
 * PkModeChange panel when any of them is clicked. Awake takes the objects from the attribute list
 * in the order peace, force, all, camp, gives each one the same click handler, and calls OnEnable,
 * which subscribes to Event_InitPkModelName. That event reads the cached PkModelId, shows the
 * matching indicator and closes the panel.
 */
using Shark;
using UnityEngine;

public class PvpModelUILogic : ComponentBase
{
    public GameObject m_peaceModelGo;
    public GameObject m_forceModelGo;
    public GameObject m_allModelGo;
    public GameObject m_campModelGo;

    public override void Awake()
    {
	    // The attribute list must hold at least four objects, each with a UIButton for the click
	    // wiring.
	    var list = GetAttrList().m_lstGameObj;
	    m_peaceModelGo = list[0];
	    m_forceModelGo = list[1];
	    m_allModelGo = list[2];
	    m_campModelGo = list[3];

	    SetBtnGoClick(m_peaceModelGo);
	    SetBtnGoClick(m_forceModelGo);
	    SetBtnGoClick(m_allModelGo);
	    SetBtnGoClick(m_campModelGo);
		OnEnable();
    }

    private void SetBtnGoClick(GameObject obj)
    {
	    obj.GetComponent<UIButton>().onClick.Add(new EventDelegate(ChangePkModeBtn));
    }

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_InitPkModelName, InitPkModelName);
	}
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitPkModelName, InitPkModelName);
	}
	public override void OnDestroy()
	{
		// Unsubscribes so the event manager drops its handler when this object is destroyed.
		OnDisable();
	}

	void InitPkModelName()
    {

        // Ids 0, 4, 5 and 16 each show exactly one indicator; any other id leaves all four as they
        // were, but the panel is still closed.
        switch (GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId)
        {
            case 0:

                m_peaceModelGo.SetActive(true);
                m_forceModelGo.SetActive(false);
                m_allModelGo.SetActive(false);
                m_campModelGo.SetActive(false);
                break;
            case 4:
                m_peaceModelGo.SetActive(false);
                m_forceModelGo.SetActive(true);
                m_allModelGo.SetActive(false);
                m_campModelGo.SetActive(false);
                break;
            case 5:
                m_peaceModelGo.SetActive(false);
                m_forceModelGo.SetActive(false);
                m_allModelGo.SetActive(true);
                m_campModelGo.SetActive(false);
                break;
            case 16:
                m_peaceModelGo.SetActive(false);
                m_forceModelGo.SetActive(false);
                m_allModelGo.SetActive(false);
                m_campModelGo.SetActive(true);
                break;
        }

        UIManager.CloseUI(UIInfo.PkModeChange);
    }

    public void ChangePkModeBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // A click toggles the panel: if it is found it is closed, otherwise it is shown.
        if (UIManager.GetUIByUIInfo(UIInfo.PkModeChange))
        {
            UIManager.CloseUI(UIInfo.PkModeChange);
        }
        else
        {
            UIManager.ShowUI(UIInfo.PkModeChange);
        }
    }
}
