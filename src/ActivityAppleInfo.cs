/*
 * Fills one slot of the apple activity view from the player's ActivityZaDanData. An entry whose
 * State equals ESMDState.OpenEgg shows its quality icon and stays clickable. Any other state hides
 * the icon, disables the collider and shows the rewarded item. Awake binds the child objects once,
 * and OnInitData must run after it for each index. OnInitData always hides the hand marker, which
 * callers can turn back on through IsShowZhuiziSpr.
 */
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.Item;


public class ActivityAppleInfo : ComponentBase
{
    private UISprite m_Icon;
    private GameObject m_Hand;
    private GameObject m_ItemParent;
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_Name;
    private GameObject m_effectRoot;
    ActivityZaDanData ActivityZaDanData { get { return GameManager.gameManager.PlayerDataPool.ActivityZaDanData; } }

    public override void Awake()
    {
        InitInspector();
    }

    void InitInspector()
    {
        AttributeList vAttributeList = GetAttrList();
        var tUnityObjs = vAttributeList.m_lstGameObj;
        // Binds children by fixed slots in the attribute list. Slot 1 of the object list is never
        // read, so the inspector order must match these indices.
        m_Icon = tUnityObjs[0].GetComponent<UISprite>();
        m_Hand = tUnityObjs[2];
        m_ItemParent = tUnityObjs[3];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(tUnityObjs[4]);
        m_effectRoot = tUnityObjs[5];
        var tUILabels = vAttributeList.m_lstLabel;
        m_Name = tUILabels[0];
    }

    public void OnInitData(int index)
    {
        SMDEggUnit vData = ActivityZaDanData.GetSMDAppleUnitByIndex(index);
        if (vData == null)
        {
            return;
        }

        UIManager.SetSprite(m_Icon, "ActivityApple_Icon0" + vData.Quality);
        UIManager.SetLabel(m_Name, ActivityZaDanData.GetAppleNameByQuality(vData.Quality));

        // Note the inversion: isFliped is true for every state except OpenEgg.
        var isFliped = vData.State != (int)ESMDState.OpenEgg;
        m_Icon.gameObject.SetActive(!isFliped);
        m_ItemParent.gameObject.SetActive(isFliped);
        gameObject.GetComponent<BoxCollider>().enabled = !isFliped;
        // The effect shows only for a Gold-quality entry that is still unflipped.
        m_effectRoot.SetActive(vData.Quality == (int)ESMDQuality.Gold && !isFliped);
        if (isFliped && vData.ItemId > 0)
        {
            CItem item = new CItem();
            item.ItemId = vData.ItemId;
            item.ItemCount = vData.ItemNum;
            m_ItemCtrl.ChangeItem(item);
            m_ItemCtrl.m_ShowGetPath = false;
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        IsShowZhuiziSpr(false);
    }

    public void IsShowZhuiziSpr(bool isShow)
    {
        m_Hand.SetActive(isShow);
    }
}
