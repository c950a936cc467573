/*
 * Shows one grow-gift row. Awake reads the attribute list and binds the claim button. Init fills
 * the row's reward slots from a Tab_GrowUpBag entry and shows the button for its claim state. A
 * click sends a claim request carrying that entry's ID.
 */
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// 成长礼包-列表项脚本
/// </summary>
public class GrowGiftItem : ComponentBase
{
    private Transform m_itemShowRoot;
    private UILabel m_dayDescLabel;
    private UIButton m_lingQuBtn;
    private GameObject m_alreadyGetBtn;
    private GameObject m_canNotGetBtn;

    private int bitNum;
    private int m_id;

    public override void Awake()
    {
        // Computed once and passed to every slot's ChangeItem in Init.
        bitNum = Utils.GetBitNumOfItemShowTypeList(SConstant.GrowGift_IfItemShow);
        InitInspector();
        // OnEnable is called directly once the fields are wired, so its logic sees them set.
        OnEnable();
    }

    private void InitInspector()
    {
        var vAl = GetAttrList();

        m_itemShowRoot = vAl.m_lstGameObj[0].transform;
        m_alreadyGetBtn = vAl.m_lstGameObj[1];
        m_canNotGetBtn = vAl.m_lstGameObj[2];

        m_dayDescLabel = vAl.m_lstLabel[0];

        m_lingQuBtn = vAl.m_lstUIButton[0];
        m_lingQuBtn.onClick.Add(new EventDelegate(OnLingQuBtnClick));
    }

    /// <summary>
    /// ItemNumList is read at the same index as ItemIDList, so it must have an entry for every
    /// positive ID.
    /// </summary>
    public void Init(Tab_GrowUpBag data, int state)
    {
        m_id = data.ID;

        m_dayDescLabel.text = StrDictionary.GetClientDictionaryString(30030204, data.Days);

        // With 4 child slots and ItemIDList {1001, 0, 1003}, slots 0 and 2 show items, slot 1 is
        // hidden because its ID is 0, and slot 3 is hidden because it lies past the end of the
        // list.
        for (int i = 0; i < m_itemShowRoot.childCount; i++)
        {
            var item = m_itemShowRoot.GetChild(i);
            if (i + 1 > data.ItemIDList.Count)
            {
                item.gameObject.SetActive(false);
                continue;
            }

            if (data.ItemIDList[i] > 0)
            {
                if (!item.gameObject.activeSelf)
                {
                    item.gameObject.SetActive(true);
                }

                var itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item.gameObject);
                var toItem = new CItem
                {
                    ItemId = data.ItemIDList[i],
                    ItemCount = data.ItemNumList[i]
                };
                itemCtrl.ChangeItem(toItem, bitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }

        //0任务未完成 1任务可以领取 2任务已经领取
        switch (state)
        {
        case 0:
            m_lingQuBtn.gameObject.SetActive(false);
            m_alreadyGetBtn.SetActive(false);
            m_canNotGetBtn.SetActive(true);
            break;
        case 1:
            m_lingQuBtn.gameObject.SetActive(true);
            m_alreadyGetBtn.SetActive(false);
            m_canNotGetBtn.SetActive(false);
            break;
        case 2:
            m_lingQuBtn.gameObject.SetActive(false);
            m_alreadyGetBtn.SetActive(true);
            m_canNotGetBtn.SetActive(false);
            break;
        }
    }

    /// <summary>
    /// Sends the ID stored by the last Init call; before any Init, m_id is 0.
    /// </summary>
    private void OnLingQuBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_03);
        var req = new CG_ChengZhangLibao_Ask();
        req.IdData = m_id;
        NetworkSystem.Instance.SendMessage(req);
    }
}
