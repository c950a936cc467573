/*
 * Renders one item-drop notice as a rich-text label with clickable player and item links, and
 * answers clicks on those links. InitNotice or InitNotice_Other builds the label text and keeps
 * the exact player-link and item-link markup in m_Url1 and m_Url2. NoticeBtnOnClick later reads
 * the link under the last click and splits it on '_' into a numeric type and an id. The type picks
 * an ENUM_Notice_ComponentID case, and the stored markup is used to place the tip or request next
 * to the clicked link. Awake must run first so the child references and click handler exist.
 */
using System.Text;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.Item;


public class DropNoticeItem : ComponentBase
{
  //背景
  private GameObject m_BgIcon;
  //通知的Label
  private UILabel m_NoticeLabel;
  //置顶
  private GameObject m_Top;

    //第一次刷新的时候记下每个item要用到的url
    private string m_Url1;
    /// <summary>
    /// Item-link markup from the last init call that got past the item lookup, or "" when DropType
    /// matched no branch. Like m_Url1, it is passed to ChatTool.GetUrlPositionInLabel to locate
    /// that link inside the current label text.
    /// </summary>
    private string m_Url2;

    /// <summary>
    /// InitAttribute runs before OnEnable, so the child references are set before anything else in
    /// the component uses them.
    /// </summary>
    public override void Awake()
  {
    InitAttribute();
    OnEnable();
  }

  #region 初始化
  /// <summary>
  /// Runs once from Awake, so the click handler is registered once per instance. The children "Bg",
  /// "Label" and "Top" must exist, and "Label" must also carry a UIButton. If any is missing, the
  /// lookups here throw on a null reference.
  /// </summary>
  private void InitAttribute()
  {
    m_BgIcon = transform.Find("Bg").gameObject;
    m_NoticeLabel = transform.Find("Label").GetComponent<UILabel>();
    m_Top = transform.Find("Top").gameObject;

    EventDelegate.Add(m_NoticeLabel.GetComponent<UIButton>().onClick, NoticeBtnOnClick);
  }
  #endregion
  #region 添加一个item
  /// <summary>
  /// 初始化一个通知
  /// </summary>
  public void InitNotice(DropItemNotice vNotice,bool bIsTop,int nIndex)
  {
    // Rows alternate their background by index: indices 0, 2 and 4 show Bg, while 1 and 3 hide it.
    m_BgIcon.SetActive(nIndex % 2 == 0);
    m_Top.SetActive(bIsTop);

    // Time is read as DateTime ticks, which are 100-nanosecond units counted from year 1.
    System.DateTime noticeTime = new System.DateTime(vNotice.Time);

    //玩家名字连接
    StringBuilder sb = MyStrBuilder.Get();
    // For guid 12345 and name Bob this yields "[url=0_12345][Bob][/url]". On click, the url text
    // "0_12345" splits into type "0" and id "12345".
    sb.Append("[url=0_");
    sb.Append(vNotice.UserGuid);
    sb.Append("][");
    sb.Append(vNotice.UserName);
    sb.Append("][/url]");
    string urlUserName = sb.ToString();
    MyStrBuilder.Recycle(sb);

        // m_Url1 is set before the item lookup below can return early. In that case m_Url2 and the
        // label keep the values from the previous call.
        m_Url1 = urlUserName;

    //场景
    string sceneName = "";
    // If the scene id has no table row, the scene slot in the message stays empty instead of
    // failing.
    Tab_SceneClass sceneTable = DataInstance<Tab_SceneClass>.Instance.GetDataById(vNotice.SceneId);
    if (sceneTable != null)
      sceneName = sceneTable.Name;

    //怪物
    string monsterName = vNotice.MonsterName;
    //数量
    string itemCount = vNotice.ItemCount.ToString();

    //物品连接
    string urlItemName = "";

    int itemQuality = -1;
    string itemName = null;

    // itemQuality is later used as an index into ColorManager.ItemQualityColor. The check below
    // stops a negative quality or a missing name from reaching that lookup, and leaves the label
    // text unchanged.
    ItemTool.GetItemNameAndQuality(vNotice.ItemId, out itemName, out itemQuality);
    if (itemQuality < 0 || string.IsNullOrEmpty(itemName))
      return;

    // Ordinary items link by table ItemId with prefix 1, and the click handler parses that id as
    // an int. The trailing "[FBFFFF]" switches the text after the link back to the base color.
    if (vNotice.DropType == (int)DropItemNotice.Type.COMMONITEM)
    {
      StringBuilder sbu = MyStrBuilder.Get();
      sbu.Append("[url=1_");
      sbu.Append(vNotice.ItemId);
      sbu.Append("]");
      sbu.Append(ColorManager.ItemQualityColor[itemQuality]);
      sbu.Append("[");
      sbu.Append(itemName);
      sbu.Append("][/url][FBFFFF]");

      string resultUrl = sbu.ToString();
      MyStrBuilder.Recycle(sbu);

      urlItemName = resultUrl;
    }
    else if (vNotice.DropType == (int)DropItemNotice.Type.EQUIP)
    {
      StringBuilder sbu = MyStrBuilder.Get();
      sbu.Append("[url=2_");
      sbu.Append(vNotice.FindID);
      sbu.Append("]");
      sbu.Append(ColorManager.ItemQualityColor[itemQuality]);
      sbu.Append("[");
      sbu.Append(itemName);
      sbu.Append("][/url][FBFFFF]");

      string resultUrl = sbu.ToString();
      MyStrBuilder.Recycle(sbu);

      urlItemName = resultUrl;
    }
    else if (vNotice.DropType == (int)DropItemNotice.Type.SURROGATE)
    {
      // 其他玩家的资源物品
      StringBuilder sbu = MyStrBuilder.Get();
      sbu.Append("[url=2_");
      sbu.Append(vNotice.FindID);
      sbu.Append("]");
      sbu.Append(ColorManager.ItemQualityColor[itemQuality]);
      sbu.Append("[");
      sbu.Append(itemName);
      sbu.Append("][/url]");
      string resultUrl = sbu.ToString();
      MyStrBuilder.Recycle(sbu);

      urlItemName = ChatTool.SetTextColor(ColorManager.UITextColor[0], resultUrl);
    }

        m_Url2 = urlItemName;

    StringBuilder builder = MyStrBuilder.Get();
    builder.Append("[FBFFFF]");
    // None of the characters in the bracketed block are DateTime format specifiers, so they pass
    // through as literal text between the date and the time. The same block is appended again
    // after the time.
    builder.Append( noticeTime.ToString("yyyy-MM-dd[00000000]間距[-]HH:mm:ss"));
    builder.Append("[00000000]間距[-]");
    // Riding equipment uses dictionary entry 35060 and everything else uses 35030. Both get the
    // same five arguments in the same order: user link, scene, monster, count, item link.
    if (ItemTool.GetItemClass(vNotice.ItemId) == EItemClass.EIC_Equipment_Riding)
    {
      builder.Append(StrDictionary.GetClientDictionaryString(35060,
        urlUserName, sceneName, monsterName, itemCount,urlItemName));
    }
    else
    {
      builder.Append(StrDictionary.GetClientDictionaryString(35030,
       urlUserName, sceneName, monsterName,itemCount, urlItemName));
    }

    string notice = builder.ToString();
    // The builder goes back to the pool only after ToString, so the finished string does not
    // depend on the pooled buffer.
    MyStrBuilder.Recycle(builder);
    m_NoticeLabel.text = notice;
  }
    /// <summary>
    /// Same layout as InitNotice, but with link prefixes 3, 4 and 5, and the click handler sends
    /// world-player requests for them. A single local StringBuilder is reused here and cleared
    /// after each piece is taken. The timestamp is a plain "yyyy-MM-dd HH:mm:ss" preceded by the
    /// base color.
    /// </summary>
    public void InitNotice_Other(DropItemNotice vNotice, bool bIsTop, int nIndex)
    {
        m_BgIcon.SetActive(nIndex % 2 == 0);
        m_Top.SetActive(bIsTop);

        System.DateTime noticeTime = new System.DateTime(vNotice.Time);

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        //time
        sb.Append("[FBFFFF]");
        sb.Append(noticeTime.ToString("yyyy-MM-dd HH:mm:ss"));
        // The time string is captured now but appended last, after the event text is built. That
        // is why the builder is cleared here first.
        string time = sb.ToString();
        sb.Clear();

        //玩家名字连接
        sb.Append("[url=3_");
        sb.Append(vNotice.UserGuid);
        sb.Append("][");
        sb.Append(vNotice.UserName);
        sb.Append("][/url]");
        string urlUserName = sb.ToString();

        // As in InitNotice, m_Url1 changes even if the item check below returns early.
        m_Url1 = urlUserName;

        sb.Clear();

        //场景
        string sceneName = "";
        Tab_SceneClass sceneTable = DataInstance<Tab_SceneClass>.Instance.GetDataById(vNotice.SceneId);
        if (sceneTable != null)
            sceneName = sceneTable.Name;

        //怪物
        string monsterName = vNotice.MonsterName;
        //数量
        string itemCount = vNotice.ItemCount.ToString();

        //物品连接
        string urlItemName = "";

        int itemQuality = -1;
        string itemName = null;

        ItemTool.GetItemNameAndQuality(vNotice.ItemId, out itemName, out itemQuality);

        if (itemQuality < 0 || string.IsNullOrEmpty(itemName))
            return;

        if (vNotice.DropType == (int)DropItemNotice.Type.COMMONITEM)
        {
            sb.Append("[url=4_");
            sb.Append(vNotice.ItemId);
            sb.Append("]");
            sb.Append(ColorManager.ItemQualityColor[itemQuality]);
            sb.Append("[");
            sb.Append(itemName);
            sb.Append("][/url][FBFFFF]");

            urlItemName = sb.ToString();

            sb.Clear();

        }
        else if (vNotice.DropType == (int)DropItemNotice.Type.EQUIP)
        {
            sb.Append("[url=5_");
            sb.Append(vNotice.FindID);
            sb.Append("]");
            sb.Append(ColorManager.ItemQualityColor[itemQuality]);
            sb.Append("[");
            sb.Append(itemName);
            sb.Append("][/url][FBFFFF]");

            urlItemName = sb.ToString();
            sb.Clear();

        }
        else if (vNotice.DropType == (int)DropItemNotice.Type.SURROGATE)
        {
            // 其他玩家的资源物品
            sb.Append("[url=5_");
            sb.Append(vNotice.FindID);
            sb.Append("]");
            sb.Append(ColorManager.ItemQualityColor[itemQuality]);
            sb.Append("[");
            sb.Append(itemName);
            sb.Append("][/url]");
            urlItemName = ChatTool.SetTextColor(ColorManager.UITextColor[0], sb.ToString());
            sb.Clear();
        }
        m_Url2 = urlItemName;

        string strEventInfo = "";
        if (ItemTool.GetItemClass(vNotice.ItemId) == EItemClass.EIC_Equipment_Riding)
        {
            strEventInfo = StrDictionary.GetClientDictionaryString(35060,
                urlUserName, sceneName, monsterName, itemCount, urlItemName);
        }
        else
        {
            strEventInfo = StrDictionary.GetClientDictionaryString(35030,
               urlUserName, sceneName, monsterName, itemCount, urlItemName);
        }

        // The result is the time, one space, then the dictionary text.
        sb.Append(time);
        sb.Append(" ");
        sb.Append(strEventInfo);

        m_NoticeLabel.text = sb.ToString();
        sb.Clear();
    }
    #endregion

    #region 各种响应函数
    /// <summary>
    /// The sound plays on every click, including clicks that hit no link.
    /// </summary>
    public void NoticeBtnOnClick()
  {
    GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

    //得到点击的绑定
    Vector3 vMousePos = UICamera.lastWorldPosition;
    // Returns the url text of the link under the last UI hit point. For empty text nothing else
    // happens.
    string strUrl = m_NoticeLabel.GetUrlAtPosition(vMousePos);

    Vector3 vUrlLeftMiddle = Vector3.zero;

    if (!string.IsNullOrEmpty(strUrl))
    {
      string[] info = strUrl.Split('_');
      // int.Parse and long.Parse throw if the part before or after '_' is not numeric. A type with
      // no matching case falls through the switch and does nothing.
      int type = int.Parse(info[0]);

      long guid = -1;

      int itemId = -1;

      CItem commonItem = null;

      switch ((ENUM_Notice_ComponentID)type)
      {
        case ENUM_Notice_ComponentID.PLAYER:
          guid = long.Parse(info[1]);
          // A click on your own name opens the attribute-check UI directly. Other players need a
          // server request, with the link position saved beforehand.
          if (ObjManager.Instance.MainPlayer.GUID == guid)//点击自己
          {
            UIManager.AddCacheUIInfoToUI((int)ENUM_UI_ID.UI_PLAYER_ATTRIBUTES_CHECK, 0);
            UIManager.ShowUI((int)ENUM_UI_ID.UI_PLAYER_ATTRIBUTES_CHECK, null);
          }
          else//点击其他玩家，记下当前位置
          {
            ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out vUrlLeftMiddle, true);
            // Converts the link's label-local point to world space, then into the local space of
            // the first UIRoot. All tips and ChatUrlPosition use this root-relative position.
            vUrlLeftMiddle = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(vUrlLeftMiddle));

            CG_CheckOtherPlayerInfo askPlayerInfoMsg = new CG_CheckOtherPlayerInfo();
            askPlayerInfoMsg.Guid = guid;
            askPlayerInfoMsg.isRight = true;
            NetworkSystem.Instance.SendMessage(askPlayerInfoMsg);

            // The request carries only the guid, so the anchor position is kept in the shared data
            // pool.
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = vUrlLeftMiddle;
          }
          break;
        case ENUM_Notice_ComponentID.ITEM:
          ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out vUrlLeftMiddle, false);
          vUrlLeftMiddle = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(vUrlLeftMiddle));
          itemId = int.Parse(info[1]);

          var itemClass1 = ItemTool.GetItemClass(itemId);
          // Tips open leftward when the link sits at or left of the root origin. For example, x =
          // -120 gives isleft true and x = 35 gives false.
          bool isleft = (vUrlLeftMiddle.x > 0) ? false : true;
          if (itemClass1 == EItemClass.EIC_Equipment_Riding)
          {
            // The riding tip gets a fresh unit that carries only the table id.
            SMDJieYuanItemUnit tmpTip = new SMDJieYuanItemUnit();
            tmpTip.Id = itemId;
            Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(vUrlLeftMiddle, isleft, tmpTip, false);
          }
          else if (itemClass1 == EItemClass.EIC_Equipment_Spirit)
          {
            // ShowShenShouEquipTips takes no item id, so the id must be stored in the pool before
            // the call. The same applies to the war-pet and honor branches.
            GameManager.gameManager.PlayerDataPool.m_ShenShouEquipId = itemId;
            Singleton<TipsManager>.Instance.ShowShenShouEquipTips(vUrlLeftMiddle, isleft, false);
          }
          else if (itemClass1 == EItemClass.EIC_Equipment_WarPet)
          {
            GameManager.gameManager.PlayerDataPool.m_WarPetEquipId = itemId;
            Singleton<TipsManager>.Instance.ShowWarPetEquipTips(vUrlLeftMiddle, isleft, false, false, -1, false);
          }
          else if (itemClass1 == EItemClass.EIC_Equipment_Honor)
          {
            // Honor equipment needs its table row for Component. Without the row, no tip opens and
            // only an error is logged.
            var tabHonorEquip = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(itemId);
            if (tabHonorEquip != null)
            {
              SMDShenWangEquip wangEquip = new SMDShenWangEquip();
              wangEquip.TabId = itemId;
              wangEquip.Component = tabHonorEquip.Component;
              GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem = wangEquip;
              GameManager.gameManager.PlayerDataPool.m_ZhanJiaEquipId = itemId;
              Singleton<TipsManager>.Instance.ShowZhanJiaEquipTips(vUrlLeftMiddle, isleft, false, false);
            }
            else
            {
              Debug.LogErrorFormat("Tab_ShenWangZhanJiaEquip id = {0} id null !", itemId);
            }
          }
          else
          {
            // A CItem holding only the item id decides the tip kind. If an equipment attribute
            // table is found, the equipment tip is used; otherwise the plain item tip is used.
            commonItem = new CItem();
            commonItem.ItemId = itemId;
            if (commonItem.GetEquipAttrTab != null)
            {
              Singleton<TipsManager>.Instance.ShowCommonEquipTips(vUrlLeftMiddle, isleft, commonItem);
            }
            else
            {
              Singleton<TipsManager>.Instance.ShowCommonItemTips(commonItem, isleft, vUrlLeftMiddle);
            }
          }
          break;
        case ENUM_Notice_ComponentID.EQUIP:
          ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out vUrlLeftMiddle, false);
          vUrlLeftMiddle = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(vUrlLeftMiddle));
          // The id here is the equipment guid from FindID, requested from the server with AskType
          // 1. The position is saved so a later reply has an anchor.
          CG_DropNotice_Ask DropNotice2 = new CG_DropNotice_Ask();
          DropNotice2.AskType = 1;
          DropNotice2.EquipGuid = long.Parse(info[1]);
          NetworkSystem.Instance.SendMessage(DropNotice2);
          GameManager.gameManager.PlayerDataPool.ChatUrlPosition = vUrlLeftMiddle;
          break;
                case ENUM_Notice_ComponentID.PLAYER_OTHER:
                    guid = long.Parse(info[1]);
                    if (ObjManager.Instance.MainPlayer.GUID == guid)//点击自己
                    {
                        UIManager.AddCacheUIInfoToUI((int)ENUM_UI_ID.UI_PLAYER_ATTRIBUTES_CHECK, 0);
                        UIManager.ShowUI((int)ENUM_UI_ID.UI_PLAYER_ATTRIBUTES_CHECK, null);
                    }
                    else//点击其他玩家，记下当前位置
                    {
                        // Unlike the PLAYER case, the last argument here is false. The request is
                        // the world-player message, which carries only the guid.
                        ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out vUrlLeftMiddle, false);
                        vUrlLeftMiddle = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(vUrlLeftMiddle));

                        CG_LookOtherWorldPlayer askPlayerInfoMsg = new CG_LookOtherWorldPlayer();
                        askPlayerInfoMsg.Guid = guid;
                        NetworkSystem.Instance.SendMessage(askPlayerInfoMsg);

                        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = vUrlLeftMiddle;
                    }
                    break;
                case ENUM_Notice_ComponentID.ITEM_OTHER:
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out vUrlLeftMiddle, false);
                    vUrlLeftMiddle = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(vUrlLeftMiddle));
                    // This recomputes isleft the same way as the ITEM case, because here the
                    // position comes from this case's own lookup.
                    isleft = (vUrlLeftMiddle.x > 0) ? false : true;
                    itemId = int.Parse(info[1]);
                    // Same dispatch as the ITEM case, except there is no honor branch. Honor
                    // equipment therefore falls through to the generic CItem path.
                    var itemClass2 = ItemTool.GetItemClass(itemId);
                    if (itemClass2 == EItemClass.EIC_Equipment_Riding)
                    {
                        SMDJieYuanItemUnit tmpTip = new SMDJieYuanItemUnit();
                        tmpTip.Id = itemId;
                        Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(vUrlLeftMiddle, isleft, tmpTip, false);
                    }
                    else if (itemClass2 == EItemClass.EIC_Equipment_Spirit)
                    {
                        GameManager.gameManager.PlayerDataPool.m_ShenShouEquipId = itemId;
                        Singleton<TipsManager>.Instance.ShowShenShouEquipTips(vUrlLeftMiddle, isleft, false);
                    }
                    else if (itemClass2 == EItemClass.EIC_Equipment_WarPet)
                    {
                        GameManager.gameManager.PlayerDataPool.m_WarPetEquipId = itemId;
                        Singleton<TipsManager>.Instance.ShowWarPetEquipTips(vUrlLeftMiddle, isleft, false, false, -1, false);
                    }
                    else
                    {
                        commonItem = new CItem();
                        commonItem.ItemId = itemId;
                        if (commonItem.GetEquipAttrTab != null)
                        {
                            Singleton<TipsManager>.Instance.ShowCommonEquipTips(vUrlLeftMiddle, isleft, commonItem);
                        }
                        else
                        {
                            Singleton<TipsManager>.Instance.ShowCommonItemTips(commonItem, isleft, vUrlLeftMiddle);
                        }
                    }
                    break;
                case ENUM_Notice_ComponentID.EQUIP_OTHER:
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out vUrlLeftMiddle, false);
                    vUrlLeftMiddle = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(vUrlLeftMiddle));
                    // Here the position is stored before the world-drop request is sent, with the
                    // same AskType 1 as the EQUIP case.
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = vUrlLeftMiddle;
                    CG_WorldDropNotice_Ask DropNotice = new CG_WorldDropNotice_Ask();
                    DropNotice.AskType = 1;
                    DropNotice.EquipGuid = long.Parse(info[1]);
                    NetworkSystem.Instance.SendMessage(DropNotice);

                    break;
            }
    }
  }

  private Vector2 GetTouchPoint(UIWidget vWidget)
  {
    // Maps the last raycast hit point into the widget's local space, then offsets x and y by the
    // widget's world position. The z value is dropped.
    var touchPoint = vWidget.transform.worldToLocalMatrix.MultiplyPoint(UICamera.lastHit.point);
    return new Vector2(touchPoint.x + vWidget.transform.position.x, touchPoint.y + vWidget.transform.position.y);

  }
  #endregion
}
