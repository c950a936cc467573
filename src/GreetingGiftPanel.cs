/*
 * Shows whether the greeting gift has been claimed. On click it either tells the player the gift
 * is already taken, or starts a path search toward a mission and closes the greeting card popup.
 * Awake binds the labels and the button, and both Awake and OnEnable redraw from the same mission
 * flag, so the panel reflects that flag whenever it is shown.
 */
using System;
using UnityEngine;
using Shark;

class GreetingGiftPanel : ComponentBase
{
    #region Inspector
    UILabel m_missionCompleteLabel;
    UILabel m_countLabel;

    GameObject m_btnRedPoint;
    GameObject m_btnEffect;
    GrayUISprite m_btnSp;

    public override void Awake()
    {
        InitInspector();
        Init();
    }

    public override void OnEnable()
    {
        Init();
    }

    private void InitInspector()
    {
        AttributeList attrList      = GetAttrList();

        m_missionCompleteLabel      = attrList.m_lstLabel[0];
        m_countLabel                = attrList.m_lstLabel[1];

        m_btnRedPoint               = attrList.m_lstGameObj[0];
        m_btnSp                     = attrList.m_lstGameObj[1].GetComponent<GrayUISprite>();
        m_btnEffect                 = attrList.m_lstGameObj[2];
        // The handler reads the flag again on each click instead of relying on the displayed
        // state.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickGetMissionBtn));
    }
    #endregion

    #region Logic

    private void Init()
    {
        // In the claimed state the button is grayed and its red dot and effect are hidden; the
        // unclaimed state restores them. Both states use the same dictionary entries, with
        // different format arguments.
        bool bGiftReceived = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_GreetingCard_Gift);

        if(bGiftReceived)
        {
            m_missionCompleteLabel.text     = StrDictionary.GetClientDictionaryString(30007036, 1, 1);
            m_countLabel.text               = StrDictionary.GetClientDictionaryString(30007037, 2);
            m_btnRedPoint.SetActive(false);
            m_btnEffect.SetActive(false);
            m_btnSp.SetGray();
        }
        else
        {
            m_missionCompleteLabel.text = StrDictionary.GetClientDictionaryString(30007036, 0, 1);
            m_countLabel.text           = StrDictionary.GetClientDictionaryString(30007037, 0);
            m_btnRedPoint.SetActive(true);
            m_btnEffect.SetActive(true);
            m_btnSp.ClearGray();
        }
    }

    public void OnClickGetMissionBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        bool bGiftReceived      = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_GreetingCard_Gift);
        if(bGiftReceived)
        {
            MessageTipManager.ShowTips(30007043);
        }
        else
        {
            int nInstanceMapId  = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_GreetingCard_Daily_InstanceMapId);
            // Zero means no map id is stored, so one is drawn from the range given to
            // RandomHelper.
            if(nInstanceMapId == 0)
            {
                nInstanceMapId  = RandomHelper.Instance.Range(40001, 40021);
            }
            
            MissionUnit ins     = GameManager.gameManager.MissionManager.GetMissionUnit(nInstanceMapId);

            // If the manager has no unit for this id, a new MissionUnit is built, so the path
            // search always receives an object.
            if (ins == null)
            {
                ins             = new MissionUnit(nInstanceMapId);
            }

            GameManager.gameManager.MissionManager.OnMissionPathSearch(ins, false, true);
            // The popup is closed only after the path search has been started.
            UIManager.CloseUI(UIInfo.GreetingCardUIRoot, true, false, null);
        }
    }
    #endregion
}
