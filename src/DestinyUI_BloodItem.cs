/*
 * One selectable blood entry in the destiny UI, tied to a 3D model item supplied by the destiny
 * manager. Init finds this entry's data, its next entry and its model. It then calls UpdateItem,
 * which works out the level-up rows, label text, red dot, model unlock and effects, and progress
 * fills. Selection state is shared across all instances through the static selectItem and one
 * static selectEffect object. OnClick clears the previous selection, styles this item, moves the
 * camera to it and invokes the callback given to Init. Init must run before UpdateItem or OnClick,
 * because both rely on bloodData, modelItem and action.
 */
using Shark;
using System;
using System.Text;
using UnityEngine;

public class DestinyUI_BloodItem
{
    private GameObject obj;
    private UISprite bg;
    private UISprite sprite;
    //alue 分别表示普通状态和选择状态的名字。
    private UILabel normalName;
    private UILabel selectName;

    private UILabel lvDes;
    private GameObject redPoint;

    /// <summary>
    /// This object is created by the first item constructed and reused by every item. It is
    /// reparented under whichever item becomes selected.
    /// </summary>
    private static GameObject selectEffect;

    public int itemId;
    public Tab_DestinyBloodBase bloodBase;
    private Tab_DestinyBloodBase nextBloodBase;
    public SMDNewBloodData bloodData;
    public Tab_DestinyBloodLevelUp bloodLevelUp;
    public Tab_DestinyBloodLevelUp nextBloodLevelUp;

    private DestinyGameObjectItem modelItem;

    private int oldLv = 0;

    /// <summary>
    /// Shared across instances, so at most one item shows as selected; it is null when nothing is
    /// selected.
    /// </summary>
    public static DestinyUI_BloodItem selectItem;

    private Action action;

    public void SetObjActive(bool isactive)
    {
        if (obj != null)
        {
            obj.SetActive(isactive);
        }
    }

    public DestinyUI_BloodItem(GameObject obj)
    {
        this.obj = obj;

        bg = obj.transform.Find("Bg").GetComponent<UISprite>();
        sprite = obj.transform.Find("Sprite").GetComponent<UISprite>();
        normalName = obj.transform.Find("NormalName").GetComponent<UILabel>();
        selectName = obj.transform.Find("SelectName").GetComponent<UILabel>();
        lvDes = obj.transform.Find("LvDes").GetComponent<UILabel>();
        redPoint = obj.transform.Find("RedPoint").gameObject;

        if (selectEffect == null)
        {
            selectEffect = new GameObject("selectEffect");
            selectEffect.transform.SetParent(bg.transform);
            selectEffect.transform.localPosition = Vector3.zero;
            selectEffect.transform.localScale = Vector3.one;
            selectEffect.SetActive(false);
            string effectName = "WSUIeffect/WS_UI_tianming_03";
            EffectManager.Instance.CreateEffect(effectName, selectEffect, 0, effectName);
        }

        UIEventListener.Get(obj).onClick = OnClick;
    }
    public void Init(Tab_DestinyBloodBase bloodBase, Action action)
    {
        itemId = bloodBase.ID;
        this.bloodBase = bloodBase;
        this.action = action;
        // Picks the next entry: item 5 maps to 1, 8 to 10 and 13 to 9, and any other item maps to
        // itemId + 1 (for example 3 maps to 4). The result may be null, which is checked before
        // use in UpdateItem.
        if (itemId == 5)
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(1);
        }
        else if (itemId == 8)
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(10);
        }
        else if (itemId == 13)
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(9);
        }
        else
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(itemId + 1);
        }
        bloodData = GameManager.gameManager.TheDestinyManager.GetBloodData(itemId);
        modelItem = GameManager.gameManager.TheDestinyManager.GetObjectItem(itemId);

        // Records the level at Init; UpdateItem only ever raises it.
        oldLv = bloodData.Level;
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("BloodIconNormal_");
        sb.Append(itemId);
        string spriteName = sb.ToString();
        MyStrBuilder.Recycle(sb);
        sprite.spriteName = spriteName;
        // Both labels take the first two characters of the name, so a name shorter than two
        // characters throws ArgumentOutOfRangeException.
        normalName.text = bloodBase.Name.Substring(0, 2);
        selectName.text = bloodBase.Name.Substring(0, 2);

        UpdateItem();
    }

    public void UpdateItem()
    {
        // The row id packs the item and the level together: item 3 at level 7 gives 30007, and the
        // next level reads 30008.
        int id = itemId * 10000 + bloodData.Level;
        bloodLevelUp = DataInstance<Tab_DestinyBloodLevelUp>.Instance.GetDataById(id);
        nextBloodLevelUp = DataInstance<Tab_DestinyBloodLevelUp>.Instance.GetDataById(id + 1);
        // If there is no row for the current level (for example at level 0), the next-level row is
        // used instead, so both fields can hold the same row.
        if (bloodLevelUp == null) bloodLevelUp = nextBloodLevelUp;
        if (bloodData.Level > 0)
            lvDes.text = StrDictionary.GetClientDictionaryString(160000, bloodData.Level);
        else
            lvDes.text = StrDictionary.GetClientDictionaryString(161000);
        UpdateRedPoint();

        if (bloodData.Level > 0)
        {
            modelItem.UnlockBlood(true);

            // Runs on every update while the level is above zero. It swaps effect _05 for _07 on
            // items 1 and 13, which also play their animations, and for _03 on all other items.
            modelItem.RemoveEffect("WSScene/WS_CJ_tianming_zhuzi_05");
            if (itemId == 1)
            {
                modelItem.CreateEffect("WSScene/WS_CJ_tianming_zhuzi_07", true);
                GameManager.gameManager.TheDestinyManager.PlayBloodDragonAni();
            }
            else if (itemId == 13)
            {
                modelItem.CreateEffect("WSScene/WS_CJ_tianming_zhuzi_07", true);
                GameManager.gameManager.TheDestinyManager.PlayBloodNiePanAni();
            }
            else
            {
                modelItem.CreateEffect("WSScene/WS_CJ_tianming_zhuzi_03", true);
            }
        }
        else
        {
            modelItem.UnlockBlood(false);
        }

        if (bloodData.Level > oldLv)
        {
            oldLv = bloodData.Level;
        }

        if (itemId == 5)
        {
            DestinyGameObjectItem tempItem = GameManager.gameManager.TheDestinyManager.GetObjectItem(1);
            var tempbloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(itemId + 1);
            // The fill is 0.75 plus a quarter of the level fraction, so it runs from 0.75 at level
            // 0 to 1.0 at the limit. For example, level 5 with LimitLevel 10 gives 0.875. Item 5
            // drives model 1's fill and item 13 drives model 9's, both using the LimitLevel of
            // entry itemId + 1.
            float tempProgress = (float)bloodData.Level / (float)tempbloodBase.LimitLevel;
            tempItem.SetProgress(0.75f + tempProgress / 4);
        }

        else if (itemId == 13)
        {
            DestinyGameObjectItem tempItem = GameManager.gameManager.TheDestinyManager.GetObjectItem(9);
            var tempbloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(itemId + 1);
            float tempProgress = (float)bloodData.Level / (float)tempbloodBase.LimitLevel;
            tempItem.SetProgress(0.75f + tempProgress / 4);
        }
        else if (itemId == 16)
        {
            // Item 16 uses a fixed limit of 20, so level 10 gives 0.875.
            float progress = (float)bloodData.Level / 20f;
            modelItem.SetProgress(0.75f + progress / 4);
        }

        // When the next entry is gated by this item, this item's own model fill uses that entry's
        // LimitLevel. Because this runs last, it replaces any fill set earlier on the same model.
        if (nextBloodBase != null && nextBloodBase.LimitBloodId == itemId)
        {
            float progress = (float)bloodData.Level / (float)nextBloodBase.LimitLevel;
            modelItem.SetProgress(0.75f + progress / 4);
        }
    }

    public void UpdateRedPoint()
    {
        bool isNew = DestinyUI_Blood.IsMeetCondition(bloodBase);
        redPoint.SetActive(isNew);
    }

    private void OnClick(GameObject go)
    {
        // Clicks from the widget always pass duration index 3 to ChangeTarget.
        OnClick(3);
    }

    public void OnClick(int durationIndex)
    {
        // Restores whichever item was selected before, even if it is this one, and then this item
        // becomes the selection.
        Unselect();
        selectItem = this;
        bg.spriteName = "SelectBg";
        // Moves the shared effect under this item's background so it plays at this item's
        // position.
        selectEffect.transform.SetParent(bg.transform);
        selectEffect.transform.localPosition = Vector3.zero;
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("BloodIconSelect_");
        sb.Append(itemId);
        string spriteName = sb.ToString();
        MyStrBuilder.Recycle(sb);
        sprite.spriteName = spriteName;
        normalName.gameObject.SetActive(false);
        selectName.gameObject.SetActive(true);
        selectEffect.SetActive(true);

        GameManager.gameManager.TheDestinyManager.ChangeTarget(itemId, durationIndex);
        GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Default);
        GameManager.gameManager.TheDestinyManager.SelectTarget(true);
        GameManager.gameManager.TheDestinyManager.SetCameraLayer(11, false);

        // Invokes the callback stored by Init; clicking before Init leaves it null and throws.
        action();
    }

    public void Unselect()
    {
        if (selectItem != null)
        {
            selectItem.bg.spriteName = "NormalBg";

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("BloodIconNormal_");
            sb.Append(selectItem.itemId);
            string spriteName = sb.ToString();
            MyStrBuilder.Recycle(sb);

            selectItem.sprite.spriteName = spriteName;
            selectItem.normalName.gameObject.SetActive(true);
            selectItem.selectName.gameObject.SetActive(false);
            // The shared effect is only hidden here, not reparented; the next OnClick reparents
            // it.
            selectEffect.SetActive(false);
            selectItem = null;
        }
    }
}
