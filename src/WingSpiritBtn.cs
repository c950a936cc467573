/*
 * Drives one soul stone button: it shows the stone's icon, quality frame and level, and, when the
 * stone can level up, the owned item count and an upgrade marker. A click either sends a batch use
 * request for the stone or opens an item tip. The result comes back through Event_AddPetSoulStone,
 * and curPetSoulId ties that event to the button that sent the request. Handlers are registered on
 * enable and removed on disable, which also clears the bound ids.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using Shark;
using Games.Item;
using Games.Pet;

public class WingSpiritBtn : ComponentBase
{
    GameObject m_WingSpiritBtn;
    UISprite m_ItemIcon;
    UISprite m_ItemQua;
    UILabel m_ItemLv;
    GameObject m_Upgrade;
    UILabel m_ItemNum;
    GameObject m_WSEnableEffect;
    GameObject m_UpEffectRoot;

    const string EFFECT_UP_WS = "WS_UI_yuling_02";

    int m_itemID = -1;
    int m_PetSoulID = -1;
    /// <summary>
    /// Set to the stone being levelled when this button sends the request, so only the
    /// button that sent the request plays the effect.
    /// </summary>
    int curPetSoulId = -1;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, CbOnWSBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, RefreshNumAndState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, CbOnWSBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, RefreshNumAndState);
        // After this, RefreshNumAndState does nothing until InitWingSpiritItem binds a stone
        // again.
        ResetData();
    }

    /// <summary>
    /// Returns without changing any field when the table row or its item row is missing. The frame
    /// sprite name is "qua_" followed by the quality, so quality 3 gives "qua_3", and the pooled
    /// builder is recycled once the string is taken.
    /// </summary>
    public void InitWingSpiritItem(Tab_PetSoulStone tb)
    {
        if (tb == null) return;
        Tab_CommonItem tci = DataInstance<Tab_CommonItem>.Instance.GetDataById(tb.ItemID);
        if (tci == null) return; 
        m_PetSoulID = tb.Id;
        m_itemID = tb.ItemID;

        m_ItemIcon.spriteName = tci.Icon;
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("qua_");
        sb.Append(tci.Quality);
        string quaName = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_ItemQua.spriteName = quaName;
        RefreshNumAndState();
    }

    void InitInspector()
    {
        AttributeList list = GetAttrList();

        m_WingSpiritBtn = list.m_lstGameObj[0];
        m_ItemLv = list.m_lstGameObj[1].GetComponent<UILabel>();
        m_Upgrade = list.m_lstGameObj[2];
        m_ItemNum = list.m_lstGameObj[3].GetComponent<UILabel>();
        m_ItemQua = list.m_lstGameObj[4].GetComponent<UISprite>();
        m_WSEnableEffect = list.m_lstGameObj[5];
        m_ItemIcon = list.m_lstGameObj[6].GetComponent<UISprite>();
        m_UpEffectRoot = list.m_lstGameObj[7];
        UIEventListener.Get(m_WingSpiritBtn).onClick = OnBtnClick;
    }

    CItemContainer MyBag { get { return GameManager.gameManager.PlayerDataPool.BackPack; } }

    PetSoulStoneData PetSoulStoneData { get { return GameManager.gameManager.PlayerDataPool.PetSoulStoneData; } }

    void ResetData()
    {
        m_itemID = -1;
        m_PetSoulID = -1;
        curPetSoulId = -1;
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);
    }

    void CbOnWSBtn()
    {
        // Clearing curPetSoulId afterwards keeps later events for the same stone from replaying
        // the effect unless this button sends a new request.
        if (curPetSoulId == -1) return;
        if (curPetSoulId != m_PetSoulID) return;
        RefreshNumAndState();
        DoUpEffect();
        curPetSoulId = -1;
    }

    void RefreshNumAndState()
    {
        if (m_PetSoulID == -1) return;
        int lv = PetSoulStoneData.GetPetSoulStoneLevel(m_PetSoulID);
        m_ItemLv.text = StrDictionary.GetClientDictionaryString(2001201, lv.ToString());
        // When the stone can't level up, only the marker and glow are hidden, and m_ItemNum keeps
        // the count it last showed.
        if (!PetSoulStoneData.CanLevelUp(m_PetSoulID))
        {
            m_WSEnableEffect.SetActive(false);
            m_Upgrade.SetActive(false);
        }
        else
        {
            m_WSEnableEffect.SetActive(true);
            m_Upgrade.SetActive(true);
            int myNum = MyBag.GetItemCountByDataId(m_itemID);
            m_ItemNum.text = myNum.ToString();
        }
    }

    void DoUpEffect()
    {
        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        sb.Append("WSUIeffect/").Append(EFFECT_UP_WS);
        // EFFECT_UP_WS is also the group name that ResetData removes on disable.
        EffectManager.Instance.CreateEffect(sb.ToString(), m_UpEffectRoot, 0, EFFECT_UP_WS, 2000, null, false);
    }

    void OnBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (PetSoulStoneData.CanLevelUp(m_PetSoulID))
        {
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            GameManager.gameManager.SoundManager.PlaySoundEffect(22022, 1f);
            // The id is stored before sending so that CbOnWSBtn can match the reply event to this
            // button.
            curPetSoulId = m_PetSoulID;
            PetData.SendBatchUseItemMsg(m_PetSoulID, QuickUseSoulStoneType.Wing);
        }
        else 
        {
            // With LeftControl held and an item row found, this sends a GM command with the item
            // id and its max stack size instead of a tip. Without the row it falls through to the
            // tip.
            if (Input.GetKey(KeyCode.LeftControl))
            {
                Tab_CommonItem tci = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_itemID);
                if (tci != null)
                {
                    CG_GMCommand cmd = new CG_GMCommand();
                    cmd.CommandId = 5; //GM命令5（给物品）
                    cmd.Param1 = m_itemID;
                    cmd.Param2 = tci.MaxStackSize;
                    NetworkSystem.Instance.SendMessage(cmd);
                    return;
                }
            }
            CItem item = new CItem();
            item.ItemId = m_itemID;
            // The button's position in the first UIRoot's local space picks the tip side and moves
            // it 30 units toward the centre and 40 up. For example, x = 200 gives isLeft false and
            // x = 170, while x = -200 gives isLeft true and x = -170.
            Vector3 v = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            bool isLeft = true;
            if (v.x > 0)
            {
                isLeft = false;
                v.x -= 30;
            }
            else 
            {
                v.x += 30;
            }
            v.y += 40;
            Singleton<TipsManager>.Instance.ShowCommonItemTips(item, isLeft, v, false, true, -1, null);
        }
    }
}
