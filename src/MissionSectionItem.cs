/*
 * Represents one chapter entry in the side-chapter list, showing its order label, its icon, a
 * completion effect and a selected state. Init stores the ID and list position that
 * MissionLogic_Section relies on. A click fires Event_UpdateSection with this object, which the
 * list handles by centering it, and SetDel routes this item's drag input to the list's handlers.
 */
using System;
using Shark;
using UnityEngine;

public class MissionSectionItem : ComponentBase
{
    private UILabel       m_nameLabel;
    private UISprite      m_iconSprite;
    private GameObject    m_effectRoot;
    private GameObject    m_effect;

    private UIButton      m_Button;
    private UIDragScrollView m_UIDragView;

    public override void Awake()
    {
        InitAttr();
        // Instantiates the effect under m_effectRoot, then deactivates the m_effect object itself;
        // Init later shows or hides the root according to completion.
        NGUITools.AddChild(m_effectRoot, m_effect, true);
        m_effect.SetActive(false);
    }

    private void InitAttr()
    {
        var _AttributeList = this.gameObject.GetComponent<AttributeList>();
        this.m_nameLabel = _AttributeList.m_lstLabel[0];
        this.m_iconSprite = _AttributeList.m_lstSprite[0];
        this.m_effectRoot = _AttributeList.m_lstGameObj[0];
        this.m_effect     = _AttributeList.m_lstGameObj[1];

        this.m_Button = this.gameObject.GetComponent<UIButton>();
        this.m_UIDragView = this.gameObject.GetComponent<UIDragScrollView>();
        UIEventListener.Get(gameObject).onClick = OnUpdateSectionInfoClick;
    }

    public int SectionId
    {
        get;
        set;
    }

    public int Index
    {
        get;
        set;
    }

    public bool CompleteEffect
    {
        get
        {
            return this.m_effect.activeSelf;
        }
        set { this.m_effect.SetActive(value); }
    }
    
    public void Init(int nSectionId, int nIndex, string spriteName, UIScrollView scrollview)
    {
        this.SectionId = nSectionId;
        this.Index = nIndex;
        this.m_iconSprite.spriteName = spriteName;
        Tab_MissionSectionReward config = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(nSectionId);
        if (config != null)
        {
            this.m_nameLabel.text = config.SectionOrder;
        }
        
        this.m_UIDragView.scrollView = scrollview;

        // The chapter counts as complete when the player's current chapter is past this one, or is
        // this one at 100 percent.
        bool isComplete = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionId > nSectionId ||
                                (GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionId == nSectionId &&
                                 GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionPercent == 100);
        m_effectRoot.SetActive(isComplete);
    }

    public void SetSelect(bool bSelect)
    {
        // The selected item is made non-clickable and scaled to 1.1, while the others are
        // re-enabled and scaled to 0.8.
        this.m_Button.isEnabled = bSelect?false:true;
        this.transform.localScale = Vector2.one * (bSelect ? 1.1f : 0.8f);
    }

    public void OnUpdateSectionInfoClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Disables itself at once; OnSectionCenter then sets the selected state on every item.
        m_Button.isEnabled = false;
        CEventManager.Instance.FireEvent<GameObject>(EEventType.Event_UpdateSection, go);
    }

    /// <summary>
    /// Hands the press, drag and scroll events of this item to the list's handlers, so that
    /// releasing a press on an item also snaps the list.
    /// </summary>
    public void SetDel(UIDragScrollView.Callback<bool> callback1, UIDragScrollView.Callback<Vector2> callback2, UIDragScrollView.Callback<float> callback3)
    {
        m_UIDragView.OnPressCall = callback1;
        m_UIDragView.OnDragCall = callback2;
        m_UIDragView.OnScrollCall = callback3;
    }
}
