/*
 * Drives one gem hole slot. InitHole picks one of four looks: locked, null data, filled, or empty
 * with an add icon. It also names the slot from its group and builds the attribute text from the
 * slot table for the hole's level. CheckRedPoint compares backpack counts with the next level's
 * upgrade cost to decide the warning dot. A click runs ItemBtnSound, then ItemBtnOnClcik. That
 * stores the index in EquipSetStoneManager.CacheSelectHoleIndex, fires the clear-all event,
 * selects this slot and fires Event_UpdateStoneEffect with the hole data.
 */
using System;
using System.Text;
using Games.Item;
using UnityEngine;

public class HoleItem : ComponentBase
{
    public UIItemCtrl m_HoleCtrl;
    public UILabel m_ItemTip;
    //属性
    public UILabel m_AttrLabel;

    public UILabel m_LockLabel;
    public UILabel m_ItemName;
    //选中状态objs
    public GameObject m_SelectObj;
    //解锁状态objs
    public GameObject m_AddObj;
    //红点objs
    public GameObject m_WarnIcon;
    //上锁状态objs
    public GameObject m_LockObj;
    //当前item 序号
    private int m_Index;
    //是否选中
    private bool m_IsSelect;
    //宝石数据
    private EquipSetStone m_HoleData;
    public bool IsRedPoint = false;
    //宝石空洞数据
    public EquipSetStone HoleData
    {
        get { return m_HoleData; }
    }
    //获取是否被选中
    public bool IsSelect
    {
        get { return m_IsSelect; }
    }

    /// <summary>
    /// The m_SelectObj null check makes repeated calls from InitHole do nothing after the first, so
    /// the click handler is added once. If m_SelectObj is already set, none of the lookups run and
    /// no handler is added either.
    /// </summary>
    public override void Awake()
    {
        if (m_SelectObj == null)
        {
            AttributeList attrList = GetAttrList();
            m_HoleCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true, null);
            m_SelectObj = attrList.m_lstGameObj[1];
            m_AddObj = attrList.m_lstGameObj[2];
            m_WarnIcon = attrList.m_lstGameObj[3];
            m_LockObj = attrList.m_lstGameObj[4];
            m_ItemTip = attrList.m_lstLabel[0];
            m_AttrLabel = attrList.m_lstLabel[1];
            m_LockLabel = attrList.m_lstLabel[2];
            m_ItemName = attrList.m_lstLabel[3];
            this.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(this.ItemBtnSound));
        }
    }
    /// <summary>
    /// 初始化孔位信息
    /// </summary>
    /// <param name="vHole">宝石数据</param>
    /// <param name="nIndex">宝石序号</param>
    /// <param name="locked">是否上锁</param>
    public void InitHole(EquipSetStone vHole, int nIndex, bool locked,int nComponent = 0)
    {
        // Calling Awake here makes the fields usable even when InitHole runs before Unity has
        // called Awake.
        Awake();
        m_HoleCtrl.ClearQualityEffect();
        this.m_HoleData = vHole;
        this.m_Index = nIndex;
        // Null data looks the same as a locked hole.
        if (vHole == null)
        {
            this.m_LockObj.SetActive(true);
            this.m_HoleCtrl.gameObject.SetActive(false);
            this.m_AddObj.SetActive(false);
        }
        //判断上锁
        else if (locked)
        {
            this.m_LockObj.SetActive(true);
            this.m_HoleCtrl.gameObject.SetActive(false);
            this.m_AddObj.SetActive(false);
        }
        //如果宝石存在 则展示
        else if (vHole.Level>0)
        {
            this.m_LockObj.SetActive(false);
            this.m_HoleCtrl.gameObject.SetActive(true);
            this.m_AddObj.SetActive(false);
        }
        //解锁
        else
        {
            this.m_LockObj.SetActive(false);
            this.m_HoleCtrl.gameObject.SetActive(false);
            this.m_AddObj.SetActive(vHole.Level == 0);
        }
        //孔位红点判断
        IsRedPoint = this.CheckRedPoint();
        // A locked hole never shows the dot, even when the materials are present.
        if (locked)
        {
            IsRedPoint = false;
        }
        // nComponent indexes this table, so values above 11 throw. For example, nComponent 4 gives
        // group value 2, and 10 or 11 give 0.
        int[] arr = { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };
        m_ItemName.text = EquipSetStoneManager.GetNameOfGroup(nIndex, arr[nComponent]);
        //如果没有成功获取到宝石数据的话 跳出
        if (vHole == null)
        {
            m_HoleCtrl.gameObject.SetActive(false);
            return;
        }
        //跳出条件都满足的话 再展示孔位红点 
        this.m_WarnIcon.SetActive(IsRedPoint);

        // An empty hole (Level 0) is looked up as level 1, so it previews the first level's
        // attributes. The color uses Level + 1, so a level-3 gem is colored with quality 4.
        var tarData = GameManager.gameManager.EquipSetStoneManager.GetEquipSlotSetAttrData(nComponent, nIndex, vHole.Level == 0 ? 1 : vHole.Level, false);
        string color = GameManager.gameManager.EquipSetStoneManager.GetQualityColor(vHole.Level + 1);
        if (tarData != null)
        {
            StringBuilder sb = MyStrBuilder.Get();
            m_AttrLabel.text = "";
            // Negative attribute ids are skipped. Every kept entry sets the icon to the first
            // level-up item again and rewrites the level tip.
            for (int i = 0; i < tarData.AttrIDList.Count; i++)
            {
                if (tarData.AttrIDList[i] < 0) continue;
                //道具展示
                CItem item = new CItem { ItemId = tarData.LevelUpItemIdList[0],  ItemGuid = -1 };
                m_HoleCtrl.ChangeItem(item);
                m_ItemTip.text = StrDictionary.GetClientDictionaryString("#{2070020}") + m_HoleData.Level;
                //属性
                var name = StrDictionary.GetClientDictionaryString(tarData.AttrIDList[i]);

                if (i > 0)
                    sb.Append("\n");
                sb.Append(color);
                sb.Append(name);
                sb.Append("+");
                sb.Append(UIManager.GetAttrValueTxt(tarData.AttrValueList[i], (Shark.EPropertyType)tarData.AttrIDList[i]));
            }
            // AttrAdd is in hundredths of a percent. For 1250, 12.5 formats as "12.50" and trims
            // to "12.5%". For 1000, "10.00" trims to "10." and then to "10%".
            if (tarData.AttrAdd > 0)
            {
                sb.Append("\n");
                sb.Append(color);
                sb.Append(StrDictionary.GetClientDictionaryString(2070001));
                sb.Append("+");
                sb.Append((tarData.AttrAdd / 100.0f).ToString("f2").TrimEnd('0').TrimEnd('.'));
                sb.Append("%");
            }
            //属性
            string txt2 = sb.ToString();
            // The text is taken out before the builder goes back to the pool, because it must not
            // be read after Recycle.
            MyStrBuilder.Recycle(sb);
            m_AttrLabel.text = txt2;
        }
    }
    /// <summary>
    /// 计算红点显示状态
    /// </summary>
    /// <returns>是否显示红点</returns>
    bool CheckRedPoint()
    {
        if (m_HoleData != null)
        {
            var slotSetData = GameManager.gameManager.EquipSetStoneManager.GetEquipSlotSetAttrData(m_HoleData.EquipComponent, m_Index, m_HoleData.Level+1);
            if (slotSetData!=null)
            {
                //道具1
                var itemOneID = slotSetData.LevelUpItemIdList[0];
                //道具2
                var itemSecondID = slotSetData.LevelUpItemIdList[1];
                //道具数量需求1
                var itemOneNum = slotSetData.LevelUpItemCountList[0];
                //道具数量需求2
                var inventItemSecond = slotSetData.LevelUpItemCountList[1];
                //拥有道具1数量
                var inventItemOne = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemOneID);
                //拥有道具2数量
                var inventItemSecondNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemSecondID);

                if (m_Index == 0)
                {
                    if (inventItemOne >= itemOneNum && inventItemSecondNum >= inventItemSecond)
                    {
                        return true;
                    }
                }
                else
                {
                    //除武器宝石需要等级满级
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 300)
                    {
                        if (inventItemOne >= itemOneNum && inventItemSecondNum >= inventItemSecond)
                        {
                            return true; 
                        }
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 选中状态设为false
    /// </summary>
    public void SetSelectFalse()
    {
        // SetActive is called only when the state actually changes.
        m_IsSelect = false;
        if (this.m_SelectObj.activeSelf)
        {
            this.m_SelectObj.SetActive(false);
        }
    }
    /// <summary>
    /// 选中状态设为true
    /// </summary>
    public void SetSelectTrue()
    {
        m_IsSelect = true;
        if (!this.m_SelectObj.activeSelf)
        {
            this.m_SelectObj.SetActive(true);
        }
    }
    /// <summary>
    /// 点击选中
    /// </summary>
    public void ItemBtnOnClcik()
    {

        // The index is cached before the clear-all event, so anything handling that event already
        // sees the new value.
        GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex = m_Index;
        //将所有选项置为false
        CEventManager.Instance.FireEvent(EEventType.Event_SetHoleSelectAllFasle);

        //然后选中本次栏目
        m_IsSelect = true;
        if (!this.m_SelectObj.activeSelf)
        {
            this.m_SelectObj.SetActive(true);
        }

        // With null data the slot is still shown as selected, but no effect event fires.
        if (m_HoleData == null)
            return;
        // The trailing flag is true exactly when the hole's Id is 0.
        if (m_HoleData.Id == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStoneEffect, m_HoleData, true);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStoneEffect, m_HoleData, false);
        }
    }
    /// <summary>
    /// This is the method the button calls. It plays the sound and then runs the normal selection
    /// path.
    /// </summary>
    void ItemBtnSound()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ItemBtnOnClcik();
    }
}
