/*
 * Drives one option button in the face-editing UI, such as a face prefab, hairstyle, pupil color,
 * eye, eyebrow, lip or tattoo. The category and option number are both packed into m_DataType by
 * numeric range, and Init uses them with the menpai and player sex to find the table row whose
 * icon it shows. A click writes the option into the shared KneadFaceData, fires the event that
 * applies it, then fires a refresh that makes every registered option compare itself with
 * KneadFaceData and show or hide its highlight.
 */
using UnityEngine;
using Shark;

public class KneadFaceSelectItemCtr : ComponentBase
{
    private GameObject m_SelectObj;
    private UIButton m_Btn;
    private UISprite m_Icon;
    private UILabel m_Label;
    private UILabel m_Label2;
    public KneadFaceDataType m_DataType;
    AttributeList attrilist;

    public override void Awake()
    {
        // Init may already have run InitAttr, so it is only done here when still missing; OnEnable
        // then registers for refreshes and sets the highlight at once.
        if (attrilist == null)
        {
            InitAttr();
        }OnEnable();
    }
    private void InitAttr()
    {
        attrilist = transform.GetComponent<AttributeList>();
        // The AttributeList supplies the highlight object, icon sprite and button at index 0 of
        // their lists.
        m_SelectObj = attrilist.m_lstGameObj[0];
        m_Icon = attrilist.m_lstSprite[0];
        m_Btn = attrilist.m_lstUIButton[0];
        // When any label is present both index 0 and 1 are read, so such a list needs at least two
        // labels.
        if (attrilist.m_lstLabel.Count>0)
        {
            m_Label = attrilist.m_lstLabel[0];
            m_Label2 = attrilist.m_lstLabel[1];
        }
        m_Btn.onClick.Add(new EventDelegate(BtnOnClickRoot));
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectKneadFaceSelectItem, SelectOne);
        SelectOne();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectKneadFaceSelectItem, SelectOne);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }

    public void Init(KneadFaceDataType nType, int nMenpai)
    {
        if (attrilist == null)
        {
            InitAttr();
        }
        m_DataType = nType;
        int tabindex = 0;
        // Ranges: 1-99 prefab, 101-199 hair, 251-299 pupil color, 301-349 eye, 351-399 eyebrow,
        // 401-449 lip, 451-499 tattoo; the amount above the range start is the option number.
        // Bound values such as 100 or 250 match no branch and leave the icon unchanged.
        if ((int)m_DataType > 400 && (int)m_DataType < 450)
        {
            // Table id = option + menpai*100 + (sex-1)*100, the same encoding KneadFaceData uses;
            // for m_DataType 403, menpai 2 and sex 2 this looks up lip row 3 + 200 + 100 = 303. A
            // missing row leaves the icon as it was.
            tabindex = (int)m_DataType - 400 + (nMenpai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
            Tab_KneadFaceOfLip temp = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(tabindex);
            if (temp != null)
            {
                m_Icon.spriteName = temp.LipIcon;
            }
        }
        else if ((int)m_DataType > 450 && (int)m_DataType < 500)
        {
            tabindex = (int)m_DataType - 450 + (nMenpai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
            Tab_KneadFaceOfTatto temp = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(tabindex);
            if (temp != null)
            {
                m_Icon.spriteName = temp.TattoIcon;
            }
        }
        else if ((int)m_DataType > 350 && (int)m_DataType < 400)
        {
            tabindex = (int)m_DataType - 350 + (nMenpai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
            Tab_KneadFaceOfEyeBrow temp = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(tabindex);
            if (temp != null)
            {
                m_Icon.spriteName = temp.EyeBrowIcon;
            }
        }
        else if ((int)m_DataType > 250 && (int)m_DataType < 300)
        {
            // Pupil color and hair both come from the clothing table, reading PupilIcon here and
            // HairModelIcon below.
            tabindex = (int)m_DataType - 250 + (nMenpai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
            Tab_KneadFaceOClothing temp = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(tabindex);
            if (temp != null)
            {
                m_Icon.spriteName = temp.PupilIcon;
            }
        }
        else if ((int)m_DataType > 300 && (int)m_DataType < 350)
        {
            tabindex = (int)m_DataType - 300 + (nMenpai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));

            Tab_KneadFaceOfEye temp = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(tabindex);
            if (temp != null)
            {
                m_Icon.spriteName = temp.EyeIcon;
            }
        }
        else if ((int)m_DataType > 100 && (int)m_DataType < 200)
        {
            tabindex = (int)m_DataType - 100 + (nMenpai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
            Tab_KneadFaceOClothing temp = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(tabindex);
            if (temp != null)
            {
                m_Icon.spriteName = temp.HairModelIcon;
            }
        }
        else if ((int)m_DataType > 0 && (int)m_DataType < 100)
        {
            tabindex = (int)m_DataType - 0 + (nMenpai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
            Tab_KneadFaceOfPrefab temp = DataInstance<Tab_KneadFaceOfPrefab>.Instance.GetDataById(tabindex);
            if (temp != null)
            {
                // Labels are optional; when present both show the prefab row's description.
                if(m_Label) {
                    m_Label.text = temp.DescStr;
                    m_Label2.text = temp.DescStr;
                }

                m_Icon.spriteName = temp.PrefabIcon;
            }
        }
    }

    public void BtnOnClickRoot()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        BtnOnClick();
    }

    /// <summary>
    /// Ends, for every type, with a refresh event so every registered option re-runs SelectOne and
    /// only the chosen one stays highlighted.
    /// </summary>
    public void BtnOnClick()
    {
        if ((int)m_DataType > 400 && (int)m_DataType < 450)
        {
            // Each branch hands the raw option to KneadFaceData, which stores it as a table id,
            // then reads that id back so the event carries the full table id rather than the
            // option.
            int tempId = ((int)m_DataType - 400);
            GameManager.gameManager.PlayerDataPool.KneadFaceData.LipId = tempId;
            tempId = GameManager.gameManager.PlayerDataPool.KneadFaceData.LipId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeLip, tempId);
        }
        else if ((int)m_DataType > 450 && (int)m_DataType < 500)
        {
            int tempId = ((int)m_DataType - 450);
            GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoId = tempId;
            tempId = GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeTatto, tempId);
        }
        else if ((int)m_DataType > 350 && (int)m_DataType < 400)
        {
            int tempId = ((int)m_DataType - 350);
            GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowId = tempId;
            tempId = GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeEyeBrow, tempId);
        }
        else if ((int)m_DataType > 250 && (int)m_DataType < 300)
        {
            int tempId = ((int)m_DataType - 250);
            GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColor = tempId;
            tempId = GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColor;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangePupilColor, tempId);
        }
        else if ((int)m_DataType > 300 && (int)m_DataType < 350)
        {
            int tempId = ((int)m_DataType - 300);
            GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeId = tempId;
            tempId = GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeId;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ChangeEye, tempId);
        }
        else if ((int)m_DataType > 100 && (int)m_DataType < 200)
        {
            int tempId = ((int)m_DataType - 100);
            GameManager.gameManager.PlayerDataPool.KneadFaceData.HairId = tempId;
            tempId = GameManager.gameManager.PlayerDataPool.KneadFaceData.HairId;
            // Hair is applied through the clothing row: the event carries the row's HairModelId,
            // and nothing is fired for hair when no row exists.
            Tab_KneadFaceOClothing temp = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(tempId);
            if (temp != null)
            {
                CEventManager.Instance.FireEvent<bool, int, KneadFaceDataType>(EEventType.Event_ChangeClothing, true, temp.HairModelId, KneadFaceDataType.Hair);
            }
        }
        else if ((int)m_DataType > 0 && (int)m_DataType < 100)
        {
            int tempId = ((int)m_DataType - 0);
            // For prefab the raw option is kept and the table id comes from GetPrefabTabId; the
            // clothing event sends the row Id as Face, while Event_KneadFaceSetPrefab sends the
            // raw option whether or not a row was found.
            GameManager.gameManager.PlayerDataPool.KneadFaceData.PrefabValue = tempId;
            Tab_KneadFaceOfPrefab temp = DataInstance<Tab_KneadFaceOfPrefab>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.GetPrefabTabId());
            if (temp != null)
            {
                CEventManager.Instance.FireEvent<bool, int, KneadFaceDataType>(EEventType.Event_ChangeClothing, true, temp.Id, KneadFaceDataType.Face);
            }
            CEventManager.Instance.FireEvent<int>(EEventType.Event_KneadFaceSetPrefab, tempId);
        }
        //选中状态
        CEventManager.Instance.FireEvent(EEventType.Event_SelectKneadFaceSelectItem);
    }

    private void SelectOne()
    {
        // tempId is this button's option number and clickTabTemId the option KneadFaceData now
        // reports for the same part; the defaults 0 and -1 differ, so a type outside every range
        // is never highlighted.
        int tempId = 0;
        int clickTabTemId = -1;
        if ((int)m_DataType > 400 && (int)m_DataType < 450)
        {
            tempId = ((int)m_DataType - 400);
            // LipValue and the other Value getters subtract the offset of the current menpai and
            // sex, so a match needs those unchanged since the option was set.
            clickTabTemId = GameManager.gameManager.PlayerDataPool.KneadFaceData.LipValue;
        }
        else if ((int)m_DataType > 450 && (int)m_DataType < 500)
        {
            tempId = ((int)m_DataType - 450);
            clickTabTemId = GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoValue;
        }
        else if ((int)m_DataType > 350 && (int)m_DataType < 400)
        {
            tempId = ((int)m_DataType - 350);
            clickTabTemId = GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowValue;
        }
        else if ((int)m_DataType > 250 && (int)m_DataType < 300)
        {
            tempId = ((int)m_DataType - 250);
            clickTabTemId = GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColorValue;
        }
        else if ((int)m_DataType > 100 && (int)m_DataType < 200)
        {
            tempId = ((int)m_DataType - 100);
            clickTabTemId = GameManager.gameManager.PlayerDataPool.KneadFaceData.HairValue;
        }
        else if ((int)m_DataType > 0 && (int)m_DataType < 100)
        {
            tempId = ((int)m_DataType - 0);
            // Prefab compares against the stored raw value, with no offset to subtract.
            clickTabTemId = GameManager.gameManager.PlayerDataPool.KneadFaceData.PrefabValue;
        }
        else if ((int)m_DataType > 300 && (int)m_DataType < 350)
        {
            tempId = ((int)m_DataType - 300);
            clickTabTemId = GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeValue;
        }
        if (tempId == clickTabTemId)
        {
            m_SelectObj.SetActive(true);
        }
        else
        {
            m_SelectObj.SetActive(false);
        }
    }

    public void ClearSelecObj()
    {
        // Hides the highlight without touching KneadFaceData, so the next refresh or OnEnable can
        // show it again.
        m_SelectObj.SetActive(false);
    }
}
