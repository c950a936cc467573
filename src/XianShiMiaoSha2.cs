/*
 * Shows a purchasable reward bundle: a model drawn into a texture on the left, and the bundle's
 * items and price on the right, with a countdown to the sale's end time. Awake sets up state, then
 * inspector references and button handlers, then calls Start, which fills both halves once through
 * OnShow. After that, Update only refreshes the countdown text. The item list, price and payment
 * all read the same Tab_RMB row chosen by m_RmbId, while the model comes from the Param of the
 * Tab_ClientConfig row chosen by m_ClientConfigId. The buy button passes that row's data to
 * Utils.Pay and closes the panel.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games.Item;

using System.Text;
using Games.FakeObject;
using Games.GlobeDefine;

using UnityEngine;
public class XianShiMiaoSha2 : ComponentBase
{
    private UITexture m_FakeTexture;
    private UIScrollView m_SV;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private UILabel m_Time;
    private UILabel m_Buy;
    private int m_RmbId;
    private int m_ClientConfigId;
    private FakeObject m_FakeObj;
    private int m_BitNum;
    private GameObject m_ItemRoot01;
    /// <summary>
    /// Must run before InitInspector and OnShow, because SetLeftInfo needs m_FakeObj and
    /// SetItemInfo needs m_ItemRoot01 and m_BitNum. m_ItemRoot01 is an empty node under this
    /// object, and SetItemInfo passes it to the NGUITools child helpers.
    /// </summary>
    private void InitVariables()
    {
        m_RmbId = 42001;
        m_ClientConfigId = 62002;
        m_FakeObj = new FakeObject();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(2201);
        m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        List<UIButton> lstUIButton = attrList.m_lstUIButton;
        m_FakeTexture = lstGameObj[0].GetComponent<UITexture>();
        // Points the texture widget at the render target of the camera on the scene's fake-object
        // root, so whatever that camera draws appears in this widget.
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_SV = lstGameObj[1].GetComponent<UIScrollView>();
        m_Grid = lstGameObj[2].GetComponent<UIGrid>();
        // Template object handed to NGUITools.GetChild for each reward entry in SetItemInfo.
        m_Item = lstGameObj[3];
        m_Time = lstGameObj[4].GetComponent<UILabel>();
        m_Buy = lstGameObj[5].GetComponent<UILabel>();
        // Button order in the attribute list is fixed: index 0 closes the panel and index 1 buys.
        lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        lstUIButton[1].onClick.Add(new EventDelegate(OnBuyBtnClick));
    }

    /// <summary>
    /// OnEnable and Start are called here explicitly, in that order, so the panel is already filled
    /// when Awake returns.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }

    public override void OnEnable()
    {
    }

    public override void Update()
    {
        SetTimeInfo();
    }

    public override void OnDisable()
    {
    }

    /// <summary>
    /// Hides the model when the panel is destroyed; OnDestroy calls this before OnDisable.
    /// </summary>
    private void Dispose()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }

    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }

    public void OnShow()
    {
        // Fills the model preview on the left and the rewards and price on the right.
        SetLeftInfo();
        SetRightInfo();
    }

    public void OnHide()
    {
    }

    private void SetLeftInfo()
    {
        Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(m_ClientConfigId);
        if (dataById == null)
        {
            return;
        }
        // Reuses the loaded model when its id already equals the configured Param and only shows
        // it again; otherwise it builds a new one. For example, Param 5 with a loaded model of id
        // 5 takes the ShowFakeObj branch.
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != dataById.Param)
        {
            m_FakeObj.initFakeObject(dataById.Param, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }

    private void SetRightInfo()
    {
        SetItemInfo();
        SetBtnInfo();
    }

    private void SetItemInfo()
    {
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(m_RmbId);
        if (dataById == null)
        {
            return;
        }
        // Hides the grid's existing children first; only entries reached in the loop below are set
        // active again.
        NGUITools.HideChildren(m_Grid, m_ItemRoot01);
        for (int i = 0; i < dataById.ItemIdList.Count; i++)
        {
            // Negative ids are skipped, but id 0 is shown. ItemCountList is read at the same
            // index, so it needs an entry wherever ItemIdList has a non-negative id.
            if (dataById.ItemIdList[i] >= 0)
            {
                CItem tmpItem = new CItem
                {
                    ItemId = dataById.ItemIdList[i],
                    ItemCount = dataById.ItemCountList[i]
                };
                GameObject child = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_Item);
                UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(child);
                uIItemCtrl.gameObject.SetActive(value: true);
                uIItemCtrl.ChangeItem(tmpItem, m_BitNum);
                uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        // Re-lays out the grid after the set of active children has changed.
        m_Grid.Reposition();
    }

    /// <summary>
    /// Called from every Update. Once server time passes the mission-stored end time, it shows a
    /// fixed dictionary string and returns.
    /// </summary>
    private void SetTimeInfo()
    {
        DateTime time = TimeCheckHelp.GetTime(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiMiaoSaEndTime));
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime > time)
        {
            UIManager.SetLabel(m_Time, "[34BA45]" + StrDictionary.GetClientDictionaryString(34615));
            return;
        }
        TimeSpan timeSpan = time - curDateTime;
        StringBuilder stringBuilder = MyStrBuilder.Get();
        // Hours is the part below a full day and is left out when zero. For example, 1h 5m 7.345s
        // gives "1:05:07.34", and 4m 2.1s gives "04:02.10".
        if (timeSpan.Hours != 0)
        {
            stringBuilder.Append(timeSpan.Hours);
            stringBuilder.Append(":");
        }
        stringBuilder.Append(timeSpan.Minutes.ToString("D2"));
        stringBuilder.Append(":");
        stringBuilder.Append(timeSpan.Seconds.ToString("D2"));
        stringBuilder.Append(".");
        // Integer division turns milliseconds into hundredths: 345 ms gives 34.
        stringBuilder.Append((timeSpan.Milliseconds / 10).ToString("D2"));
        string color = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        // The formatted time is passed as the argument of dictionary string 590038.
        UIManager.SetLabel(m_Time, StrDictionary.GetClientDictionaryString(590038, color));
    }

    private void SetBtnInfo()
    {
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(m_RmbId);
        if (dataById != null)
        {
            // Integer division of Price by 100 truncates. For example, 650 gives 6.
            UIManager.SetLabel(m_Buy, StrDictionary.GetClientDictionaryString(40002004, dataById.Price / 100));
        }
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.XianShiMiaoSha2);
    }

    private void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(m_RmbId);
        if (dataById != null)
        {
            PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
            LoginData loginInfo = GameManager.gameManager.LoginInfo;
            // unit is Price/100 when ShopId is 0 or less (Price 600 gives "6"); otherwise it is 1.
            int unit = ((dataById.ShopId <= 0) ? (dataById.Price / 100) : 1);
            // Quantity is always 1 and the amount is Price/100. The panel closes right after Pay
            // is called, without waiting for any result.
            Utils.Pay(dataById.Name, dataById.ID, 1, dataById.Price / 100, dataById.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById.PlatformProductId, dataById.ShopId, unit.ToString());
            UIManager.CloseUI(UIInfo.XianShiMiaoSha2);
        }
    }
}
