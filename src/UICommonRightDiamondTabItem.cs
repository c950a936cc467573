/*
 * Drives one diamond-shaped tab: its selected and unselected visuals, label color, description,
 * red point and new-function icon. Awake binds widgets from the attribute list. Init must run next
 * to store the Tab_UIInfo row, tab index and click callback, because SetSelect, GetTitleString and
 * the click handler all index that row's lists by tabId. Selecting a tab through SetSelect also
 * sends a cancel-new-icon request when that tab's function still flags a new icon.
 */
using System;
using Games.Item;
using Shark;
using System.Linq;
using UnityEngine;

public class UICommonRightDiamondTabItem : ComponentBase
{
    [HideInInspector]
    public int tabId = -1;
    [HideInInspector]
    public GameObject obj;
    public UILabel label;
    public UILabel m_DesLabel;
    public GameObject redPoint;
    public GameObject newIcon;
    [HideInInspector]
    public int functionId = -1;

    /// <summary>
    /// When true, PlayTween and PlayReverseTween swap the selected and unselected objects.
    /// Otherwise those methods do nothing.
    /// </summary>
    public bool bUICommonRightDiamondTabs1 = false;
    private Tab_UIInfo data;
    private Action<int> callBack;
    public bool Selected
    {
        get;
        private set;
    }


    private GameObject mUnSelectGo;
    private GameObject mSelectGo;

    private UISprite m_Icon = null;

    public override void Awake()
    {
        var attrList = GetAttrList();
        mUnSelectGo = attrList.m_lstGameObj[0];
        mSelectGo = attrList.m_lstGameObj[1];
        label = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        redPoint = attrList.m_lstGameObj[3];
        newIcon = attrList.m_lstGameObj[4];
        // The first five attribute objects are required. A sixth one supplies the optional
        // description label, and the first sprite, if any, is the optional icon.
        if (attrList.m_lstGameObj.Count > 5)
        {
            m_DesLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        }
        if (attrList.m_lstSprite.Count > 0)
        {
            if (attrList.m_lstSprite[0] != null)
            {
                m_Icon = attrList.m_lstSprite[0];
            }
        }
    }

    public override void OnDestroy()
    {
    }

    public void Init(Tab_UIInfo info,int tabId, GameObject obj, Action<int> callBack)
    {
        ProfilerUtil.BeginSample("UICommonRightDiamondTabItem.Init");
        this.tabId = tabId;
        this.obj = obj;
        this.callBack = callBack;

        // data must be set before SetSelect below, which reads data.Id and the tab lists.
        data = info;
        // tabId indexes every per-tab list in the info row, so it must be within their bounds.
        functionId = data.DimondTabFunctionIdList[tabId];
        // Starts unselected. Because state is false, SetSelect sends no cancel-new-icon request
        // here.
        SetSelect(false);
        if (info.Id == 863)
        {
            mSelectGo.GetComponent<UISprite>().spriteName = info.DiamondTabSelectSpriteList[tabId];
            mUnSelectGo.GetComponent<UISprite>().spriteName = info.DiamondTabDefaultSpriteList[tabId];
        }
        if (info.Id == 877)
        {
            transform.Find("NameSpr").GetComponent<UISprite>().spriteName = info.DiamondTabSelectSpriteList[tabId];
            transform.Find("NameSpr/Label").GetComponent<UILabel>().text = info.DimondTabLabelList[tabId];
        }
        // Adds a handler to the button's onClick list. Each Init call adds one more.
        obj.GetComponent<ProUIButton>().onClick.Add(new EventDelegate(OnClick));

        // 有了新功能功能提示
        if (functionId != -1)
        {
            var functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(functionId);
            // The new icon is only touched for functions whose MFId is between 400 and 799.
            // Outside that range it keeps its current state.
            if (functionBase.MFId >= 400 && functionBase.MFId <= 799)
            {
                bool showNewIcon = functionBase.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionBase.MFId);
                // Function 536 also shows the icon when mission flag 1009 is set.
                if(functionId == 536) //盖印加到坐骑的子界面，因此需要特殊处理
                {
                    var missionFlag = (EMissionFlagId)1009;
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(missionFlag))
                    {
                        showNewIcon = true;
                    }
                }
                UIChecker.SetActive(newIcon, showNewIcon);
            }
        }
        else UIChecker.SetActive(newIcon, false);

        ProfilerUtil.EndSample();
    }

    private void OnClick()
    {
        // Clicking a tab that is already selected does nothing. Selected itself changes only
        // through SetSelect.
        if (!Selected)
        {
            callBack(tabId);
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tabId);
            CEventManager.Instance.FireEvent(EEventType.Event_EquipQHCancel, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }
    }

    public void SetSelect(bool state)
    {
        UIChecker.SetActive(mSelectGo, state);
        UIChecker.SetActive(mUnSelectGo, !state);

        // Pooled builder for the label text: an NGUI color tag followed by the tab label, recycled
        // right after ToString.
        var sb = MyStrBuilder.Get();

        Selected = state;

        //百强联赛对手描述
        if (data.Id == 880)
        {
            if (m_DesLabel != null)
            {
                m_DesLabel.gameObject.SetActive(Selected);
            }
        }

        // The color tag is chosen per info row Id and per selection state, with a default for rows
        // not listed. Only row 592 uses an outline, and only while selected.
        if (state)
        {
            if (m_Icon != null)
            {
                m_Icon.spriteName = data.DiamondTabSelectSpriteList[tabId];
            }
            label.effectStyle = UILabel.Effect.None;
            if (data.Id == 519)
            {
                sb.Append("[66362f]");
            }
            else if (data.Id == 582)
            {
                sb.Append("[712323]");
            }
            else if (data.Id == 592)
            {
                //藏宝洞标签文字颜色
                sb.Append("[FFEAC5]");
                label.effectStyle = UILabel.Effect.Outline;
            }
            else if (data.Id == 231 || data.Id == 628)//升阶 融合
            {
                sb.Append("[ffffff]");
            }
            else if (data.Id == 880)
            {
                sb.Append("[ffffff]");
            }
            else if (data.Id == 831)
            {
                sb.Append("[b85140]");
            }
            else
            {
                sb.Append("[2D303C]");
            }
        }
        else
        {
            if (m_Icon != null)
            {
                m_Icon.spriteName = data.DiamondTabDefaultSpriteList[tabId];
            }
            if (data.Id == 519)
            {
                sb.Append("[66362f]");
            }
            else if (data.Id == 582)
            {
                sb.Append("[FFEAC5]");
            }
            else if (data.Id == 231 || data.Id == 628)//升阶 融合
            {
                sb.Append("[c8d4ff]");
            }
            else if (data.Id == 18) //主界面
            {
                sb.Append("[ffffff]");
            }
            else if (data.Id == 831) //赛马
            {
                sb.Append("[c7792f]");
            }
            else if (data.Id == 881)//积分赛
            {
                sb.Append("[FFE5A7]");
            }
            else
            {
                sb.Append("[B8D7FF]");
            }
            label.effectStyle = UILabel.Effect.None;
        }
        sb.Append(data.DimondTabLabelList[tabId]);
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);
        label.text = str;
        if (m_DesLabel != null)
        {
            // The description is written only when it is not empty. Row 880 keeps its own label
            // color, and every other row uses the fixed color.
            if(data.DimondTabDesList[tabId] != string.Empty)
            {
                m_DesLabel.text = data.DimondTabDesList[tabId];
                if(data.Id != 880)
                    m_DesLabel.color = Utils.GetColorByString("ffe770");
            }  
        }
        if (m_Icon != null)
        {
            m_Icon.MakePixelPerfect();
        }

        // The rest runs only when selecting. It clears the new icon and tells the server, under
        // the same MFId range as Init.
        if (!Selected)
            return;
        if (functionId != -1)
        {
            var functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(functionId);
            if (functionBase.MFId >= 400 && functionBase.MFId <= 799)
            {
                // For example, a function with MFId 450 whose flag is set sends a cancel request
                // for 450 and hides the icon.
                if (functionBase.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)functionBase.MFId))
                {
                    var msg = new CG_CancelNewIcon_Ask();
                    msg.MFId = functionBase.MFId;
                    NetworkSystem.Instance.SendMessage(msg);
                    UIChecker.SetActive(newIcon, false);
                }
                // Function 536 also cancels flag 1009, matching the extra check in Init.
                if(functionId == 536)
                {
                    var msg = new CG_CancelNewIcon_Ask();
                    msg.MFId = 1009;
                    NetworkSystem.Instance.SendMessage(msg);
                    UIChecker.SetActive(newIcon, false);
                }
            }
        }
    }

    /// <summary>
    /// 由于滚动条存在,此处打patch,在第一次初始化时播放前拉动画
    /// </summary>
    public void PlayTween()
    {
        // Swaps the visuals without changing Selected.
        if (bUICommonRightDiamondTabs1)
        {
            UIChecker.SetActive(mUnSelectGo, true);
            UIChecker.SetActive(mSelectGo, false);
        }
    }

    public void PlayReverseTween()
    {
        if (bUICommonRightDiamondTabs1)
        {
            UIChecker.SetActive(mUnSelectGo, false);
            UIChecker.SetActive(mSelectGo, true);
        }
    }
    private void InitTween()
    {
    }

    /// <summary>
    /// 得到菱形标签上展示的标题
    /// </summary>
    /// <returns></returns>
    public string GetTitleString()
    {
        // Requires Init to have set data and tabId.
        return data.CommonTitleTextList[tabId];
    }

    public void SetRedPoint(bool bShow)
    {
        redPoint.SetActive(bShow);
    }


}
