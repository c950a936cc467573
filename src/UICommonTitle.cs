/*
 * Shared title bar for a UI: it shows the title text, a more-info button, a close button, a mask
 * and an optional money bar, all driven by the Tab_UIInfo row loaded in Init. Awake binds child
 * objects from the attribute list, takes a UIMoneyOpt from the object pool and hides it, and wires
 * the close button. SetTitleAndInfo reads the per-tab lists of that row, so Init must run before
 * tab switches have any effect. Closing either closes the whole UI or, when closePanel is set,
 * animates that sub-panel shut.
 */
using Shark;
using UnityEngine;

public class UICommonTitle : ComponentBase
{
    /// <summary>
    /// Type of closePanelCallBack, which runs each time a sub-panel close starts.
    /// </summary>
    public delegate void CloseSubPanelCallBack();

    public delegate void OnClickClose();

    //---------------------------Property-----------------------//
    [Header("Object")]
    public UILabel nameLabel;

    public GameObject moreInfo;
    public GameObject close;
    public GameObject mask;
    public GameObject moneyRoot;
    public GameObject goldItem;
    /// <summary>
    /// When assigned, the close button closes this object as a sub-panel instead of closing the
    /// whole UI.
    /// </summary>
    public GameObject closePanel;
    /// <summary>
    /// Row loaded in Init; while null, SetTitleAndInfo returns at once and the close path does not
    /// close the UI.
    /// </summary>
    public Tab_UIInfo uiInfo;

    //---------------------------回掉函數-----------------------//
    private CloseSubPanelCallBack closePanelCallBack = null;
    /// <summary>
    /// Runs on every close click before the UI or sub-panel is closed.
    /// </summary>
    public OnClickClose closeCallBack = null;

    //---------------------------玩家数据-----------------------//
    private int moreInfoTitleId;
    /// <summary>
    /// Dictionary ids for the more-info tip; together with moreInfoTitleId they keep their last
    /// positive values when a tab's entries are not positive.
    /// </summary>
    private int moreInfoContentId;

    /// <summary>
    /// Money bar taken from GameObjPool under moneyRoot in Awake and returned to the pool, keyed by
    /// goldItem's name, in OnPreDestroy.
    /// </summary>
    private UIMoneyOpt mo;
    
    #region override

    //-------------------------AttributeList------------------//
    public override void Awake()
    {
        var list = GetAttrList();

        // Without an attribute list nothing is bound, including the close handler.
        if (list == null)
        {
            LogModule.ErrorLog("attributeList is null");
            return;
        }

        // Indices 0 to 5 are the name label, more-info button, close button, mask, money root and
        // money template; each is assigned only when present.
        var goList = list.m_lstGameObj;
        if (goList[0] != null)
        {
            nameLabel = goList[0].GetComponent<UILabel>();
        }

        if (goList[1] != null)
        {
            moreInfo = goList[1];
        }

        if (goList[2] != null)
        {
            close = goList[2];
        }

        if (goList[3] != null)
        {
            mask = goList[3];
        }

        if (goList[4] != null)
        {
            moneyRoot = goList[4];
        }

        if (goList[5] != null)
        {
            goldItem = goList[5];
        }

        if (null != goldItem)
        {
            mo = Singleton<GameObjPool>.Instance.AddChild<UIMoneyOpt>(goldItem.name, moneyRoot, true, goldItem);
        }
        // Hidden until Init with needMoney or SetMoneyOptShow turns it on.
        UIChecker.SetActive(mo?.gameObject, false);
        

        if (close)
            UIEventListener.Get(close).onClick = Close;
    }

    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
        // Returns the money bar under the same key used to take it, then drops the reference so it
        // is not returned twice.
        if (null != goldItem && mo != null)
        {
            Singleton<GameObjPool>.Instance.Put<UIMoneyOpt>(goldItem.name, mo?.transform);
            mo = null;
        }
    }
    #endregion

    //------------------------------------------Func 方法-------------------------------------------------//
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="uiid">界面编号</param>
    /// <param name="needMask">模糊背景</param>
    /// <param name="needMoney">是否需要货币按钮</param>
    /// <param name="moneyType1"></param>
    /// <param name="moneyType2"></param>
    /// <param name="moneyType3"></param>
    /// <param name="moneyType4"></param>
    public void Init(int uiid, bool needMask = true, bool needMoney = false,
        MONEYTYPE moneyType1 = MONEYTYPE.COIN1, MONEYTYPE moneyType2 = MONEYTYPE.TOWERCOIN, MONEYTYPE moneyType3 = MONEYTYPE.MONEY, MONEYTYPE moneyType4 = MONEYTYPE.NONE)
    {
        ProfilerUtil.BeginSample("UICommonTitle.init");
        uiInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(uiid);

        // Tab 0's title and more-info settings are applied right after the row is loaded.
        SetTitleAndInfo(0);

        if (needMoney)
        {
            UIChecker.SetActive(mo?.gameObject, true);
            mo.InitBtn(moneyType1, moneyType2, moneyType3, moneyType4);
        }
        mask?.SetActive(needMask);

        ProfilerUtil.EndSample();
    }

    public void ShowMaskBg(bool isShow)
    {
        UIChecker.SetActive(mask, isShow);
    }
    private void MoreInfo(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        string subTitle = StrDictionary.GetClientDictionaryString(moreInfoTitleId);
        // Turns the two-character sequence backslash-n in the dictionary text into real line
        // breaks.
        string info = StrDictionary.GetClientDictionaryString(moreInfoContentId).Replace("\\n", "\n");

        // UIMonthCard and UIZhanJiang open the tip left-aligned with their own offsets; every
        // other UI uses the defaults.
        if (uiInfo.Id == (int)UiId.UIMonthCard)
        {
            HelpTipsUI.OpenWaitBox(info, subTitle, NGUIText.Alignment.Left, -800);
        }
        else if (uiInfo.Id == (int) UiId.UIZhanJiang)
        {
            HelpTipsUI.OpenWaitBox(info, subTitle, NGUIText.Alignment.Left, -2000);
        }
        else
        {
            HelpTipsUI.OpenWaitBox(info, subTitle);
        }
    }


    private void Close(GameObject go)
    {
        // Plays the close sound, then runs closeCallBack for every close, whichever path follows.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        //传入责任链关闭界面
        closeCallBack?.Invoke();

        // closePanel decides the path: unset closes the UI by id, clearing BOSSGaoBaoID for
        // UIGuiYuanCao; set closes only that sub-panel.
        if (uiInfo != null && closePanel == default(GameObject))
        {
            if (uiInfo.Id == (int)UiId.UIGuiYuanCao)
            {
                GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID = -1;
            }
            UIManager.CloseUI(uiInfo.Id);
        }
        if (closePanel != default(GameObject))
        {
            CloseSubPanel();
        }
    }

    private void CloseSubPanel()
    {
        // If the animated close cannot start, the panel is hidden at once; otherwise
        // CloseSubPanelOver hides it when the animation ends. closePanelCallBack fires right away
        // in both cases, not after the animation.
        bool success = UIAnimationUtil.CommonCloseUI(closePanel, CloseSubPanelOver);
        if (!success)
        {
            closePanel.SetActive(false);
        }
        if (closePanelCallBack != null)
        {
            closePanelCallBack();
        }
    }

    private void CloseSubPanelOver()
    {
        closePanel.SetActive(false);
    }

    public void SetClosePanelCallBack(CloseSubPanelCallBack closeCallBack)
    {
        closePanelCallBack = closeCallBack;
    }

    /// <summary>
    /// 注意，替換成sorting層級，層級根據實際情況定，前者為sorting layer，後者為sorting order
    /// </summary>
    /// <param name="sortingLayerName"></param>
    /// <param name="sortingOrder"></param>
    public void ShowPanel(string sortingLayerName, int sortingOrder = 0)
    {
        // Adds a UIPanel when missing so this bar gets its own sorting layer and order; HidePanel
        // removes that panel again.
        UIPanel panel = this.gameObject.GetComponent<UIPanel>();
        if (panel == null)
        {
            panel = this.gameObject.AddComponent<UIPanel>();
        }
        panel.sortingLayerName = sortingLayerName;
        panel.sortingOrder = sortingOrder;
    }

    public void HidePanel()
    {
        UIPanel panel = this.gameObject.GetComponent<UIPanel>();
        if (panel != null)
        {
            Destroy(panel);
        }
    }

    /// <summary>
    /// 设置资讯页签
    /// </summary>
    /// <param name="tabId"></param>
    public void SetTitleAndInfo(int tabId)
    {
        if (uiInfo == null)
            return;
        
        // tabId indexes all three UIInfo lists, so it must be a valid slot index. An empty title
        // text keeps the current label.
        if (!string.IsNullOrEmpty(uiInfo.CommonTitleTextList[tabId]))
        {
            nameLabel.text = uiInfo.CommonTitleTextList[tabId];
        }

        if (uiInfo.MoreInfoTitleIdList[tabId] > 0)
        {
            moreInfoTitleId = uiInfo.MoreInfoTitleIdList[tabId];
        }

        if (uiInfo.MoreInfoContentIdList[tabId] > 0)
        {
            moreInfoContentId = uiInfo.MoreInfoContentIdList[tabId];
        }

        if (moreInfo)
        {
            // Shown only when the title id is positive and the content id is not -1; e.g. a title
            // id of 0 hides the button even with a valid content id.
            bool show = (uiInfo.MoreInfoTitleIdList[tabId] > 0 && (uiInfo.MoreInfoContentIdList[tabId] != -1));
            if (show)
            {
                moreInfo.SetActive(true);
                InitTween(moreInfo);
                // With children, clicks go to the first child; otherwise to the button itself,
                // which also gets a UIButtonScale.
                if (moreInfo.transform.childCount > 0)
                {
                    Transform btnTextTrans = moreInfo.transform.GetChild(0);
                    UIEventListener.Get(btnTextTrans.gameObject).onClick = MoreInfo;
                }
                else
                {
                    UIEventListener.Get(moreInfo).onClick = MoreInfo;
                    UIButtonScale bs = NGUITools.GetAndAddComponent<UIButtonScale>(moreInfo);
                }
            }
            else
            {
                moreInfo.SetActive(false);
            }
        }
    }

    private void InitTween(GameObject tweenRoot)
    {
        // The scale tween is added and configured once, from 0.9 to 1 over 0.3 seconds with
        // ease-out, and replayed from the start each time the button is shown.
        TweenScale tweenScale = tweenRoot.GetComponent<TweenScale>();
        if (tweenScale == null)
        {
            tweenScale = tweenRoot.AddComponent<TweenScale>();
            tweenScale.from = Vector3.one * 0.9f;
            tweenScale.to = Vector3.one;
            tweenScale.duration = 0.3f;
            tweenScale.method = UITweener.Method.EaseOut;
        }
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();
    }

    /// <summary>
    /// 设置货币
    /// </summary>
    /// <param name="moneyType1"></param>
    /// <param name="moneyType2"></param>
    /// <param name="moneyType3"></param>
    /// <param name="moneyType4"></param>
    public void SetMoney(MONEYTYPE moneyType1, MONEYTYPE moneyType2 = MONEYTYPE.NONE,
        MONEYTYPE moneyType3 = MONEYTYPE.NONE, MONEYTYPE moneyType4 = MONEYTYPE.NONE, MONEYTYPE moneyType5 = MONEYTYPE.NONE)
    {
        // SetMoney and SetMoneyOpt both forward the five money types to the money bar; nothing
        // happens when there is no bar.
        if (mo != null)
            mo.InitBtn(moneyType1, moneyType2, moneyType3, moneyType4, moneyType5);
    }

    /// <summary>
    /// 只設置屬性和貨幣
    /// </summary>
    public void SetMoneyOpt(MONEYTYPE moneyType1, MONEYTYPE moneyType2 = MONEYTYPE.NONE,
        MONEYTYPE moneyType3 = MONEYTYPE.NONE, MONEYTYPE moneyType4 = MONEYTYPE.NONE, MONEYTYPE moneyType5 = MONEYTYPE.NONE)
    {
        if (mo != null)
            mo.InitBtn(moneyType1, moneyType2, moneyType3, moneyType4, moneyType5);
    }

    public void SetTitle(string name)
    {
        if(nameLabel)
            nameLabel.text = name;
    }

    public void ShowMoreInfo(bool bShow)
    {

        // Only toggles visibility; the click binding and tip ids stay as set before.
        moreInfo.SetActive(bShow);
    }

    /// <summary>
    /// 設置左上角貨幣按鈕顯示
    /// </summary>
    /// <param name="bShow"></param>
    public void SetMoneyOptShow(bool bShow)
    {
        UIChecker.SetActive(mo?.gameObject, bShow);
    }

    /// <summary>
    /// 設置貨幣增加按鈕顯示與否
    /// </summary>
    public void SetSetMoneyAddShow (bool show1 = true, bool show2 = true, bool show3 = true, bool show4 = true)
    {
        // Forwards the four flags plus a fixed false as the fifth.
        if (mo != null)
            mo.InitBtnAddShow(show1 , show2 , show3 , show4  ,false);
    }

    public void ShowMoreInfo(int nTitleid,int nContentId)
    {
        // Sets the tip ids directly instead of from UIInfo and binds the click on the button root,
        // not its first child.
        if (moreInfo)
        {

            moreInfo.SetActive(true);
            moreInfoTitleId = nTitleid;
            moreInfoContentId = nContentId;
            UIEventListener.Get(moreInfo).onClick = MoreInfo;
        }
    }

}
