/*
 * Lets the player pick up the two kinds of timed guardian item, called Ying and Ren. Init scans
 * the backpack and then the equip pack for an unexpired item of each kind. If both kinds are held,
 * the panel closes itself. Otherwise it builds one ShouHuChangeTag row per kind with its two shop
 * ids and owned state, shows each kind's preview model and repositions the grid. While the panel
 * is enabled, Event_ShouHuChangePanleInit shows a tip and reruns Init.
 */
using UnityEngine;
using Shark;
using Games.Item;
using Games.FakeObject;
using Games.GlobeDefine;

public class ShouHuChange : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_Tag;
    private GameObject itemRoot01;
    private UITexture m_TexModel;

    /// <summary>
    /// Either id of a pair counts as owning that kind, but only the _1 id is used to look up the
    /// duration and the preview model.
    /// </summary>
    private const int YingItemID_1 = 110010043;     //影的黄金守护
    private const int YingItemID_2 = 110010053;     //影的钻石守护
    private const int RenItemID_1 = 110010063;      //人的黄金守护
    private const int RenItemID_2 = 110010073;      //人的钻石守护

    /// <summary>
    /// ShopId_1 and ShopId_2 go to the Ying row and ShopId_3 and ShopId_4 to the Ren row, as the
    /// bind-currency and regular-currency shop entries.
    /// </summary>
    private const int ShopId_1 = 6000008;
    private const int ShopId_2 = 1000014;
    private const int ShopId_3 = 6000009;
    private const int ShopId_4 = 1000015;

    private bool bFlag_Ying = false;
    private bool bFlag_Ren = false;

    private FakeObject m_FakeYing;
    private FakeObject m_FakeRen;

    public override void Awake()
    {
        AttributeList mAttrList = GetAttrList();
        m_Grid = mAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Tag = mAttrList.m_lstGameObj[1];
        mAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickClose)));
        // The row root is created once and reused on every rebuild.
        if(itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_TexModel = mAttrList.m_lstTexture[0];
        Init();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShouHuChangePanleInit, UpdateInit);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShouHuChangePanleInit, UpdateInit);

        DisVar();
    }

    public override void OnDestroy()
    {
        ResetVar();
    }

    private void UpdateInit(bool bFlag)
    {
        // Both branches rebuild; true also shows tip 9503 with a sound, false shows tip 11325.
        if (bFlag)
        {
            MessageTipManager.ShowTips(9503);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22030, 1f);

        }
        else
        {
            MessageTipManager.ShowTips(11325);
        }
        Init();
    }

    private void Init()
    {
        bFlag_Ying = false;
        bFlag_Ren = false;

        // Hides the earlier rows under itemRoot01 before the scan adds rows again.
        NGUITools.HideChildren(m_Grid, itemRoot01);

        CItem ShouHuItemRen = null;
        CItem ShouHuItemYing = null;

        // A later match replaces an earlier one, and the equip pack is scanned after the backpack,
        // so an equipped item wins over a carried one.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
        {
            if (HaveRenShouHu(GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i]))
            {
                bFlag_Ren = true;
                ShouHuItemRen = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i];
            }
            if (HaveYingShouHu(GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i]))
            {
                bFlag_Ying = true;
                ShouHuItemYing = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i];
            }
        }

        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipPack.ItemList.Count; i++)
        {
            if (HaveRenShouHu(GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i]))
            {
                bFlag_Ren = true;
                ShouHuItemRen = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i];
            }
            if (HaveYingShouHu(GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i]))
            {
                bFlag_Ying = true;
                ShouHuItemYing = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i];
            }
        }
        // With both kinds held there is nothing left to offer, so the panel closes and no rows are
        // built.
        if (bFlag_Ren && bFlag_Ying)
        {
            OnClickClose();
        }
        else
        {
            AddYing(bFlag_Ying, ShouHuItemYing);
            AddRen(bFlag_Ren, ShouHuItemRen);
            if (null != m_FakeRen) m_FakeRen.ShowFakeObjModel(true);
            if (null != m_FakeYing) m_FakeYing.ShowFakeObjModel(true);
            m_Grid.Reposition();
        }
    }

    private bool HaveYingShouHu(CItem vItem)
    {
        // An item counts only while ActiveTime is at or after the current server time.
        if (vItem.ActiveTime >= ServerTimeHelper.CurServerTime && (vItem.ItemId == YingItemID_1 || vItem.ItemId == YingItemID_2))
        {
            return true;
        }
        else
            return false;
    }

    private bool HaveRenShouHu(CItem vItem)
    {
        if (vItem.ActiveTime >= ServerTimeHelper.CurServerTime && (vItem.ItemId == RenItemID_1 || vItem.ItemId == RenItemID_2))
        {
            return true;
        }
        else
            return false;
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.ShouHuChange);
    }

    public  void AddYing(bool isHave, CItem cItem)
    {
        GameObject node = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
        ShouHuChangeTag t = CheckAndAddComp<ShouHuChangeTag>(node);
        Tab_CommonItem mItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(YingItemID_1);
        // ExistTime / 24 / 3600 turns seconds into whole days with truncation: 604800 gives 7 and
        // 86399 gives 0.
        t.Init(ShopId_1, ShopId_2, true, isHave, cItem, mItem.ExistTime / 24 / 3600);
        m_FakeYing = ShowTexModel(m_FakeYing, YingItemID_1);
    }

    public void AddRen(bool isHave, CItem cItem)
    {
        GameObject node = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
        ShouHuChangeTag t = CheckAndAddComp<ShouHuChangeTag>(node);
        Tab_CommonItem mItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(RenItemID_1);
        t.Init(ShopId_3, ShopId_4, false, isHave, cItem, mItem.ExistTime / 24 / 3600);
        m_FakeRen = ShowTexModel(m_FakeRen, RenItemID_1);
    }

    /// <summary>
    /// Creates the FakeObject on the first call only; later calls just show the existing one. If
    /// there is no Tab_ShouHuBase row, or FakeObjId is -1, the new object is returned uninitialised
    /// and the texture is not switched on.
    /// </summary>
    private FakeObject ShowTexModel(FakeObject m_FakeObj, int nShouHuId)
    {
        if (null == m_FakeObj)
        {
            m_FakeObj = new FakeObject();

            Games.GlobeDefine.GameDefine_Globe.EFakeObjType eFakeObjType = Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer;

            Tab_ShouHuBase mShouHu = DataInstance<Tab_ShouHuBase>.Instance.GetDataById(nShouHuId);
            if (null != mShouHu && mShouHu.FakeObjId != -1)
            {
                m_FakeObj.initFakeObject(mShouHu.FakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans,
                    eFakeObjType, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX);
                // The preview renders through the FakeObjRoot camera, so its target texture is
                // shown on m_TexModel.
                m_TexModel.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
                m_TexModel.gameObject.SetActive(true);
            }
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
        return m_FakeObj;
    }

    /// <summary>
    /// Hides the models with false and keeps the references, so re-enabling reuses them.
    /// </summary>
    private void DisVar()
    {
        if (m_FakeYing != null)
        {
            m_FakeYing.HideFakeObj(false);
        }
        if (m_FakeRen != null)
        {
            m_FakeRen.HideFakeObj(false);
        }
    }

    private void ResetVar()
    {
        // Passes true and drops the references, so a later ShowTexModel would build new objects.
        if (m_FakeYing != null)
        {
            m_FakeYing.HideFakeObj(true);
            m_FakeYing = null;
        }
        if (m_FakeRen != null)
        {
            m_FakeRen.HideFakeObj(true);
            m_FakeRen = null;
        }
    }
}
