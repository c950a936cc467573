/*
 * A popup for picking a PK mode from four buttons under Anchor/PositionRoot. Awake binds the
 * buttons, marks the current mode through OnEnable and starts a per-frame update so CheckToClose
 * can watch for presses outside the buttons. Each button sends a CG_ChangePkModel request through
 * ChangePKMode and then closes the popup. The highlight is read from the cached PkModelId, not
 * from the request just sent.
 */
using UnityEngine;
using Shark;

public class PkModeChangeUI : ComponentBase
{
    private GameObject m_PeaceBtn;
    private GameObject m_ForceBtn;
    private GameObject m_AllBtn;
    private GameObject m_CampBtn;

    private GameObject m_PeaceSelected;
    private GameObject m_ForceSelected;
    private GameObject m_AllSelected;
    private GameObject m_CampSelected;

    public override void Awake()
    {
        Transform trans = transform.Find("Anchor");
        m_PeaceBtn = trans.Find("PositionRoot/PeaceBtn").gameObject;
        m_ForceBtn = trans.Find("PositionRoot/ForceBtn").gameObject;
        m_AllBtn = trans.Find("PositionRoot/AllBtn").gameObject;
        m_CampBtn = trans.Find("PositionRoot/CampBtn").gameObject;

        m_PeaceSelected = trans.Find("PositionRoot/PeaceBtn/Selected").gameObject;
        m_ForceSelected = trans.Find("PositionRoot/ForceBtn/Selected").gameObject;
        m_AllSelected = trans.Find("PositionRoot/AllBtn/Selected").gameObject;
        m_CampSelected = trans.Find("PositionRoot/CampBtn/Selected").gameObject;

        // The button object names here must match the names tested in CheckToClose; otherwise a
        // press on a button would also close the popup.
        UIEventListener.Get(m_PeaceBtn).onClick = OnClickPeaceBtn;
        UIEventListener.Get(m_ForceBtn).onClick = OnClickForceBtn;
        UIEventListener.Get(m_AllBtn).onClick = OnClickAllBtn;
        UIEventListener.Get(m_CampBtn).onClick = OnClickCampBtn;
        OnEnable();
        // A frame timer makes Update, and so CheckToClose, run every frame.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }


    public override void OnEnable()
    {
        // Only the peace, force and all ids are handled; any other id leaves the three markers as
        // they were.
        switch (GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId)
        {
            case (int)PK_MODE.PKMODE_PEACE:
                {
                    m_PeaceSelected.SetActive(true);
                    m_ForceSelected.SetActive(false);
                    m_AllSelected.SetActive(false);
                }
                break;
            case (int)PK_MODE.PKMODE_FORCE:
                {
                    m_PeaceSelected.SetActive(false);
                    m_ForceSelected.SetActive(true);
                    m_AllSelected.SetActive(false);
                }
                break;
            case (int)PK_MODE.PKMODE_ALL:
                {
                    m_PeaceSelected.SetActive(false);
                    m_ForceSelected.SetActive(false);
                    m_AllSelected.SetActive(true);
                }
                break;
        }
    }

    public override void Update()
    {
        CheckToClose();
    }

    public void OnClickPeaceBtn(GameObject go)
    {
        // OnClickCloseBtn plays the same sound again, so a mode click plays it twice.
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundManager.SwitchBtn);
        ChangePKMode((int)PK_MODE.PKMODE_PEACE);
        OnClickCloseBtn();
    }

    public void OnClickForceBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundManager.SwitchBtn);
        ChangePKMode((int)PK_MODE.PKMODE_FORCE);
        OnClickCloseBtn();
    }

    public void OnClickAllBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundManager.SwitchBtn);
        ChangePKMode((int)PK_MODE.PKMODE_ALL);
        OnClickCloseBtn();
    }

    public void OnClickCampBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundManager.SwitchBtn);
        ChangePKMode((int)PK_MODE.PKMODE_CAMP);
        OnClickCloseBtn();
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundManager.SwitchBtn);
        UIManager.CloseUI(UIInfo.PkModeChangeUI, true);
    }


    /// <summary>
    /// 切换PK模式
    /// </summary>
    /// <param name="type">玩家点的type按钮，与后台交互数值</param>
    void ChangePKMode(int type)
    {
        // While IsInShareBossArea is set, the request is not sent and tip 2002502 is shown; the
        // calling handler still closes the popup.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsInShareBossArea)
        {
            MessageTipManager.ShowTips(2002502);
            return;
        }

        // The local highlight is not changed here; OnEnable reads the mode from EnterSceneCache
        // the next time it runs.
        CG_ChangePkModel msg = new CG_ChangePkModel();
        msg.PkModelId = type;
        NetworkSystem.Instance.SendMessage(msg);
    }


    /// <summary>
    /// Closes the popup on a press that hits none of the four buttons. With a mouse, only the
    /// left-button-down frame is checked, raycasting every collider under the cursor from the UI
    /// camera. With touch, any touch in the Moved, Ended or Stationary phase cancels closing for
    /// the frame, so only fresh touches can close the popup, and a fresh touch over a button
    /// cancels it too.
    /// </summary>
    void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 pos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos);
                RaycastHit[] hits = Physics.RaycastAll(ray);

                bool bIsClose = true;

                foreach (RaycastHit hit in hits)
                {
                    // A press on a button must not close the popup here, so that the button's
                    // onClick can still run.
                    if (hit.collider.gameObject.name == "PeaceBtn" ||
                        hit.collider.gameObject.name == "ForceBtn" ||
                        hit.collider.gameObject.name == "AllBtn" ||
                        hit.collider.gameObject.name == "CampBtn")
                    {
                        bIsClose = false;
                        break;
                    }
                }

                if (bIsClose)
                {
                    OnClickCloseBtn();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bIsClose = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch kT = Input.GetTouch(i);
                    if (kT.phase == TouchPhase.Moved || kT.phase == TouchPhase.Ended || kT.phase == TouchPhase.Stationary)
                    {
                        bIsClose = false;
                        break;
                    }

                    Ray ray = UICamera.mainCamera.ScreenPointToRay(kT.position);
                    RaycastHit[] hits = Physics.RaycastAll(ray);


                    foreach (var hit in hits)
                    {
                        if (hit.collider.gameObject.name == "PeaceBtn" ||
                            hit.collider.gameObject.name == "ForceBtn" ||
                            hit.collider.gameObject.name == "AllBtn" ||
                            hit.collider.gameObject.name == "CampBtn")
                        {
                            bIsClose = false;
                            break;
                        }
                    }

                    if (!bIsClose)
                    {
                        break;
                    }
                }


                if (bIsClose)
                {
                    OnClickCloseBtn();
                }
            }
        }
    }
}
