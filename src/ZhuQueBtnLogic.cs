/*
 * Activity entry button: it looks up the activity row from config row 2, keeps the button object
 * visible with its parent at the origin, and opens RosefinchUI when clicked.
 */
using Shark;
using UnityEngine;

public class ZhuQueBtnLogic : ComponentBase
{
    public GameObject m_BtnObj;

    private Tab_ActivityBase m_ZhuQue;
    public override void Awake()
    {
        // Config row 2's Param is the activity id, and OnEnable repeats the same lookup.
        Tab_ClientConfig m_ZhuQueFacter = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2);
        m_ZhuQue = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_ZhuQueFacter.Param);

        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        // Whenever the button has been hidden, it is shown again and its parent is moved back to
        // the local origin.
        if (!m_BtnObj.activeSelf)
        {
            m_BtnObj.SetActive(true);
            m_BtnObj.transform.parent.localPosition = Vector3.zero;
        }
    }

    public override void OnEnable()
    {
        Tab_ClientConfig m_ZhuQueFacter = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2);
        m_ZhuQue = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_ZhuQueFacter.Param);
    }

    //活动按钮
    public void BtnOnClick()
    {
        UIManager.ShowUI(UIInfo.RosefinchUI);
    }
}
