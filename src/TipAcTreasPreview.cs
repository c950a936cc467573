/*
 * Shows a preview popup for one treasure entry. It fills two grids of item icons from a
 * Tab_ActivityAncientSealSearch row, sizes a background to the second grid and plays a scale-in
 * animation. Init fills the grids first and then restarts the tween from its start; the close
 * button closes the popup through UIManager.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System.Collections.Generic;
using DG.Tweening;
//-----------------寻宝奇宝介绍界面-----------
internal class TipAcTreasPreview : ComponentBase {
    //TS
    private TweenScale m_TSTipAcTreasPreview;
    //物品容器
    private UIGrid m_Grid01;
    private UIGrid m_Grid02;
    //物品预制
    private GameObject m_SquareItemBig;
    //边框
    private UISprite m_ItemBg2;
    /// <summary>
    /// Display setting read in InitVar and passed to every UIItemCtrl.ChangeItem call.
    /// </summary>
    private int m_BitNum;

    /***************************************************Unity_Function***************************************************/
    public override void Awake()
    {
        InitInspector();
        InitVar();
    }
    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }
    /********************************************************************************************************************/
    /***************************************************Public_Function**************************************************/
    public void Init(int treasId) {
        InitPreviewPanel(treasId);
        // ResetToBeginning before PlayForward makes the scale-in start from the beginning on every
        // Init call, even if it has already played.
        m_TSTipAcTreasPreview.ResetToBeginning();
        m_TSTipAcTreasPreview.PlayForward();
    }
    /********************************************************************************************************************/
    /**************************************************Private_Function**************************************************/
    private void InitInspector() {
        AttributeList mAttribute = GetAttrList();
        var gos = mAttribute.m_lstGameObj;
        // Fixed index order: 0 is the tween, 1 and 2 are the grids, and 3 is the item template.
        m_TSTipAcTreasPreview = gos[0].GetComponent<TweenScale>();
        m_Grid01 = gos[1].GetComponent<UIGrid>();
        m_Grid02 = gos[2].GetComponent<UIGrid>();
        m_SquareItemBig = gos[3];
        m_ItemBg2 = mAttribute.m_lstSprite[0];
        var mUIButton = mAttribute.m_lstUIButton[0];
        mUIButton.onClick.Add(new EventDelegate(OnBtnPreviewClose));
    }

    private void InitVar()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11601);
    }

    private void ResetInspector()
    {
        m_TSTipAcTreasPreview = null;
        m_Grid01 = null;
        m_Grid02 = null;
        m_SquareItemBig = null;
        m_ItemBg2 = null;
    }


    private void ResetVar()
    {
        m_BitNum = -1;
    }

   
    /********************************************************************************************************************/
    /********************************************************BTN*********************************************************/
    private void OnBtnPreviewClose() {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(UIInfo.TipAcTreasPreview);
    }
   /********************************************************************************************************************/
   
   
   
    /********************************************************************************************************************/
   private void InitPreviewPanel(int treasId)
   {
       var dataById = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(treasId);
       // An unknown id leaves the grids and background as they were.
       if (dataById == null) return;
       SetAw(m_Grid01.gameObject, dataById.MaxItemsList);
       SetAw(m_Grid02.gameObject, dataById.ItemList);
       // The row count rounds up: 7 items with maxPerLine 4 give 2 rows.
       int rowCnt = (int) Math.Ceiling(m_Grid02.transform.childCount / (float) m_Grid02.maxPerLine); //行数
       // The background's bottom edge is anchored below the second grid's transform by one cell
       // per row after the first, plus half a cell. With cellHeight 100 and 2 rows the offset is
       // -150; with no items rowCnt is 0 and the offset becomes +50.
       m_ItemBg2.bottomAnchor.Set(m_Grid02.transform, 0.0f, -(m_Grid02.cellHeight * (rowCnt - 1) + m_Grid02.cellHeight / 2f));
   }
   
   private void SetAw(GameObject parObj, List<int> ids)
   {
       // A null list adds nothing. Ids of -1, and ids not found in Tab_CommonItem, are skipped.
       if (ids == null) return;
       for (int i = 0; i < ids.Count; i++)
       {
           if (ids[i] == -1) continue;
           if (DataInstance<Tab_CommonItem>.Instance.GetDataById(ids[i]) == null)continue;
     
           // Each valid id adds a new child from the template under parObj.
           GameObject mGoItem = NGUITools.AddChild(parObj, m_SquareItemBig, false);
           var mUIItemCtrl = CheckAndAddComp<UIItemCtrl>(mGoItem, true);
           var item = mUIItemCtrl.Item;
           // Any CItem already on the control is reused after CleanUp; otherwise a new one is
           // made. Only the id and bind flag are set here, not a count.
           if (item == null) item = new Games.Item.CItem();
           item.CleanUp();
           item.ItemId = ids[i];
           item.BindFlag = true;
           mUIItemCtrl.ChangeItem(item, m_BitNum);
           mUIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
       }
   }
   
   
   /********************************************************************************************************************/
}
