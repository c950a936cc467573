/*
 * Pops up the message from PlayerDataPool.StrMsgToPop at the position in StrMsgBoxPos and closes
 * it when the player presses outside it. Awake sets the text, and the first LateUpdate sizes and
 * places the box once. Each Update runs CheckToClose.
 */
using UnityEngine;

public class PopStrMsg : ComponentBase
{

    #region members
    private UILabel m_msgLabel;
    private UISprite m_bgSprite;
    private bool m_isUpdatedPosit = false;
    #endregion

    #region interfaces

    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// Init must follow SetAttributes because it writes to m_msgLabel.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        Init();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_msgLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_bgSprite = attrList.m_lstGameObj[1].GetComponent<UISprite>();
    }

    private void Init()
    {
        m_msgLabel.text = GameManager.gameManager.PlayerDataPool.StrMsgToPop;
    }

    /// <summary>
    /// m_isUpdatedPosit limits placement to one run, after the label already has its text.
    /// </summary>
    private void LateUpdate()
    {
        if (m_isUpdatedPosit == false)
        {
            UpdatePosition();
        }
    }

    /// <summary>
    /// Makes the background 20 units taller than the label, then shifts right by half its width so
    /// the given x becomes the left edge. It then raises the box so its bottom stays on screen.
    /// With manualHeight 720 the half is 360, and a 100-high box at y -300 gives -300 + 360 = 60,
    /// which is below 100, so y becomes -260.
    /// </summary>
    public void UpdatePosition()
    {
        Vector3 pos = GameManager.gameManager.PlayerDataPool.StrMsgBoxPos;
        m_bgSprite.height = m_msgLabel.height + 20;

        float bgWidth = m_bgSprite.width;
        float bgHeight = m_bgSprite.height;
        pos.x += bgWidth / 2;
        UIRoot root = UIRoot.list[0];

        if (root == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // manualHeight is an int, so this is integer division: 721 gives 360.
        float uiHeight = root.manualHeight / 2;

        if (pos.y + uiHeight < bgHeight)
        {
            pos.y = bgHeight - uiHeight;
        }

        transform.localPosition = pos;
        m_isUpdatedPosit = true;
    }

    /// <summary>
    /// Editor and standalone builds test a left mouse press, and other platforms test touches. The
    /// popup closes only when the ray from the UI camera misses the collider on the first child.
    /// </summary>
    public void CheckToClose()
    {
        if(EnvUtils.IsUnity_Editor()||EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bCloseForFalseClick = true;

                Vector3 pos = Input.mousePosition; //Here we will be getting input for touches from all the cameras
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos); //Converting all inputs into rays 

                RaycastHit[] hits = Physics.RaycastAll(ray);

                for (int i = 0; i < hits.Length; ++i)
                {
                    RaycastHit hit = hits[i];

                    if (hit.collider.gameObject == this.transform.GetChild(0).gameObject)
                    {
                        bCloseForFalseClick = false;
                        break;
                    }
                }


                if (bCloseForFalseClick)
                {
                    ClosePopStrMsgUI();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bCloseForFalseClick = true;
                bool bHasBeganTouch = false;

                for (int nTouchIndex = 0; nTouchIndex < Input.touchCount; ++nTouchIndex)
                {
                    Touch touch = Input.GetTouch(nTouchIndex);

                    // Only touches that begin this frame are cast, so held or moving fingers
                    // neither keep the popup open nor close it.
                    if (touch.phase == TouchPhase.Began)
                    {
                        bHasBeganTouch = true;
                        Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position); //Converting all inputs into rays 

                        RaycastHit[] hits = Physics.RaycastAll(ray);

                        for (int i = 0; i < hits.Length; ++i)
                        {
                            RaycastHit hit = hits[i];

                            if (hit.collider.gameObject == this.transform.GetChild(0).gameObject)
                            {
                                bCloseForFalseClick = false;
                                break;
                            }
                        }
                    }

                    if (bCloseForFalseClick == false)
                    {
                        break;
                    }
                }

                // A new touch is required, so a frame with only continuing touches does nothing.
                if (bCloseForFalseClick && bHasBeganTouch)
                {
                    ClosePopStrMsgUI();
                }
            }
        }

    }

    public void ClosePopStrMsgUI()
    {

        UIManager.CloseUI(UiType.PopTipStr);
    }
    #endregion

}
