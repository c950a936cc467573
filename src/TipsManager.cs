/*
 * Tips windows are filled in two ways. Item, list, attribute and bulk-buy tips write what to show
 * into the public Cur... fields and then call UIManager.ShowUI, so each window's own logic has to
 * read those fields when it opens. Equipment and skill tips go through WithLogic instead, which
 * passes the values straight to the window's logic component once it has loaded. The fields are
 * shared by every caller and are only overwritten, never reset, so a window sees whatever the last
 * Show call stored. Many overloads only reorder arguments or drop reserved ones before calling a
 * main form.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// Opens the tips windows: item and equipment tips (UI 470 and 471), the skill tips (UI 327) and the
/// attribute tips, and fills them through their logic. What a tips window shows is also kept here
/// (the Cur... fields) for the tips logic that reads it when it opens.
/// </summary>
public class TipsManager : Singleton<TipsManager>
{
    /// <summary>
    /// Set before ShowUI by the item tips path. The equipment path sets only CurItem and CurPos, so
    /// CurIsLeft, CurShowBtn and CurShowGetPath keep the values of an earlier call.
    /// </summary>
    public CItem CurItem = null;
    public Vector3 CurPos = Vector3.zero;
    public bool CurIsLeft = false;
    public bool CurShowBtn = true;
    public bool CurShowGetPath = true;
    public List<int> CurAttrIds = new List<int>();
    public List<string> CurAttrValues = new List<string>();
    public string CurTitle = "";

    /// <summary>
    /// init runs only inside the ShowUI callback, after the window has loaded. If loading fails or
    /// UIManager cannot find the window object, init is skipped and no tip content is set. The
    /// logic of type T comes from ComponentFactory for that window object.
    /// </summary>
    private static void WithLogic<T>(int nUIId, System.Action<T> init) where T : ComponentBase
    {
        UIManager.ShowUI(nUIId, (bSuccess, param) =>
        {
            GameObject go = UIManager.GetUIByUIInfo(nUIId);
            if (bSuccess && go != null)
            {
                init(ComponentFactory.Inst.CheckAndCreateComponent<T>(go));
            }
        });
    }

    #region items and equipment

    /// <summary>
    /// An equipment item opens the equipment tips; any other item the item tips.
    /// </summary>
    public void ShowCommonItemTips(CItem item, bool isLeft, Vector3 pos, bool bShowBtn = true, bool bShowGetPath = true, int nType = -1)
    {
        // A null item opens nothing and leaves every Cur field unchanged.
        if (item == null)
        {
            return;
        }
        // Equipment is redirected before any Cur field is set here. The side flips (isRight =
        // !isLeft), and bShowGetPath is not passed on, so the equipment tips use their own
        // defaults.
        if (item.IsEquipMent())
        {
            ShowCommonEquipTips(pos, !isLeft, item, bShowBtn);
            return;
        }
        CurItem = item;
        CurPos = pos;
        CurIsLeft = isLeft;
        CurShowBtn = bShowBtn;
        CurShowGetPath = bShowGetPath;
        UIManager.ShowUI(UIInfo.CommonItemTips);
    }

    /// <summary>The item tips with the reserved argument of the other forms; it is not used.</summary>
    public void ShowCommonItemTips(CItem item, bool isLeft, Vector3 pos, bool bShowBtn, object reserve)
    {
        ShowCommonItemTips(item, isLeft, pos, bShowBtn);
    }

    public void ShowCommonItemTips(CItem item, bool isLeft, Vector3 pos, bool bShowBtn, bool bShowGetPath, int nType, object reserve)
    {
        ShowCommonItemTips(item, isLeft, pos, bShowBtn, bShowGetPath, nType);
    }

    /// <summary>
    /// The tips of an item in the warehouse: equipment shows the warehouse buttons of
    /// warehouseList; any other item the plain item tips.
    /// </summary>
    public void ShowCommonItemTips(CItem item, bool isLeft, Vector3 pos, bool bShowBtn, bool bShowGetPath, bool bWarehouse, List<WarehouseBtnType> warehouseList, object reserve = null)
    {
        // Only warehouse equipment gets the warehouse buttons. Equipment with bWarehouse false
        // falls through to the plain form, which still sends it to the equipment tips, but without
        // warehouseList.
        if (item != null && item.IsEquipMent() && bWarehouse)
        {
            ShowCommonEquipTips(pos, !isLeft, item, bShowBtn, null, false, true, null, warehouseList);
            return;
        }
        ShowCommonItemTips(item, isLeft, pos, bShowBtn, bShowGetPath);
    }

    public void ShowCommonEquipTips(Vector3 pos, bool isRight, CItem item, bool bNeedBtn = true, object reserve = null, bool isCollect = false,
        bool bWarehouse = false, ShowItem otherItem = null, List<WarehouseBtnType> warehouseList = null)
    {
        CurItem = item;
        CurPos = pos;
        WithLogic<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips, logic =>
        {
            // A chat-link item (otherItem) or a warehouse item uses the long InitCommoneEquip,
            // whose flag tells the logic whether otherItem is present. isCollect reaches the logic
            // only through the short form, so it is dropped whenever otherItem or bWarehouse is
            // set.
            if (otherItem != null || bWarehouse)
            {
                logic.InitCommoneEquip(pos, isRight, null, item, bNeedBtn, bWarehouse, warehouseList, otherItem != null, otherItem);
            }
            else
            {
                logic.InitCommoneEquip(pos, isRight, null, item, bNeedBtn, isCollect);
            }
        });
    }

    /// <summary>
    /// The form that names the warehouse flag and its buttons right after bNeedBtn (warehouse
    /// equipment), or shows another player's equipment through otherItem (chat links).
    /// </summary>
    public void ShowCommonEquipTips(Vector3 pos, bool isRight, CItem item, bool bNeedBtn, bool bWarehouse, List<WarehouseBtnType> warehouseList,
        object reserve = null, ShowItem otherItem = null, object reserve2 = null)
    {
        // Reorders the arguments into the main form. isCollect is passed as false, and reserve2 is
        // not passed on.
        ShowCommonEquipTips(pos, isRight, item, bNeedBtn, reserve, false, bWarehouse, otherItem, warehouseList);
    }

    public void ShowCustomPosCommonEquipTips(Vector3 pos, bool isRight, CItem item, List<int> attrTypeList)
    {
        // Unlike ShowCommonEquipTips, this sets CurItem but not CurPos; the position goes to the
        // logic directly.
        CurItem = item;
        WithLogic<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips, logic => logic.InitCustomPosCommoneEquip(pos, isRight, attrTypeList, item));
    }

    public void ShowZhanJiaEquipTips(Vector3 pos, bool isRight = true, bool bNeedBtn = false, bool bIsEquiped = false, SMDShenWangEquip item = null, bool bIsOnlyShow = false)
    {
        // A null item keeps whatever armour an earlier call stored in PlayerDataPool, so
        // InitZhanJia shows that armour again.
        if (item != null)
        {
            GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem = item;
        }
        WithLogic<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips, logic => logic.InitZhanJia(pos, isRight, bNeedBtn, bIsEquiped, bIsOnlyShow));
    }

    public void ShowShenShouEquipTips(Vector3 pos, bool isRight = true, bool bNeedBtn = false, bool bIsEquiped = false, int nUnitId = -1, SMDShenShouItem item = null)
    {
        // As with the armour, a null item leaves the previously stored ShenShou item for
        // InitShenShou to read.
        if (item != null)
        {
            GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem = item;
        }
        WithLogic<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips, logic => logic.InitShenShou(pos, isRight, bNeedBtn, bIsEquiped, nUnitId));
    }

    public void ShowWarPetEquipTips(Vector3 pos, bool isRight = true, bool bNeedBtn = false, bool bIsEquiped = false, int nUnitId = -1, bool isHeCheng = false, SMDWarPetEquipData item = null)
    {
        // A null item leaves the previously stored war pet equipment in PlayerDataPool for
        // InitWarPet.
        if (item != null)
        {
            GameManager.gameManager.PlayerDataPool.TipCombatPetEquipItem = item;
        }
        WithLogic<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips, logic => logic.InitWarPet(pos, isRight, bNeedBtn, bIsEquiped, nUnitId, isHeCheng));
    }

    public void ShowCommonJieYuanTips(Vector3 pos, bool isRight, SMDJieYuanItemUnit item, bool bNeedBtn, bool bIsGetPath = true)
    {
        WithLogic<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips, logic => logic.InitCommonJieYuanTips(pos, isRight, item, bNeedBtn, bIsGetPath));
    }

    public void ShowZhanJiaCompareTips(SMDShenWangEquip left, SMDShenWangEquip right)
    {
        WithLogic<CommonEquipTipsUILogic>(UIInfo.CommonEquipTips, logic => logic.InitZhanJiaCompare(left, right));
    }

    /// <summary>
    /// Tips with only the ways to get the item.
    /// </summary>
    public void ShowOnlyGetPathTips(Vector3 pos, CItem item)
    {
        CurItem = item;
        CurPos = pos;
        CurShowBtn = false;
        CurShowGetPath = true;
        UIManager.ShowUI(UIInfo.OnlyGetPathTips);
    }

    /// <summary>
    /// The background sprite of a tips window for an item quality.
    /// </summary>
    public string GetQualityBg(int nQuality)
    {
        // Quality 3 gives "tips_bg_3". Any int is accepted, so a sprite with that name must exist
        // for every quality passed in.
        return "tips_bg_" + nQuality;
    }

    #endregion

    #region skills

    public void ShowCommonSkillTips(SkillTipType type, Vector3 pos, int nSkillId, int nParam = -1, int nParam2 = -1, bool bParam = false)
    {
        WithLogic<SkillTips>(UIInfo.SkillTips, logic =>
        {
            // Only the star soul JiBan and blood kinds receive nParam. nParam2 and bParam never
            // reach the logic, and every other kind, war pet kinds included, falls to
            // InitNormalTips.
            switch (type)
            {
                case SkillTipType.PassiveSkill: logic.InitPassiveSkill(pos, nSkillId); break;
                case SkillTipType.StarSoulTip: logic.InitStarSoulSkill(pos, nSkillId); break;
                case SkillTipType.StarSoulJiBan: logic.InitStarSoulJiBanSkill(pos, nSkillId, nParam); break;
                case SkillTipType.BoolSkillTip: logic.InitBloodSkill(pos, nSkillId, nParam); break;
                case SkillTipType.ChickenLittleSkill: logic.InitChickenLittleTips(pos, nSkillId); break;
                default: logic.InitNormalTips(pos, nSkillId); break;
            }
        });
    }

    /// <summary>The skill tips with the text argument of the other form; the text is not shown.</summary>
    public void ShowCommonSkillTips(SkillTipType type, Vector3 pos, int nSkillId, int nParam, int nParam2, bool bParam, string strParam)
    {
        ShowCommonSkillTips(type, pos, nSkillId, nParam, nParam2, bParam);
    }

    public void ShowChickenLittleSkillTips(SkillTipType type, Vector3 pos, int nSkillId)
    {
        // The kind is fixed to ChickenLittleSkill whatever type is passed in.
        ShowCommonSkillTips(SkillTipType.ChickenLittleSkill, pos, nSkillId);
    }

    public void ShowWarPetSkillTips(SkillTipType type, Vector3 pos, int nSkillId, int nParam = -1, int nParam2 = -1, bool bParam = false, string strParam = null)
    {
        WithLogic<SkillTips>(UIInfo.SkillTips, logic =>
        {
            // Only WarPetRandomSkill picks the random-skill form; any other kind shows the passive
            // form.
            if (type == SkillTipType.WarPetRandomSkill)
            {
                logic.InitWarPetRandomSkill(pos, nSkillId);
            }
            else
            {
                logic.InitWarPetPassiveSkill(pos, nSkillId);
            }
        });
    }

    public void ShowWarPetSkillTips(SkillTipType type, Vector3 pos, string skillId)
    {
        int nSkillId;
        // A string that does not parse as an int, such as "12a", opens no window.
        if (int.TryParse(skillId, out nSkillId))
        {
            ShowWarPetSkillTips(type, pos, nSkillId);
        }
    }

    /// <summary>
    /// The skill a job change gives: name, icon, description and the condition, shown as text.
    /// </summary>
    public void ShowChangeJobSkillTips(SkillTipType type, Vector3 pos, string name, string icon, string desc, string condition)
    {
        CurPos = pos;
        CurTitle = name;
        // The window reads this list by position: 0 is the icon, 1 the description, 2 the
        // condition. CurAttrIds and CurAttrNames keep the values of the previous call.
        CurAttrValues = new List<string> { icon, desc, condition };
        UIManager.ShowUI(UIInfo.ChangeJobSkillTip);
    }

    #endregion

    #region attributes

    /// <summary>
    /// Kept in step with CurAttrValues by index. CurAttrIds gets only the int keys, so it can be
    /// shorter than these two lists.
    /// </summary>
    public List<string> CurAttrNames = new List<string>();

    /// <summary>
    /// Attribute names (an int key is an attribute id, given its name) and their values as text.
    /// </summary>
    public void ShowAttrTips<TKey, TValue>(Vector3 pos, List<TKey> keys, List<TValue> values, string title)
    {
        CurPos = pos;
        CurTitle = title;
        // Fresh lists are created on each call, so nothing from an earlier attribute tip is
        // appended to.
        CurAttrIds = new List<int>();
        CurAttrNames = new List<string>();
        CurAttrValues = new List<string>();
        // A null keys list leaves all three lists empty, and the window still opens.
        for (int i = 0; keys != null && i < keys.Count; i++)
        {
            object key = keys[i];
            // Keys are boxed, so an int TKey matches here; any other key type is shown through its
            // ToString, and a null key shows as empty text.
            if (key is int)
            {
                CurAttrIds.Add((int)key);
                CurAttrNames.Add(UIManager.GetAttrNameById((int)key));
            }
            else
            {
                CurAttrNames.Add(key != null ? key.ToString() : "");
            }
            // If values is null or shorter than keys, that position gets empty text.
            object value = values != null && i < values.Count ? (object)values[i] : null;
            // Only an int key paired with an int or long value is formatted as an attribute value.
            // Example: keys [5, "Speed"] with values [120L] give ids [5], names [the name of
            // attribute 5, "Speed"] and values [GetAttrValueTxt(120, attribute 5), ""]; the second
            // key has no value.
            if (key is int && (value is int || value is long))
            {
                CurAttrValues.Add(UIManager.GetAttrValueTxt(System.Convert.ToInt64(value), (EPropertyType)(int)key));
            }
            else
            {
                CurAttrValues.Add(value != null ? value.ToString() : "");
            }
        }
        UIManager.ShowUI(UIInfo.TipsAttr);
    }

    /// <summary>
    /// A boss's attributes: the dictionary ids of their names and the values.
    /// </summary>
    public void ShowBossAttrTips<TValue>(Vector3 pos, List<int> strIds, List<TValue> values, string title)
    {
        CurPos = pos;
        CurTitle = title;
        // A non-null strIds is assigned as is, so the caller's own list becomes CurAttrIds. The
        // loop length follows strIds, and any missing value shows as empty text.
        CurAttrIds = strIds ?? new List<int>();
        CurAttrNames = new List<string>();
        CurAttrValues = new List<string>();
        for (int i = 0; i < CurAttrIds.Count; i++)
        {
            CurAttrNames.Add(StrDictionary.GetClientDictionaryString(CurAttrIds[i]));
            CurAttrValues.Add(values != null && i < values.Count ? values[i].ToString() : "");
        }
        UIManager.ShowUI(UIInfo.TipsBossAttr);
    }

    #endregion

    #region lists and bulk buying

    /// <summary>
    /// Typed as object so the war pet compound and the star soul panel can share one list window;
    /// the window has to tell which owner type it was given.
    /// </summary>
    public object CurListOwner = null;
    public object CurListSlot = null;
    public int CurListQuality = -1;
    public bool CurListIsSkillTab = false;

    /// <summary>
    /// The list of war pet equipment that can go into this slot of the compound.
    /// </summary>
    public void ShowWarPetEquipListTips(CombatPetCompoundLogic owner, WarPetEquipInfo slot, int nQuality, bool bIsSkillTab)
    {
        CurListOwner = owner;
        CurListSlot = slot;
        CurListQuality = nQuality;
        CurListIsSkillTab = bIsSkillTab;
        UIManager.ShowUI(UIInfo.TipSelectListPanel);
    }

    public void ShowStarSoulEquipListTips(StarSoulRongLianPanel owner, StarSoulEquipInfo slot, int nQuality)
    {
        CurListOwner = owner;
        CurListSlot = slot;
        CurListQuality = nQuality;
        // Reset to false so a skill-tab flag left by an earlier war pet list does not carry over
        // to a star soul list.
        CurListIsSkillTab = false;
        UIManager.ShowUI(UIInfo.TipSelectListPanel);
    }

    /// <summary>
    /// All five are written by ShowBulkBuyTips just before the bulk-buy window opens, and they keep
    /// their values after it closes.
    /// </summary>
    public BulkBuyType CurBulkBuyType;
    public int CurBulkShopId = -1;
    public int CurBulkPrice = 0;
    public int CurBulkItemId = -1;
    public int CurBulkMaxNum = 0;

    public void ShowBulkBuyTips(BulkBuyType type, int nShopId, int nPrice, int nItemId, int nMaxNum)
    {
        CurBulkBuyType = type;
        CurBulkShopId = nShopId;
        CurBulkPrice = nPrice;
        CurBulkItemId = nItemId;
        CurBulkMaxNum = nMaxNum;
        UIManager.ShowUI(UIInfo.BulkBuyTip);
    }

    #endregion
}
