/*
 * Plays a click effect where the player presses on the UI, and picks which hit UI element receives
 * it. Each frame, Update polls the mouse or the first new touch and passes the screen point to
 * CommonMouseDown. That method raycasts through every collider, ranks the hits by the UI root
 * group they belong to and by their panel depth, and lets a higher-ranked "mask" object cancel the
 * effect. The path and panel helpers all walk up the transform chain to the object named "UI
 * Root". SendClickInfoMessage builds a log request from a click position and path.
 */
using Shark;
using UnityEngine;

public class UIClickEffectLogic : ComponentBase
{
    private GameObject m_effectRoot = null;
    private Transform m_effectRootTr = null;
    private Transform m_uiRoot = null;
    private GameObject m_effectPrefab = null;

    private void GetAttr()
    {
        var attrList = GetAttrList();
        m_effectRoot = attrList.m_lstGameObj[0];
        m_effectRootTr = m_effectRoot.transform;
        m_effectPrefab = attrList.m_lstGameObj[1];
        m_uiRoot = attrList.m_lstGameObj[2].transform;
    }

    public override void Awake()
    {
        GetAttr();

        // Adds the effect prefab under the effect root, then hides the root. It is shown again
        // only when a click is accepted.
        NGUITools.AddChild(m_effectRoot, m_effectPrefab);

        m_effectRoot.SetActive(false);

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    // Update is called once per frame
    public override void Update()
    {
        //点击监测
        TestMouseDown();
    }

    #region 点击位置处理
    void TestMouseDown()
    {
        // Editor and standalone builds use the left mouse button. Other builds scan the touches
        // and stop at the first one that began this frame, so at most one click is handled per
        // frame.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 position = Input.mousePosition;
                CommonMouseDown(position);
            }
        }
        else
        {
            int count = Input.touchCount;
            Touch finger;
            for (int i = 0; i < count; ++i)
            {
                finger = Input.GetTouch(i);
                if (finger.phase == TouchPhase.Began)
                {
                    Vector3 position = finger.position;
                    CommonMouseDown(position);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 分离 特效展示过程分离出来 供测试
    /// </summary>
    /// <param name="position"></param>
    private void CommonMouseDown(Vector3 position)
    {
        Ray ray = UICamera.mainCamera.ScreenPointToRay(position);
        RaycastHit[] hits;
        // RaycastAll returns every collider on the ray. The loop below therefore keeps a running
        // best target and a running best mask instead of taking the nearest hit.
        hits = Physics.RaycastAll(ray);
        string clickuiPath = "";
        // maskPanelName, maskPatentName and maskPanelDepth describe the highest-ranked mask seen
        // so far. The showEffect fields do the same for the accepted click target. Empty names
        // mean none has been seen yet.
        int maskDepth = -1;
        int maskPanelDepth = -1;
        bool isShowEffect = false;
        Vector3 clickPosition = Vector3.zero;
        //展示特效的面板名称
        string maskPanelName = "";
        string maskPatentName = "";
        string showEffectPatentName = "";
        int effectPanelDepth = 0;
        for (int i = 0; i < hits.Length; i++)
        {
            GameObject item = hits[i].collider.gameObject;
            // Only hits on layer 5 that GfxUtils reports as visible at the hit point and that
            // carry a BoxCollider are considered.
            if (item.layer == 5)
            {
                if (GfxUtils.IsHitVisibal(hits[i].point, item))
                {
                    if (item.GetComponent<BoxCollider>() != null)
                    {
                        var uiTran = item.transform;
                        // targetUIName is the panel directly under a root group, and panetUIName
                        // is that group's name. Both are empty when the object is not under "UI
                        // Root" at that depth.
                        var targetUIName = GetTargetUIName(uiTran);
                        var panetUIName = GetTargetUIName(uiTran, true);
                        var panelDepth = GetTargetUIPanelDepth(uiTran);
                        //得到的点击的面板的名字
                        var isPopPanel = panetUIName.Equals("TipUIRoot");
                        var isFullPanel = panetUIName.Equals("PopUIRoot");
                        var isEmptyMaskPanel = string.IsNullOrEmpty(maskPatentName);
                        var isMaskFullPanel = maskPatentName.Equals("PopUIRoot");
                        var isMaskBasePanel = maskPatentName.Equals("BaseUIRoot");
                        var isEffectFullPanel = showEffectPatentName.Equals("PopUIRoot");
                        var isEffectBasePanel = showEffectPatentName.Equals("BaseUIRoot");
                        if (!item.name.Equals("mask") && !item.name.Equals("Mask"))
                        {
                            // A non-mask hit qualifies if no mask has been seen, or if it is in
                            // the same panel as the current mask, or if it outranks the current
                            // mask by group or by depth.
                            if (((isPopPanel && (!isEmptyMaskPanel) && (isMaskFullPanel || isMaskBasePanel))
                                || (isFullPanel && !isEmptyMaskPanel) && isMaskBasePanel)
                                || isEmptyMaskPanel
                                || (!string.IsNullOrEmpty(maskPanelName) && targetUIName.Equals(maskPanelName))
                                || (panetUIName.Equals(maskPatentName) && panelDepth > maskPanelDepth))
                            {
                                // The first qualifying hit sets the effect position. Later,
                                // higher-ranked hits replace the group, depth and path but keep
                                // that first position.
                                if (string.IsNullOrEmpty(showEffectPatentName))
                                {
                                    isShowEffect = true;
                                    clickPosition = hits[i].point;
                                    showEffectPatentName = panetUIName;
                                    effectPanelDepth = panelDepth;
                                    clickuiPath = GetTargetUIPath(item.transform);
                                }
                                else
                                {
                                    if ((isPopPanel && (isEffectFullPanel || isEffectBasePanel))
                                        || (isFullPanel && isEffectBasePanel)
                                        || (panetUIName.Equals(showEffectPatentName) && panelDepth > effectPanelDepth))
                                    {
                                        isShowEffect = true;
                                        showEffectPatentName = panetUIName;
                                        effectPanelDepth = panelDepth;
                                        clickuiPath = GetTargetUIPath(item.transform);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A mask hit becomes the current mask if there is none yet or if it
                            // outranks the current one.
                            if (isEmptyMaskPanel)
                            {
                                maskPanelName = targetUIName;
                                maskPatentName = panetUIName;
                                maskPanelDepth = panelDepth;
                            }
                            else
                            {
                                if ((isPopPanel && (isMaskFullPanel || isMaskBasePanel))
                                    || (isFullPanel && isMaskBasePanel)
                                    || (panetUIName.Equals(maskPatentName) && panelDepth > maskPanelDepth))
                                {
                                    maskPanelName = targetUIName;
                                    maskPatentName = panetUIName;
                                    maskPanelDepth = panelDepth;
                                }
                            }
                            // A mask that outranks the current effect target cancels the effect.
                            // For example, with a button at depth 10 and a mask at depth 20, both
                            // in PopUIRoot, no effect plays in either hit order. If the button
                            // comes first, the mask cancels it. If the mask comes first, the
                            // button fails the depth test.
                            if ((isPopPanel && (!string.IsNullOrEmpty(showEffectPatentName)) && (isEffectFullPanel || isEffectBasePanel))
                                    || (isFullPanel && !string.IsNullOrEmpty(showEffectPatentName)) && isEffectBasePanel
                                    || (panetUIName.Equals(showEffectPatentName) && panelDepth > effectPanelDepth))
                            {
                                isShowEffect = false;
                                //最底层可通行的名字
                                maskPanelName = targetUIName;
                                maskPatentName = panetUIName;
                                maskPanelDepth = panelDepth;
                            }
                        }
                    }
                }
            }
        }
        if (isShowEffect)
        {
            // Converts the world hit point into the UI root's local space before placing the
            // effect.
            m_effectRootTr.localPosition = m_uiRoot.InverseTransformPoint(clickPosition);
            m_effectRoot.SetActive(false);
            // Toggling off then on re-enables the effect even when it is still active from a
            // previous click.
            m_effectRoot.SetActive(true);
            if (GameManager.gameManager.PlayerDataPool.CanCheckUIClickInfo)
            {
                if(GameManager.gameManager.PlayerDataPool.AttrData.Level < 30)
                {
                }
            }
        }
    }

    /// <summary>
    /// Formats the position as "(x,y,z)" and sends it with the UI path in one log request.
    /// </summary>
    private void SendClickInfoMessage(Vector3 clickPosition, string clickuiPath)
    {
        CG_LogClick_Ask ask = new CG_LogClick_Ask();
        var tempPositon = MyStrBuilder.Get();
        tempPositon.Append("(");
        tempPositon.Append(clickPosition.x);
        tempPositon.Append(",");
        tempPositon.Append(clickPosition.y);
        tempPositon.Append(",");
        tempPositon.Append(clickPosition.z);
        tempPositon.Append(")");
        var tempS = tempPositon.ToString();
        // The pooled builder is recycled only after its text has been copied out.
        MyStrBuilder.Recycle(tempPositon);
        ask.ScreenPos = tempS;
        ask.FullPath = clickuiPath;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// UIRoot下开始的路径
    /// 
    /// transform :接收处理的Transform
    /// </summary>
    private string GetTargetUIPath(Transform transform)
    {
        // Builds a path such as "UI Root/Group/Panel/Button" by inserting each parent's name in
        // front. It stops at the first ancestor named "UI Root".
        var sb = MyStrBuilder.Get();
        try
        {
            sb.Append(transform.name);
            while (transform.parent != null)
            {
                var parent = transform.parent;
                if (parent != null)
                {
                    sb.Insert(0, "/");
                    sb.Insert(0, parent.name);
                    if (parent.name.Equals("UI Root"))
                    {
                        var tempString = sb.ToString();
                        return sb.ToString();
                    }
                    else
                    {
                        transform = parent;
                    }
                }
            }
        }
        finally
        {
            // The finally block returns the builder to the pool on both the early return and the
            // fall-through.
            MyStrBuilder.Recycle(sb);
        }
        // An object with no "UI Root" ancestor gives an empty path.
        return "";
    }

    /// <summary>
    /// 获取UIRoot下的子面板  以及子面板的摆设
    /// 
    /// transform 接收处理的Transform
    /// isGetPatentName   是否获取的是UIPanel面板节点
    /// </summary>
    private string GetTargetUIName(Transform transform, bool isGetPatentName = false)
    {
        // Walks up until the current transform is a grandchild of "UI Root". It returns that
        // transform's name, or its parent's (the root group's) name when isGetPatentName is true.
        // The starting transform itself counts, so a panel object returns its own name.
        while (transform.parent != null)
        {
            var parent1 = transform.parent;
            if (parent1.parent != null && parent1.parent.name.Equals("UI Root"))
            {
                if (isGetPatentName)
                {
                    return parent1.name;
                }
                else
                {
                    return transform.name;
                }
            }
            else
            {
                transform = transform.parent;
            }
        }
        return "";
    }

    /// <summary>
    /// 获取UIRoot下子面板的层级
    /// 
    /// transform :接收处理的Transform
    /// </summary>
    private int GetTargetUIPanelDepth(Transform transform)
    {
        while (transform.parent != null)
        {
            var parent1 = transform.parent;
            if (parent1.parent != null && parent1.parent.name.Equals("UI Root"))
            {
                // Depth comes from a UIPanel on that grandchild of "UI Root". It is -1 when there
                // is no UIPanel there or no such ancestor.
                if (transform.GetComponent<UIPanel>())
                {
                    return transform.GetComponent<UIPanel>().depth;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                transform = transform.parent;
            }
        }
        return -1;
    }


    #endregion
}
