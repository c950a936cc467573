/*
 * Drives one tab button of the fitting type list. Init maps a tab index to a fitting type, and
 * InitItem fills the normal and highlighted icon and label for that type. The new-item marker
 * follows AvatarData's red point for the type and is refreshed whenever Event_UpdateAvatarRedPoint
 * fires while the handler is registered. SetItemSelect swaps between the highlighted and normal
 * children.
 */
using UnityEngine;
using Shark;
using Random = UnityEngine.Random;

public class FittingTypeItem : ComponentBase
{
    /// <summary>
    /// Set by Init; its int value is also the key for the red point check.
    /// </summary>
    public Shark.EFittingType m_eFittingType;
    private GameObject m_Select;
    private GameObject m_unSelect;
    private GameObject m_NewIcon;
    private UILabel m_NormalItemName;
    private UILabel m_HighItemName;
    private UISprite m_NormalIcon;
    private UISprite m_HighIcon;
    /// <summary>
    /// Effect template taken from the attribute list; InitItem places a copy of it under the
    /// highlight.
    /// </summary>
    private GameObject m_Effect;
    private TweenPosition m_Tween;
    private Vector3 m_FromPos;
    private Vector3 m_ToPos;
    private const float fStartdelay = 1.0f; //备用参数
    /// <summary>
    /// Start x for the slide-in tween; y and z come from the current local position.
    /// </summary>
    private const float fStartPosX = -410;
    private const float fDuration = 0.2f;

    public override void OnEnable()
    {
        UpdateRedPint();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAvatarRedPoint, UpdateRedPint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAvatarRedPoint, UpdateRedPint);
    }
    
    /// <summary>
    /// InitAttribute must run before OnEnable, because UpdateRedPint uses m_NewIcon, which
    /// InitAttribute finds.
    /// </summary>
    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }
    
    public void Init(int index)
    {
        // Indexes 0 to 4 give hair, body, weapon, wing and pet ride. Any other index keeps the
        // current type and still refreshes the item.
        switch (index)
        {
            case 0:
                m_eFittingType = Shark.EFittingType.HairAvatar;
                break;
            case 1:
                m_eFittingType = Shark.EFittingType.BodyAvatar;
                break;
            case 2:
                m_eFittingType = Shark.EFittingType.WeaponAvatar;
                break;
            case 3:
                m_eFittingType = Shark.EFittingType.WingTransmog;
                break;
            case 4:
                m_eFittingType = Shark.EFittingType.PetRide;
                break;
        }
        InitItem(m_eFittingType);
    }
    
    private void InitAttribute()
    {
        m_Select = transform.Find("HeightLight").gameObject;
        m_unSelect = transform.Find("Normal").gameObject;
        m_NewIcon = transform.Find("NewIcon").gameObject;
        m_NormalItemName = transform.Find("Normal/Label").GetComponent<UILabel>();
        m_HighItemName = transform.Find("HeightLight/Label").GetComponent<UILabel>();
        m_NormalIcon = transform.Find("Normal/Icon").GetComponent<UISprite>();
        m_HighIcon = transform.Find("HeightLight/Icon").GetComponent<UISprite>();
        AttributeList vAttribute = GetAttrList();
        m_Effect = vAttribute.m_lstGameObj[0];
    }

    private void Start()
    {
        if (m_Tween != null)
        {
            StartTween();
        }
    }

    private void StartTween()
    {
        m_Tween.PlayForward();
        m_Tween.ResetToBeginning();
    }

    private void InitTween()
    {
        // The current local position becomes the end point, and the same point with x set to
        // fStartPosX becomes the start. The TweenPosition is reused or added, and left disabled
        // until it is played.
        m_ToPos = transform.localPosition;
        m_FromPos = transform.localPosition;
        m_FromPos.x = fStartPosX;
        m_Tween = gameObject.GetComponent<TweenPosition>();
        if (m_Tween == null)
        {
            m_Tween = gameObject.AddComponent<TweenPosition>();
        }

        m_Tween.enabled = false;
    }

    public void InitItem(EFittingType nFittingType)
    {
        int nIndex = -1;
        string nFittintTypeName = string.Empty;
        int nStrDicTableID = -1;
        // Each type picks a dictionary string id for its label and an icon number. For example,
        // weapon gives icon number 2, so the normal sprite is SZ_Icon02_A and the highlighted
        // sprite is SZ_Icon02_B.
        switch (m_eFittingType)
        {
            case EFittingType.BodyAvatar:
                nStrDicTableID = 2000111;
                nIndex = 1;
                break;
            case EFittingType.WeaponAvatar:
                nStrDicTableID = 2000112;
                nIndex = 2;
                break;
            case EFittingType.WingTransmog:
                nStrDicTableID = 2000113;
                nIndex = 3;
                break;
            case EFittingType.PetRide:
                nStrDicTableID = 2000114;
                nIndex = 4;
                break;
            case EFittingType.HairAvatar:
                nStrDicTableID = 2000115;
                nIndex = 5;
                break;
        }

        nFittintTypeName = StrDictionary.GetClientDictionaryString(nStrDicTableID);
        string nItemName = string.Format("SZ_Icon0{0}_", nIndex);
        UIManager.SetSprite(m_NormalIcon, nItemName+"A");
        UIManager.SetSprite(m_HighIcon, nItemName+"B");
        UIManager.SetLabel(m_HighItemName, nFittintTypeName);
        UIManager.SetLabel(m_NormalItemName, nFittintTypeName);
        // The effect copy is parented under the highlight object, so it shows only while the item
        // is selected.
        NGUITools.AddChild(m_Select, m_Effect, false);
    }

    //选中状态
    public void SetItemSelect(bool bSelect)
    {
        // The highlight and normal children are always set to opposite states.
        m_Select.SetActive(bSelect);
        m_unSelect.SetActive(!bSelect);
    }

    private void UpdateRedPint()
    {
        // The type is passed as its int value to decide whether the new-item icon shows.
        m_NewIcon.SetActive(GameManager.gameManager.PlayerDataPool.AvatarData.CanShowGetNewAvatarRedPoint((int)m_eFittingType));
    }
}
