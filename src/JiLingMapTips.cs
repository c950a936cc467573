/*
 * Shows a tips panel for the map tip the player has selected, filling a title, a description and a
 * reward grid from that map's table row. One reward, at the row's double-reward index, goes into
 * its own item slot instead of the grid. The explore button sends a select-treasure-scene request,
 * unless the selected map is already the next treasure scene, in which case the button is disabled
 * and relabelled. The panel repopulates whenever the update-map-tips event fires, and every frame
 * it closes itself when a press lands outside any collider named "JiLingMapTipsBg".
 */
using Shark;
using Games.Item;
using System.Collections.Generic;
using UnityEngine;

public class JiLingMapTips : ComponentBase
{
    private UIItemCtrl m_doubleRewardItem;
    private GameObject m_itemPrefab;
    private GameObject m_grid;
    private GameObject m_m_mapRoot;

    private UILabel m_title;
    private UILabel m_mapDesc;
    private UILabel m_btnLabel;
    private UIButton m_tanSuoBtn;
    private int m_BitNum;
    private GameObject itemRoot01;

    /// <summary>
    /// Binds inspector entries by fixed position, so the attribute lists must keep this order:
    /// objects are double-reward item, item prefab, grid, map root; labels are title, description,
    /// button text; buttons are close, explore.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjs = attrList.m_lstGameObj;
        m_doubleRewardItem = CheckAndAddComp<UIItemCtrl>(gameObjs[0]);
        m_itemPrefab = gameObjs[1];
        m_grid = gameObjs[2];
        m_m_mapRoot = gameObjs[3];

        List<UILabel> lables = attrList.m_lstLabel;
        m_title = lables[0];
        m_mapDesc = lables[1];
        m_btnLabel = lables[2];

        List<UIButton> btns = attrList.m_lstUIButton;
        btns[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_tanSuoBtn = btns[1];
        m_tanSuoBtn.onClick.Add(new EventDelegate(OnTanSuoBtnClick));
    }

    public override void Awake()
    {
        // Computed before InitPanel, which passes it to every ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15003);
        InitInspector();
        // Created once and passed with m_grid to the hide and child-fetch calls in InitPanel, so
        // it must exist before the first InitPanel.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitPanel();
        // Called directly so the refresh handler is registered as part of setup.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingUpdateMapTips, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingUpdateMapTips, InitPanel);
    }

    void InitPanel()
    {
        // Hides the previous grid children first, so rewards from an earlier map do not stay
        // visible after a refresh.
        NGUITools.HideChildren(m_grid, itemRoot01, 0);
        // If no row matches, the grid stays hidden and the labels keep their earlier text.
        Tab_JiLingMapBase jilingmapData = DataInstance<Tab_JiLingMapBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip);
        //显示文字信息
        if (jilingmapData != null)
        {
            m_title.text = jilingmapData.Name;
            m_mapDesc.text = StrDictionary.GetClientDictionaryString(jilingmapData.MaPexplain);
            // The same comparison guards OnTanSuoBtnClick, so the button text and the click
            // behaviour stay in agreement.
            if (GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip == GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId)
            {
                m_btnLabel.text = StrDictionary.GetClientDictionaryString(2030391);
                m_tanSuoBtn.enabled = false;
            }
            else
            {
                m_btnLabel.text = StrDictionary.GetClientDictionaryString(30050010);
                m_tanSuoBtn.enabled = true;
            }
            // ItemNumList is indexed with ItemIdList's positions, so it must be at least as long.
            // For example, ids {101, 0, 205} with DoubleRewIndex 2 put 101 in the grid, skip index
            // 1 and put 205 in the double-reward slot.
            for (int i = 0; i < jilingmapData.ItemIdList.Count; i++)
            {
                if (jilingmapData.ItemIdList[i] > 0)
                {
                    if (i == jilingmapData.DoubleRewIndex)
                    {
                        Games.Item.CItem itemData = new Games.Item.CItem();
                        itemData.ItemId = jilingmapData.ItemIdList[i];
                        itemData.ItemCount = jilingmapData.ItemNumList[i];
                        // The double-reward slot is only rewritten here, so a row whose entry at
                        // that index is missing or not positive leaves the previous item shown.
                        m_doubleRewardItem.ChangeItem(itemData, m_BitNum);
                        m_doubleRewardItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                        continue;
                    }
                    var obj = NGUITools.GetChild(m_grid, itemRoot01, m_itemPrefab);

                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);

                    Games.Item.CItem itemData2 = new Games.Item.CItem();
                    itemData2.ItemId = jilingmapData.ItemIdList[i];
                    itemData2.ItemCount = jilingmapData.ItemNumList[i];
                    itemCtrl.ChangeItem(itemData2, m_BitNum);
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
            // Re-lays out the grid after children are added or hidden, so the visible items close
            // up without gaps.
            var iGrid = m_grid.GetComponent<UIGrid>();
            iGrid.Reposition();
        }
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        ClosePanel();
    }



    /// <summary>
    /// Fires the close event first, closes the common item tips if they are open, then closes this
    /// panel.
    /// </summary>
    private void ClosePanel()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingOnMapTipsClose);
        if (UIManager.GetUIByUIInfo(UIInfo.CommonItemTips) != null)
        {
            UIManager.CloseUI(UIInfo.CommonItemTips, true);
        }
        UIManager.CloseUI(UIInfo.JiLingMapTips, true);
    }

    private void OnTanSuoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip == GameManager.gameManager.PlayerDataPool.JiLingData.NextTreasureSceneId)
        {
            return;
        }
        else
        {
            CG_JiLingSelTreasureScene msg = new CG_JiLingSelTreasureScene();
            msg.TabId = GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip;
            NetworkSystem.Instance.SendMessage(msg);
            return;
        }

    }

    /// <summary>
    /// Shifts x by a side-dependent offset, keeps the root's current y and takes z from pos. For
    /// example, pos.x 600 gives 92 when bRight is false and 406 when it is true.
    /// </summary>
    public void ChangePos(Vector3 pos, bool bRight)
    {
        if (!bRight)
        {
            pos.x -= 508;
        }
        else
        {
            pos.x -= 194;
        }
        m_m_mapRoot.transform.localPosition = new Vector3(pos.x, m_m_mapRoot.transform.localPosition.y, pos.z);
    }

    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// On editor or standalone builds, a left-button press is ray-cast through every collider under
    /// the pointer, and a hit on the background collider keeps the panel open.
    /// </summary>
    private void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bClosePanel = true;
                RaycastHit[] hitObjInfo;
                Vector3 a = Input.mousePosition;
                Ray res = UICamera.mainCamera.ScreenPointToRay(a);
                hitObjInfo = Physics.RaycastAll(res);
                foreach (RaycastHit curHit in hitObjInfo)
                {
                    if (curHit.collider.gameObject.name == "JiLingMapTipsBg")
                    {
                        bClosePanel = false;
                        break;
                    }
                }
                if (bClosePanel)
                {
                    ClosePanel();
                }
            }
            return;
        }
        else
        {
            // Any touch in the Moved, Ended or Stationary phase cancels closing for this frame.
            // Only the other phases are ray-cast, so a single new touch outside the background
            // closes the panel.
            if (Input.touchCount > 0)
            {
                bool bClosePanel = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    var toch = Input.GetTouch(i);
                    if (toch.phase == TouchPhase.Moved || toch.phase == TouchPhase.Ended || toch.phase == TouchPhase.Stationary)
                    {
                        bClosePanel = false;
                        break;
                    }
                    else
                    {
                        RaycastHit[] hitObjInfo;
                        Vector3 pos = toch.position;
                        Ray res = UICamera.mainCamera.ScreenPointToRay(pos);
                        hitObjInfo = Physics.RaycastAll(res);
                        foreach (RaycastHit curHit in hitObjInfo)
                        {
                            if (curHit.collider.gameObject.name == "JiLingMapTipsBg")
                            {
                                bClosePanel = false;
                                break;
                            }
                        }
                        if (!bClosePanel)
                        {
                            break;
                        }
                    }
                }
                if (bClosePanel)
                {
                    ClosePanel();
                }
            }

            return;
        }
    }
}
