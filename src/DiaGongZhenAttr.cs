/*
 * Shows the player's gem resonance totals as two panels: the stage already reached and the next
 * stage. Awake binds the two panel objects and the close button from the component's attribute
 * list, then fills them. Each enable re-fills them from the player's inlay data. The stage is
 * derived from the total resonance level and used to look up rows of the Tab_DiamondGongZhenAll
 * table.
 */
using UnityEngine;
using Shark;

public class DiaGongZhenAttr : ComponentBase {

    /// <summary>
    /// Current-stage panel, the first game object in the attribute list; InitAttr finds its
    /// children TopLabel, Attr1 to Attr3 and RealLabel by name.
    /// </summary>
    private GameObject m_OldAttrInfo;

    /// <summary>
    /// Next-stage panel, the second game object in the attribute list; it has the same children as
    /// the current-stage panel except RealLabel.
    /// </summary>
    private GameObject m_NewAttrInfo;

    /// <summary>
    /// Read again from the game manager's player data pool on every access, so each refresh sees
    /// the current inlay data.
    /// </summary>
    InlayData m_inlaydata => GameManager.gameManager.PlayerDataPool.InlayData;

    public override void Awake()
    {
        // Must run before the fill, because InitAttr dereferences both panel fields that
        // InitInspector assigns.
        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        // The attribute list's order matters: game objects 0 and 1 become the two panels, and
        // button 0 is wired to CloseUI.
        AttributeList attributeList = GetAttrList();
        var LstGame = attributeList.m_lstGameObj;
        var Lstbtn = attributeList.m_lstUIButton;
        m_OldAttrInfo = LstGame[0];
        m_NewAttrInfo = LstGame[1];
        Lstbtn[0].onClick.Add(new EventDelegate(CloseUI));
    }

    public override void OnDestroy()
    {
        m_OldAttrInfo = null;
        m_NewAttrInfo = null;
    }

    public override void OnEnable()
    {
        // Runs on every enable, so reopening the panel shows up-to-date values.
        InitAttr();
    }

    private void InitAttr()
    {
        int allLevel = m_inlaydata.GetGongZhenAllLevel();
        // Integer division gives 100 levels per stage: a total of 99 gives stage 1, and a total of
        // 250 gives stage 3.
        int stage = allLevel / 100 + 1;
        Tab_DiamondGongZhenAll _CurTabAll = DataInstance<Tab_DiamondGongZhenAll>.Instance.GetDataById(stage);
        // A null next row is what marks the final stage in the branches below.
        Tab_DiamondGongZhenAll _NextTabAll = DataInstance<Tab_DiamondGongZhenAll>.Instance.GetDataById(stage + 1);

        UILabel oldTopLabel = m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>();
        UILabel oldInfo1 = m_OldAttrInfo.transform.Find("Attr1").GetComponent<UILabel>();
        UILabel oldInfo2 = m_OldAttrInfo.transform.Find("Attr2").GetComponent<UILabel>();
        UILabel oldInfo3 = m_OldAttrInfo.transform.Find("Attr3").GetComponent<UILabel>();
        UILabel realLabel = m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>();

        UILabel newTopLabel = m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>();
        UILabel newInfo1 = m_NewAttrInfo.transform.Find("Attr1").GetComponent<UILabel>();
        UILabel newInfo2 = m_NewAttrInfo.transform.Find("Attr2").GetComponent<UILabel>();
        UILabel newInfo3 = m_NewAttrInfo.transform.Find("Attr3").GetComponent<UILabel>();

        // This branch is tested before the null check, so stage 1 assumes a stage 2 row exists.
        // The current panel shows only the raw total in its top colour, and the next panel lists
        // the stage 2 rewards.
        if (stage == 1)
        {
            oldTopLabel.text = StrDictionary.GetClientDictionaryString(25725);
            oldTopLabel.color = Utils.GetColorByString("FF625B", false);
            oldInfo1.text = StrDictionary.GetClientDictionaryString(30110026) + "+" + allLevel;
            oldInfo2.gameObject.SetActive(false);
            oldInfo3.gameObject.SetActive(false);
            realLabel.gameObject.SetActive(false);
            // Positions differ by branch: (-258, -180) here and (-258, -260) when the current
            // panel shows all its rows.
            m_NewAttrInfo.transform.localPosition = new Vector3(-258, -180, 0);
            newTopLabel.text = StrDictionary.GetClientDictionaryString(30110025) + "+" + _NextTabAll.LvSum;
            // Table values are stored in hundredths of a percent. A value of 250 displays as
            // "+2.5%". Every row needs at least three ids and three values.
            newInfo1.text = StrDictionary.GetClientDictionaryString(_NextTabAll.AttrIdList[0]) + "+" + ((float)_NextTabAll.AttrValueList[0] / 100) + "%";
            newInfo2.text = StrDictionary.GetClientDictionaryString(_NextTabAll.AttrIdList[1]) + "+" + ((float)_NextTabAll.AttrValueList[1] / 100) + "%";
            newInfo3.text = StrDictionary.GetClientDictionaryString(_NextTabAll.AttrIdList[2]) + "+" + ((float)_NextTabAll.AttrValueList[2] / 100) + "%";
        }
        else if (_NextTabAll == null)
        {
            oldTopLabel.color = Utils.GetColorByString("34BA45", false);
            realLabel.gameObject.SetActive(true);
            oldInfo2.gameObject.SetActive(true);
            oldInfo3.gameObject.SetActive(true);
            m_NewAttrInfo.gameObject.SetActive(false);
            oldTopLabel.text = StrDictionary.GetClientDictionaryString(30110025) + "+" + _CurTabAll.LvSum;
            oldInfo1.text = StrDictionary.GetClientDictionaryString(_CurTabAll.AttrIdList[0]) + "+" + ((float)_CurTabAll.AttrValueList[0] / 100) + "%";
            oldInfo2.text = StrDictionary.GetClientDictionaryString(_CurTabAll.AttrIdList[1]) + "+" + ((float)_CurTabAll.AttrValueList[1] / 100) + "%";
            oldInfo3.text = StrDictionary.GetClientDictionaryString(_CurTabAll.AttrIdList[2]) + "+" + ((float)_CurTabAll.AttrValueList[2] / 100) + "%";
            realLabel.text = StrDictionary.GetClientDictionaryString(30110026) + "+" + allLevel;
        }
        else
        {
            oldTopLabel.color = Utils.GetColorByString("34BA45", false);
            realLabel.gameObject.SetActive(true);
            oldInfo2.gameObject.SetActive(true);
            oldInfo3.gameObject.SetActive(true);
            oldTopLabel.text = StrDictionary.GetClientDictionaryString(30110025) + "+" + _CurTabAll.LvSum;
            oldInfo1.text = StrDictionary.GetClientDictionaryString(_CurTabAll.AttrIdList[0]) + "+" + ((float)_CurTabAll.AttrValueList[0] / 100) + "%";
            oldInfo2.text = StrDictionary.GetClientDictionaryString(_CurTabAll.AttrIdList[1]) + "+" + ((float)_CurTabAll.AttrValueList[1] / 100) + "%";
            oldInfo3.text = StrDictionary.GetClientDictionaryString(_CurTabAll.AttrIdList[2]) + "+" + ((float)_CurTabAll.AttrValueList[2] / 100) + "%";
            realLabel.text = StrDictionary.GetClientDictionaryString(30110026) + "+" + allLevel;
            m_NewAttrInfo.transform.localPosition = new Vector3(-258, -260, 0);
            newTopLabel.text = StrDictionary.GetClientDictionaryString(30110025) + "+" + _NextTabAll.LvSum;
            newInfo1.text = StrDictionary.GetClientDictionaryString(_NextTabAll.AttrIdList[0]) + "+" + ((float)_NextTabAll.AttrValueList[0] / 100) + "%";
            newInfo2.text = StrDictionary.GetClientDictionaryString(_NextTabAll.AttrIdList[1]) + "+" + ((float)_NextTabAll.AttrValueList[1] / 100) + "%";
            newInfo3.text = StrDictionary.GetClientDictionaryString(_NextTabAll.AttrIdList[2]) + "+" + ((float)_NextTabAll.AttrValueList[2] / 100) + "%";
        }
    }

    public void CloseUI()
    {
        // Closes this window through the UI manager, using its UIInfo entry.
        UIManager.CloseUI(UIInfo.DiaGongZhenAttribute);
    }
}
