/*
 * Shows what an opened box (or a VIP day gift) awarded, in one of two grids chosen by award count.
 * Awake takes UI references from the attribute list by fixed index, wires the buttons and
 * registers two event handlers, which OnDisable removes again. Each handler hides every slot in
 * both grids and starts a coroutine. The coroutine fills the slots, lays them out, then reveals
 * them one at a time and refreshes the multi-use button. BoxId is set only by the box-info path
 * and is read by the claim and multi-use buttons. Quality effects on fragment items are pooled
 * through RecycleEffect and SetQuality.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

public class baoxiang : ComponentBase 
{
private  UIScrollView   m_AwardScrollView=null;
private  UIGrid m_AwardGrid=null;
private  UIScrollView   m_AwardScrollView2=null;
private  UIGrid m_AwardGrid2=null;
private  GameObject m_AwardTypeObj=null;
private  UIItemCtrl    m_BaoXiangItemCtrl=null;

private  UILabel m_LingQubtn=null;

private  Transform m_Effect=null;

private  GameObject m_MoneyPanel = null;
private  UILabel m_MoneyNum = null;

private  UILabel m_LimitLabel = null;

/// <summary>
/// Pool of inactive quality effect objects, keyed by the quality number parsed from each object's
/// name. RecycleEffect fills it and SetQuality takes from it.
/// </summary>
private  Dictionary<int, List<GameObject>>  m_QualityEffectDic = new Dictionary<int, List<GameObject>>();

private  GameObject m_MultipleUseBtn=null;
private  UIGrid m_BtnGrid=null;

  private  GameObject TitleEffectPrefab;
  private  GameObject ItemEffectPrefab;
  /// <summary>
  /// Indexed directly by quality. Awake fills only slots 3 to 6, so the other qualities get no
  /// effect.
  /// </summary>
  private  GameObject[] QualityEffectPrefab;
  private  Transform  QualityEffectParent;
  
  /// <summary>
  /// Item id of the last opened box, or -1 when the message names no box. The VIP gift path leaves
  /// it unchanged, so the buttons then act on the previous box.
  /// </summary>
  private int BoxId = 0;

  private  UIButton m_ColseBtn=null;

  private AttributeList m_AttriList;

  /// <summary>
  /// Computed once in Awake and passed to ChangeItem: for the box icon, for fragment awards and for
  /// other awards.
  /// </summary>
  private int m_BitNum = 0;
  private int m_NormalBitNum = 0;
  private int m_RuneBitNum = 0;

  public override void Awake()
    {
      m_BitNum = Utils.GetBitNumOfItemShowTypeList(4901);
      m_NormalBitNum = Utils.GetBitNumOfItemShowTypeList(4902);
      m_RuneBitNum = Utils.GetBitNumOfItemShowTypeList(4903);

    // Every index below must match the order of entries in the prefab's attribute list. Reordering
    // that list silently wires the wrong objects.
    m_AttriList = GetAttrList();

    m_LingQubtn = m_AttriList.m_lstLabel[0];
    // 货币框
    m_MoneyPanel = m_AttriList.m_lstGameObj[15];
    // 货币数量
    m_MoneyNum = m_AttriList.m_lstLabel[1];

    m_LimitLabel = m_AttriList.m_lstLabel[2];

    // Starts hidden. Only AddLimitLabel turns it on, for boxes with a positive use limit.
    m_LimitLabel.gameObject.SetActive(false);

    m_AwardScrollView= m_AttriList.m_lstGameObj[0].GetComponent<UIScrollView>();
    m_AwardGrid=m_AttriList.m_lstGameObj[1].GetComponent<UIGrid>();

    m_AwardScrollView2= m_AttriList.m_lstGameObj[2].GetComponent<UIScrollView>();
    m_AwardGrid2=m_AttriList.m_lstGameObj[3].GetComponent<UIGrid>();

    m_AwardTypeObj=m_AttriList.m_lstGameObj[4];

    m_Effect=m_AttriList.m_lstGameObj[5].transform;
    TitleEffectPrefab=m_AttriList.m_lstGameObj[6];
    ItemEffectPrefab=m_AttriList.m_lstGameObj[7];

    // Seven entries so that quality values 0 to 6 index the array without an offset.
    QualityEffectPrefab = new GameObject[7];
    QualityEffectPrefab[3]=m_AttriList.m_lstGameObj[8];//lv3紫
    QualityEffectPrefab[4]=m_AttriList.m_lstGameObj[9];//lv4粉
    QualityEffectPrefab[5]=m_AttriList.m_lstGameObj[10];//lv5金
    QualityEffectPrefab[6]=m_AttriList.m_lstGameObj[11];//lv6五彩

    QualityEffectParent = m_AttriList.m_lstGameObj[12].transform;

    m_ColseBtn = m_AttriList.m_lstGameObj[13].GetComponent<UIButton>();
    m_ColseBtn.onClick.Add(new EventDelegate(closeBtn));

    m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(LingquBtn));
    m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnMultipleUseBtnClick));
    m_MultipleUseBtn =  m_AttriList.m_lstUIButton[1].gameObject;
    m_BtnGrid = m_AttriList.m_lstGameObj[17].GetComponent<UIGrid>();

    // Created once per panel, not per opening.
    Instantiate<GameObject>(TitleEffectPrefab, m_Effect);
    m_BaoXiangItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[14]);
    // Registers the handlers right after all references are assigned, so an event handled from
    // here on finds the fields set.
    OnEnable();
   }
  
  public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_OpenBoxInfo>(EEventType.Event_UpdateBoxInfo, InitBaoXiang);
        CEventManager.Instance.RegisterEvent<List<int>, List<int>>(EEventType.Event_ShowGetVipDayGifts, ShowGetVipItem);
      
    }

  /// <summary>
  /// Clears references and empties the pool dictionary. Pooled effect objects stay under
  /// QualityEffectParent.
  /// </summary>
  public override void OnDestroy()
  {
    base.OnDisable();
    m_AwardScrollView = null;
    m_AwardGrid = null;
    m_AwardScrollView2 = null;
    m_AwardGrid2 = null;
    m_AwardTypeObj = null;
    m_BaoXiangItemCtrl = null;
    m_LingQubtn = null;
    m_Effect = null;
    m_MoneyPanel = null;
    m_MoneyNum = null;

    TitleEffectPrefab = null;
    ItemEffectPrefab = null;
    QualityEffectPrefab = null;
    QualityEffectParent = null;
    m_ColseBtn = null;
    m_QualityEffectDic.Clear();
    m_AttriList = null;
  }

  public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_OpenBoxInfo>(EEventType.Event_UpdateBoxInfo, InitBaoXiang);
        CEventManager.Instance.UnRegisterEvent<List<int>, List<int>>(EEventType.Event_ShowGetVipDayGifts, ShowGetVipItem);

    }

  /// <summary>
  /// 初始化宝箱
  /// </summary>
  /// <param name="vMsg"></param>
  void InitBaoXiang(GC_OpenBoxInfo vMsg)
  {
    // Leftover slots from an earlier opening are hidden first, because later steps only reactivate
    // the slots they use.
    for(int i = 0; i < m_AwardGrid.transform.childCount; ++i)
    {
      m_AwardGrid.transform.GetChild(i).gameObject.SetActive(false);
    }
    for(int i = 0; i < m_AwardGrid2.transform.childCount; ++i)
    {
      m_AwardGrid2.transform.GetChild(i).gameObject.SetActive(false);
    }

    // The guid list wins when it is not empty. For example, 12 counts and 0 guids give 12, so the
    // second grid is used.
    int count = vMsg.AwardItemCount.Count;
    if(vMsg.AwardItemGuid.Count > 0)
      count = vMsg.AwardItemGuid.Count;

    m_AwardScrollView.ResetPosition();
    m_AwardScrollView2.ResetPosition();
    // Below 10 awards the first scroll view is shown, otherwise the second. For example, 9 uses
    // the first and 10 the second; the coroutine picks its grid the same way.
    m_AwardScrollView.gameObject.SetActive(count < 10);
    m_AwardScrollView2.gameObject.SetActive(count >= 10);

    // The money panel appears only when the message carries a money amount.
    if(vMsg.MoneyNumSpecified)
    {
      m_MoneyNum.text = vMsg.MoneyNum.ToString();
      m_MoneyPanel.SetActive(true);
    }
    else
    {
      m_MoneyPanel.SetActive(false);
    }

    // The limit label is updated at once, while the coroutine fills the slots over several frames.
    AddLimitLabel(vMsg.BoxId);
    AddAndProcessCoroutine(InitBoxInfo(vMsg));
  }

  /// <summary>
  /// Mirrors InitBaoXiang for parallel id and count lists, with no money panel and no limit label.
  /// </summary>
  void ShowGetVipItem(List<int> idList, List<int> countList)
  {
      for (int i = 0; i < m_AwardGrid.transform.childCount; ++i)
      {
          m_AwardGrid.transform.GetChild(i).gameObject.SetActive(false);
      }
      for (int i = 0; i < m_AwardGrid2.transform.childCount; ++i)
      {
          m_AwardGrid2.transform.GetChild(i).gameObject.SetActive(false);
      }

      int count = idList.Count;

      m_AwardScrollView.ResetPosition();
      m_AwardScrollView2.ResetPosition();
      m_AwardScrollView.gameObject.SetActive(count < 10);
      m_AwardScrollView2.gameObject.SetActive(count >= 10);
      m_MoneyPanel.SetActive(false);

      AddAndProcessCoroutine(InitBoxInfo(idList, countList));
      
  }

  IEnumerator InitBoxInfo(List<int> idList, List<int> countList)
  {
      GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.Effects_UI_Sys_Open_Chest, 1f);
      int count = idList.Count;
      m_LingQubtn.text = StrDictionary.GetClientDictionaryString(1990001);

      // No box is involved, so the box icon is hidden.
      m_BaoXiangItemCtrl.gameObject.SetActive(false);

      UIGrid parent = (count >= 10 ? m_AwardGrid2 : m_AwardGrid);

      int initCount = 0;
      LogModule.DebugLog(idList.Count);
      // Ids without a table row are skipped. countList must be at least as long as idList.
      for(int i = 0; i < count; ++i)
      {
          Tab_CommonItem vInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(idList[i]);
          if(vInfo == null)
          {
              continue;
          }

          GameObject go = null;
          // Reuses the child at the same index when it exists. Otherwise a new slot is
          // instantiated and appended as the last child.
          if (initCount < parent.transform.childCount && i < parent.transform.childCount)
          {
              go = parent.transform.GetChild(i).gameObject;
          }
          else
          {
              go = Instantiate(m_AwardTypeObj, parent.transform);
          }
          
          if(go != null)
          {
              initCount++;
              // The name holds the source index, not the slot position.
              go.name = i.ToString();
              go.SetActive(true);
              ResetNormalItem(go.transform, idList[i], countList[i], true);
          }
      }

      List<GameObject> goList = new List<GameObject>();

      // The first count children are kept active and collected for the reveal. Children past count
      // are hidden.
      for (int i = 0; i < parent.transform.childCount; i++)
      {
          GameObject go = parent.transform.GetChild(i).gameObject;
          if (i < count)
          {
              goList.Add(go);
              go.SetActive(true);
          }
          else
          {
              go.SetActive(false);
          }
          
      }
      // Layout is computed while every kept slot is active, so positions include all of them. The
      // slots are then hidden and revealed one by one.
      m_AwardGrid.Reposition();
      m_AwardGrid2.Reposition();

      for(int i = 0; i < goList.Count; i++)
      {
          goList[i].SetActive(false);
      }

      for(int i = 0; i < goList.Count; i++)
      {
          // The first slot appears after one frame and each next one 0.2 s later. For example,
          // five slots finish about 0.8 s after the first.
          if (i > 0)
              yield return new WaitForSeconds(0.2f);
          else
              yield return 0;

          GameObject tempObj = goList[i];
          // Skips a slot destroyed while the coroutine was waiting.
          if (tempObj != null)
              tempObj.SetActive(true);

      }

      m_AwardGrid.Reposition();

      m_AwardGrid2.Reposition();

      UpdateMultipleUseBtn();
  }

  IEnumerator InitBoxInfo(GC_OpenBoxInfo vMsg)
  {
    GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.Effects_UI_Sys_Open_Chest, 1f);

    int count = vMsg.AwardItemCount.Count;
    if(vMsg.AwardItemGuid.Count > 0)
      count = vMsg.AwardItemGuid.Count;

    // Copies of this box still left in the backpack after opening.
    int remainNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vMsg.BoxId);
    if(remainNum == 0)
    {
      m_BaoXiangItemCtrl.gameObject.SetActive(false);
      m_LingQubtn.text = StrDictionary.GetClientDictionaryString(1990001);
    }

    // Saved for the claim and multi-use buttons.
    BoxId = vMsg.BoxId;
    if(BoxId != -1)
    {
        // Reuses the control's existing CItem and only creates one when the control has none.
        CItem item = m_BaoXiangItemCtrl.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.ItemId = vMsg.BoxId;
        item.ItemCount = remainNum;
        
        m_BaoXiangItemCtrl.ChangeItem(item, m_BitNum);
        m_BaoXiangItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        // The claim button text depends on whether any copies of the box remain.
        if (remainNum > 0)
        {
        
            m_LingQubtn.text = StrDictionary.GetClientDictionaryString(2003261);
                
        }
        else
        {
            m_LingQubtn.text = StrDictionary.GetClientDictionaryString(1990001);

        }

        item = null;
    }

    List<GameObject> goList = new List<GameObject>();
    // A message without a type is treated as a normal box.
    EItemBoxType nBoxType = (vMsg.TypeSpecified ? (EItemBoxType)vMsg.Type : EItemBoxType.GiftBoxType_Normal);
    UIGrid parent = (count >= 10 ? m_AwardGrid2 : m_AwardGrid);
    // Guid-based boxes keep message order and read AwardItemGuid. New effects are allowed only for
    // the first 9 slots; for example, 12 guids leave slots 9 to 11 without a new effect.
    if(nBoxType == EItemBoxType.GiftBoxType_ShenShou || nBoxType == EItemBoxType.GiftBoxType_BenYuan)
    {
      for(int i = 0; i < count; ++i)
      {
        GameObject go = null;
        if(parent != null)
        {
          if(i < parent.transform.childCount)
          {
            go = parent.transform.GetChild(i).gameObject;
          }
          if(go == null)
          {
            go = Instantiate(m_AwardTypeObj, parent.transform);
          }
        }

        if(go != null)
        {
          bool ShowEffect = (i < 9);

          go.name = i.ToString();
          go.SetActive(true);

          if(nBoxType == EItemBoxType.GiftBoxType_ShenShou)
          {
            ResetShenShouItem(go.transform, vMsg.AwardItemGuid[i], ShowEffect);
          }
          else if (nBoxType == EItemBoxType.GiftBoxType_BenYuan)
          {
            ResetBenYuanItem(go.transform, vMsg.AwardItemGuid[i], ShowEffect);
          }
          else
          {
            ResetNormalItem(go.transform, vMsg.AwardItemId[i], vMsg.AwardItemCount[i], ShowEffect);
          }
        }
      }

      
    }
    else
    {

      // Normal awards are placed from quality 9 down to 0, and equal qualities keep message order.
      // For example, qualities [2,5,2] fill slots with item 1, item 0, item 2. Qualities outside 0
      // to 9 and ids without a row are never placed.
      int initCount = 0;
      for(int nQuality = 9; nQuality > -1; --nQuality)
      {
        for(int i = 0; i < count; ++i)
        {
          Tab_CommonItem vInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.AwardItemId[i]);
          if(vInfo == null)
          {
            continue;
          }
          if(vInfo.Quality != nQuality)
          {
            continue;
          }

          GameObject go = null;
          if (initCount < parent.transform.childCount)
          {
              // Picks the child by placement order, so this reuse follows the quality order.
              go = parent.transform.GetChild(initCount).gameObject;
          }
          else
          {
              go = Instantiate(m_AwardTypeObj, parent.transform);
          }
          if (go != null)
          {
              initCount++;
              // The name stores the message index, not the slot position.
              go.name = i.ToString();
              go.SetActive(true);
              ResetNormalItem(go.transform, vMsg.AwardItemId[i], vMsg.AwardItemCount[i], true);
          }

          vInfo = null;
          go = null;
        }
      }
    }

      // Same keep, layout and staged reveal as the list-based InitBoxInfo.
      for (int i = 0;i < parent.transform.childCount; i++)
      {
          GameObject go = parent.transform.GetChild(i).gameObject;
          if (i < count)
          {
              goList.Add(go);
              go.SetActive(true);
          }
          else
          {
              go.SetActive(false);
          }
          
      }
      m_AwardGrid.Reposition();
      m_AwardGrid2.Reposition();

      for(int i = 0; i < goList.Count; i++)
      {
          goList[i].SetActive(false);
      }

      for(int i = 0; i < goList.Count; i++)
      {
          if (i > 0)
              yield return new WaitForSeconds(0.2f);
          else
              yield return 0;

          GameObject tempObj = goList[i];
          if (tempObj != null)
              tempObj.SetActive(true);

      }
      m_AwardGrid.Reposition();

      m_AwardGrid2.Reposition();

      UpdateMultipleUseBtn();
  }

  /// <summary>
  /// 重新设置item显示
  /// </summary>
  /// <param name="trans"></param>
  /// <param name="lGuid"></param>
  void ResetBenYuanItem(Transform trans, long lGuid, bool ShowEffect = true)
  {
    // Looks up the award by guid in the player's BenYuan bag data.
    SMDBenYuanItemUnit vInfo = GameManager.gameManager.PlayerDataPool.BenYuanData.GetBenYuanItemInBagByGuid(lGuid);
    // The slot prefab is expected to hold SquareItemBig, BenYuanItem, NormalItem and ShenShouItem
    // children. A missing SquareItemBig or BenYuanItem ends the method with the slot only partly
    // switched.
    Transform bigTf = trans.Find("SquareItemBig");
    if(bigTf == null)
      return;
    bigTf.gameObject.SetActive(false);
    Transform BenYuanTf = trans.Find("BenYuanItem");
    if(BenYuanTf == null)
      return;

    BenYuanTf.gameObject.SetActive(true);

    Transform NormalTf = trans.Find("NormalItem");
    if(NormalTf != null)
      NormalTf.gameObject.SetActive(false);

    Transform ShenShouTf = trans.Find("ShenShouItem");
    if(ShenShouTf != null)
      ShenShouTf.gameObject.SetActive(false);
    
    // Adds the control on first use of this slot, then reuses it.
    var ctrl = CheckAndAddComp<BenYuanItemCtrl>(BenYuanTf.gameObject);
    if(ctrl == null)
      return;

    ctrl.ChangeItem(vInfo);
    ctrl.IsShowBtn(false);
    
    Transform effect = BenYuanTf.Find("EffectPoint");
    if(effect != null)
    {
      // A slot gets the item effect only once: an existing child means it already has one.
      // ShowEffect false adds none.
      if(effect.childCount <= 0 && ShowEffect)
        Instantiate(ItemEffectPrefab, effect);
    }

    // A light sound plays for every award filled in.
    GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.Effects_UI_Sys_Open_Chest_Light, 1f);

  }
  void ResetShenShouItem(Transform trans, long lGuid, bool ShowEffect = true)
  {
    // Unlike the BenYuan path, ShenShouItem is shown before SquareItemBig is checked.
    SMDShenShouItem vInfo = GameManager.gameManager.PlayerDataPool.ShenShouData.GetShenShouItemByGuid(lGuid);

    Transform sTransform = trans.Find("ShenShouItem");
    if(sTransform == null)
      return;
    sTransform.gameObject.SetActive(true);

    Transform bigTf = trans.Find("SquareItemBig");
    if(bigTf == null)
      return;
    bigTf.gameObject.SetActive(false);

    Transform NormalTf = trans.Find("NormalItem");
    if(NormalTf != null)
      NormalTf.gameObject.SetActive(false);

    Transform benyuanTF = trans.Find("BenYuanItem");
    if(benyuanTF != null)
      benyuanTF.gameObject.SetActive(false);

    var ctrl = CheckAndAddComp<ShenShouItemCtrl>(sTransform.gameObject);
    ctrl.SetItem(vInfo);
    ctrl.IsShowBtn(false);
    ctrl.IsEquiped(false);

    Transform effect = sTransform.Find("EffectPoint");
    if(effect != null)
    {
      if(effect.childCount <= 0 && ShowEffect)
        Instantiate(ItemEffectPrefab, effect);
    }

    GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.Effects_UI_Sys_Open_Chest_Light, 1f);

  }

  void ResetNormalItem(Transform trans, int nItemId, int nItemCount, bool ShowEffect = true)
  {
    // An unknown id leaves the slot exactly as it was.
    Tab_CommonItem vInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
    if(vInfo == null)
    {
      return;
    }
    Transform bigTf = trans.Find("SquareItemBig");
    if(bigTf == null)
      return;
    bigTf.gameObject.SetActive(true);
    Transform sTransform = trans.Find("ShenShouItem");
    if(sTransform != null)
      sTransform.gameObject.SetActive(false);

    Transform benyuanTF = trans.Find("BenYuanItem");
    if(benyuanTF != null)
      benyuanTF.gameObject.SetActive(false);

    // Reuses the slot's CItem and calls CleanUp before setting id and count, so no earlier field
    // carries over.
    UIItemCtrl vItem = CheckAndAddComp<UIItemCtrl>(bigTf.gameObject);
    CItem vItemInfo = vItem.Item;
    if(vItemInfo == null)
    {
      vItemInfo = new CItem();
    }
    vItemInfo.CleanUp();
    vItemInfo.ItemId = nItemId;
    vItemInfo.ItemCount = nItemCount;

    // Fragments are drawn with the rune bit number; every other class uses the normal one.
    var itemClass = ItemTool.GetItemClass(nItemId);
    if(itemClass == EItemClass.ICFrag)
    {
      vItem.ChangeItem(vItemInfo, m_RuneBitNum);
      vItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }
    else
    {
      vItem.ChangeItem(vItemInfo, m_NormalBitNum);
      vItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    Transform effect = bigTf.Find("EffectPoint");
    if(effect != null)
    {
      if(effect.childCount <= 0 && ShowEffect)
        Instantiate(ItemEffectPrefab, effect);
    }

    Transform normalEff = bigTf.Find("NormalEff");
    GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.Effects_UI_Sys_Open_Chest_Light, 1f);
    // Off by default; only fragments turn it back on.
    normalEff.gameObject.SetActive(false);
      
    if(itemClass == EItemClass.ICFrag)
    {
        normalEff.gameObject.SetActive(true);
        NGUITools.AddMissingComponent<UIParticleClip>(normalEff.gameObject);
        // Returns the previous quality effects to the pool before attaching the one for this
        // item's quality.
        for (int i = 0; i < normalEff.childCount; i++)
        {
            RecycleEffect(normalEff.GetChild(i).gameObject);
        }

        SetQuality(normalEff, vInfo.Quality);
    }
  }

  /// <summary>
  /// 一次对多个宝箱进行编辑时使用的专用按钮
  /// </summary>
    void UpdateMultipleUseBtn()
    {
        // The button shows only when the box is still in the backpack, is off cooldown, and its
        // table row allows multiple use.
        bool isCanShow = false;
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BoxId);
        if (count > 0)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(BoxId);
            if(item != null)
            {
                if(item.GetItemCDTimeLeft() <= 0)
                {
                    if(item.GetCommonItemTab != null && item.GetCommonItemTab.IsCanMultipleUse == true)
                    {
                        isCanShow = true;
                    }
                }
            }
        }
        m_MultipleUseBtn.SetActive(isCanShow);
        // Repositions so the remaining buttons close the gap.
        m_BtnGrid.Reposition();
    }
    /// <summary>
    /// 领取奖励
    /// </summary>
    public void LingquBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.Effects_UI_Sys_Button, 1f);
        // Uses one box while copies remain. A box on cooldown does nothing. With none left, the
        // panel closes.
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BoxId);
        if (count > 0)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(BoxId);
            if(item != null)
            {
                if(item.GetItemCDTimeLeft() <= 0)
                {
                    //领取礼包用扣除算法，不再用使用算法
                    Singleton<ObjManager>.Instance.MainPlayer.UseItem(item, 1);
                }
            }
        }
        else
        {
            UIManager.CloseUI(EUIID.UI_BaoXiang);
        }
    }
  
    /// <summary>
    /// 一次可以领取多个宝箱的按钮
    /// </summary>
    public void OnMultipleUseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundID.Effects_UI_Sys_Button, 1f);
        CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(BoxId);
        if (item != null)
        {
            if (item.ItemCount > 0)
            {
                if (item.GetItemCDTimeLeft() <= 0)
                {
                    if (item.GetCommonItemTab != null)
                    {
                        // Uses as many as one stack allows. For example, 25 held with a max stack
                        // of 10 uses 10.
                        int usenum = Mathf.Min(
                                        item.ItemCount,
                                        item.GetCommonItemTab.MaxStackSize
                                    );
                        //领取礼包用扣除算法，不再用使用算法
                        Singleton<ObjManager>.Instance.MainPlayer.UseItem(item, usenum);
                        // The panel stays open, waiting for the next box info event.
                        return;
                    }
                }
            }
        }//如果走到这了就是没有道具了，所以关闭面板
        // Also reached when the box is on cooldown or its table row is missing.
        UIManager.CloseUI(EUIID.UI_BaoXiang);
    }

  public void closeBtn()
  {
    UIManager.CloseUI(EUIID.UI_BaoXiang);
  }
private void RecycleEffect(GameObject go)
    {
        int nQuality = -1;
        // Only objects named with an integer are pooled; SetQuality names them that way. Any other
        // child stays where it is.
        if (!int.TryParse(go.name, out nQuality))
        {
            return;
        }

        if (false == m_QualityEffectDic.ContainsKey(nQuality))
        {
            m_QualityEffectDic[nQuality] = new List<GameObject>();
        }

        // Moves the effect out of the slot so it no longer shows there.
        go.transform.parent = QualityEffectParent;
        //由于OnRemove时OnHide并不会调用，需要手动设置false
        go.SetActive(false);
        m_QualityEffectDic[nQuality].Add(go);
    }

    private void SetQuality(Transform t, int nQuality)
    {
        // Valid qualities are 0 to 6, the array length being 7.
        if (nQuality < 0 || nQuality >= QualityEffectPrefab.Length)
        {
            return;
        }

        if (null == QualityEffectPrefab[nQuality])
        {
            return;
        }

        GameObject go = null;
        // Takes the oldest pooled object for this quality before instantiating a new one.
        if (m_QualityEffectDic.ContainsKey(nQuality))
        {
            List<GameObject> go_list = m_QualityEffectDic[nQuality];
            if (go_list != null && go_list.Count > 0)
            { 
                go = go_list[0];
                go_list.RemoveAt(0);
            }
        }

        if (go == null)
             go = Instantiate(QualityEffectPrefab[nQuality], t);

        go.name = nQuality.ToString();
        go.SetActive(true);
        // A pooled object still sits under QualityEffectParent, so it is moved back and its
        // transform reset.
        go.transform.parent = t;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
    }

     void AddLimitLabel(int nItemId)
    {
        Tab_CommonItem vInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (vInfo == null)
        {
            return;
        }

        // Items without a positive use limit show no label.
        if (vInfo.UseLimitNum <= 0)
        {
            return;
        }
        if (m_LimitLabel != null)
        {
            m_LimitLabel.gameObject.SetActive(true);
        }
        int nValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vInfo.LimitMDId);
        int nLimitType = TimeCheckHelp.CheckRefreshTime(nValue, ERefreshType.ERT_Day);

        #region 适配配表重置类型且获取当日领取次数
        int nDataValue;
        // The hundreds-and-up part of the stored value must equal the period from
        // CheckRefreshTime. Only then do the last two digits count as today's uses. For example,
        // 12345 with a period of 123 gives 45; any other period gives 0.
        if (nValue / 100 == nLimitType)
            nDataValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vInfo.LimitMDId) % 100;
        else
            nDataValue = 0;
        #endregion

        // One color tag is used once uses reach the limit, the other below it.
        string sColorValue = nDataValue >= vInfo.UseLimitNum ? "[F93F4C]" : "[34BA45]";

        string sLimitLabel = StrDictionary.GetClientDictionaryString(1663015, (sColorValue + nDataValue), vInfo.UseLimitNum);

        if (m_LimitLabel != null)
        {
            m_LimitLabel.text = sLimitLabel;
        }
    }
}
