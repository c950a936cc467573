/*
 * Drives one card in a list of TianDaoShengYuan entries. Init looks up the table row for an Id,
 * then sets the icon, name, seat icons, seat effect and one of three label groups according to the
 * stage. The three buttons open panels or fire events that carry the card's vIndex. InitAttr binds
 * the cached widgets by fixed positions in the attribute list, and only on its first call; Init
 * calls it, so Init must run before anything else touches those widgets. Effects that Init spawns
 * under the BG_FirstEffect group are removed by group name in OnDestroy.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TianDaoShengYuanTag : ComponentBase
{
    /// <summary>
    /// Table row Id from the last Init call; every event the buttons fire sends this value.
    /// </summary>
    public int vIndex = 0;
    /// <summary>
    /// Init sets this to true even when the table row is missing.
    /// </summary>
    public bool IsCanOpen = false;

    /// <summary>
    /// The five seat icons from attribute slots 6 to 10; Init hides the first N of them, where N is
    /// the player count for this entry.
    /// </summary>
    List<GameObject> m_Sprite;

    GameObject m_NoOpen;

    GameObject m_Label_One;

    GameObject m_Label_Two;

    GameObject m_Label_Three;

    UILabel m_Label_One_1;

    UILabel m_Label_Two_1;

    UILabel m_Label_Two_2;

    UILabel m_Label_Three_1;

    UILabel m_Label_Three_2;

    GameObject m_ActiveBg;

    GrayUISprite m_SpriteName;

    UILabel m_TagName;

    GameObject m_Bg;

    /// <summary>
    /// Last stage passed to Init; stages 1 and 2 show the score sprite, and stages 3 to 6 gray the
    /// icon.
    /// </summary>
    public int nStage;
    GameObject m_EffectRoot;
    UISprite m_scoreShow;

    /// <summary>
    /// Also guards InitAttr: once this is non-null, the widgets and button handlers are already
    /// bound.
    /// </summary>
    AttributeList list;
    public GameObject ActiveBg { get => m_ActiveBg; set => m_ActiveBg = value; }

    public override void OnDestroy()
    {
        m_Sprite.Clear();

        m_NoOpen = null;

        m_Label_One = null;

        m_Label_Two = null;

        m_Label_Three = null;

        m_Label_One_1 = null;

        m_Label_Two_1 = null;

        m_Label_Two_2 = null;

        m_Label_Three_1 = null;

        m_Label_Three_2 = null;

        m_ActiveBg = null;

        m_SpriteName = null;

        m_TagName = null;

        m_Bg = null;

        m_EffectRoot = null;
        // Removes effects by the same group name that Init passes to CreateEffect, so seat effects
        // do not outlive the card.
        EffectManager.Instance.RemoveByGroupName("BG_FirstEffect");
    }

    void InitAttr()
    {
        // Returning early keeps the button handlers from being added a second time when Init runs
        // again on a reused card.
        if (list != null) return;
        m_Sprite = new List<GameObject>();
        list = GetAttrList();
        // Each widget is bound by a fixed index, so the attribute list's order must match these
        // indices.
        m_NoOpen = list.m_lstGameObj[0];
        m_Label_One = list.m_lstGameObj[1];
        m_Label_Two = list.m_lstGameObj[2];
        m_Label_Three = list.m_lstGameObj[3];
        ActiveBg = list.m_lstGameObj[4];
        m_Bg = list.m_lstGameObj[5];

        m_Sprite.Add(list.m_lstGameObj[6]);
        m_Sprite.Add(list.m_lstGameObj[7]);
        m_Sprite.Add(list.m_lstGameObj[8]);
        m_Sprite.Add(list.m_lstGameObj[9]);
        m_Sprite.Add(list.m_lstGameObj[10]);
        m_EffectRoot = list.m_lstGameObj[11];

        m_SpriteName = list.m_lstGameObj[12].GetComponent<GrayUISprite>();

        m_Label_One_1 = list.m_lstLabel[0];
        m_Label_Two_1 = list.m_lstLabel[1];
        m_Label_Two_2 = list.m_lstLabel[2];
        m_Label_Three_1 = list.m_lstLabel[3];
        m_Label_Three_2 = list.m_lstLabel[4];
        m_TagName = list.m_lstLabel[5];
        m_scoreShow = list.m_lstSprite[0];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickBtn)));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickRank)));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickDrop)));
    }

    public void Init(int Id, int Stage)
    {
        InitAttr();
        nStage = Stage;
        IsCanOpen = true;
        vIndex = Id;
        // A missing row returns before any visuals change, though vIndex, nStage and IsCanOpen are
        // already updated.
        Tab_TianDaoShengYuan mTab = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(Id);
        if (mTab == null)
        {
            return;
        }
        m_SpriteName.spriteName = mTab.Sprite;
        m_TagName.text = mTab.Name;
        // This local is the rank data, not the attribute list field; entry Id minus one belongs to
        // this card.
        var list = GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank;
        int number = 0;
        // An Id past the end of the rank data means no entry yet, and one seat is still hidden.
        // For example, Id 3 with two rank entries gives number 1, which hides seat 0 and picks
        // effect suffix 1.
        if (Id > list.Count)
        {//没打过这个方位，没有活动人信息
            number = 1;
        }
        else
        {
            number = list[Id - 1].PlayerGuid.Count;
        }
        // A reused card shows every seat again first, so a smaller count than before hides fewer.
        for (int index = 0; index < m_Sprite.Count; index++)
        {
            m_Sprite[index].SetActive(true);
        }
        for (int index = 0; index < number; index++)
        {
            m_Sprite[index].SetActive(false);
        }
        // Only counts from 1 to 4 get an effect, and the count is appended to the effect path.
        if (number <= 4 && number >= 1)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_linggangFB_0" + number, m_EffectRoot, 0, "BG_FirstEffect");
        }
        ActiveBg.SetActive(false);
        // Stages 1 and 2 show the icon in colour with the score sprite; every other stage grays
        // the icon and hides the score sprite.
        if (Stage == 1 || Stage == 2)
        {
            m_SpriteName.ClearGray();
            m_scoreShow.gameObject.SetActive(true);
        }
        else
        {
            m_SpriteName.SetGray();
            m_scoreShow.gameObject.SetActive(false);
        }
        // Each stage shows one label group and fills it from LabelList; stage 4 uses entries 0 and
        // 2, and stage 5 uses entries 0 and 1. A stage outside 1 to 6 leaves the groups as the
        // previous Init set them.
        switch (Stage)
        {
            case 1:
                m_NoOpen.SetActive(false);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = mTab.LabelList[0];
                m_scoreShow.spriteName = "TianDaoShengYuan_S";
                break;
            case 2:
                m_NoOpen.SetActive(false);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = mTab.LabelList[0];
                m_scoreShow.spriteName = "TianDaoShengYuan_A";
                break;
            case 3:
                m_NoOpen.SetActive(true);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = mTab.LabelList[0];
                break;
            case 4:
                m_NoOpen.SetActive(false);
                m_Label_One.SetActive(false);
                m_Label_Two.SetActive(true);
                m_Label_Three.SetActive(false);
                m_Label_Two_1.text = mTab.LabelList[0];
                m_Label_Two_2.text = mTab.LabelList[2];
                break;
            case 5:
                m_NoOpen.SetActive(true);
                m_Label_One.SetActive(false);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(true);
                m_Label_Three_1.text = mTab.LabelList[0];
                m_Label_Three_2.text = mTab.LabelList[1];
                break;
            case 6:
                m_NoOpen.SetActive(true);
                m_Label_One.SetActive(true);
                m_Label_Two.SetActive(false);
                m_Label_Three.SetActive(false);
                m_Label_One_1.text = mTab.LabelList[0];
                break;
        }
        // This runs after the switch, so it overrides it: row ID 1 at stage 3 gets the stage 4
        // layout without the not-open marker.
        if (mTab.ID == 1 && Stage == 3)
        {
            m_NoOpen.SetActive(false);
            m_Label_One.SetActive(false);
            m_Label_Two.SetActive(true);
            m_Label_Three.SetActive(false);
            m_Label_Two_1.text = mTab.LabelList[0];
            m_Label_Two_2.text = mTab.LabelList[2];
        }
    }



    /// <summary>
    /// The event is fired from the callback given to ShowUI, not directly, and it passes this
    /// card's vIndex to listeners of the rank event.
    /// </summary>
    public void OnClickRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI((int)UIInfo.TianDaoShengYuanRank, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TianDaoShengYuanRank, this.vIndex);
        });
    }
    public void OnClickDrop()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI((int)UIInfo.TianDaoShengYuanDrop, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TianDaoShengYuanDropBox, this.vIndex);
        });
    }
    /// <summary>
    /// Lets callers toggle the highlight from outside; Init always hides it again.
    /// </summary>
    public void SetActiveBg(bool bFlag)
    {
        ActiveBg.SetActive(bFlag);
    }
    /// <summary>
    /// Unlike the other two buttons, this one only fires the activation event with vIndex and opens
    /// no panel.
    /// </summary>
    public void OnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CEventManager.Instance.FireEvent(EEventType.Event_ActiveTianDaoShengYuan, vIndex);
    }
}
