/*
 * Shows a hint beside a mission shortcut entry. Init stores the entry, moves the hint to the
 * entry's m_Pos and picks one of three looks: an arrow, a sub-mission title or a main-mission
 * title, with both titles taken from the dictionary string nStrId. Show activates the hint only
 * when the shortcut is found, the entry is visible in it, and the entry has a highlighted mission
 * (HLMissionId not -1 and IsHL true). The shortcut-update event hides the hint once that highlight
 * is gone, and the section-reward event shows or hides it.
 */
using UnityEngine;
using Games.LogicObj;
using GfxModule;
using ProtoTable;
using Common;
using Games;

namespace GfxModule.Missions
{
    public class MissionHelpItem : ComponentBase
    {
        public enum EHelpState{
            Arrow,
            SubMissionDict,
            MainMissionDict,
        };

        private UILabel m_Label;
        private GameObject m_Arrow;
        private GameObject m_Title;
        private GameObject m_MainMissionTitle;
        private UILabel m_MainMisLabel;

        private MissionShortCut m_MissionShortCut = null;
        private MissionShortCutItem m_MissionShortCutItem = null;

        private AttributeList attrLst = null;

        public override void Awake ()
        {
            SetAttributes();
            OnEnable ();
        }

        void SetAttributes()
        {
            // Binding runs only once; later calls return at once.
            if(null != attrLst)
            {
                return;
            }

            attrLst = GetAttrList();
            
            m_Label = attrLst.m_lstGameObj[0].GetComponent<UILabel>();
            m_Arrow = attrLst.m_lstGameObj[1];
            m_Title = attrLst.m_lstGameObj[2];
            m_MainMissionTitle = attrLst.m_lstGameObj[3];
            m_MainMisLabel = attrLst.m_lstGameObj[4].GetComponent<UILabel>();

            // The shortcut component comes from slot 6 of the object list; Show does nothing while
            // it is null.
            m_MissionShortCut = ComponentFactory.Inst.GetComponent<MissionShortCut>(attrLst.m_lstGameObj[6]);
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionShortcut, UpdateHelpItem);
            CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowSectionRewardEffect, SetActive);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionShortcut, UpdateHelpItem);
            CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowSectionRewardEffect, SetActive);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        private void SetActive(bool bShow)
        {
            if (bShow)
            {
                Show();
            }
            else
            {
                Hide();
            }
        }

        void UpdateHelpItem()
        {
            // With no entry, or an HLMissionId of -1, the hint is deactivated; otherwise it stays
            // as it is.
            if (null != m_MissionShortCutItem && -1 != m_MissionShortCutItem.HLMissionId)
            {

            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        public void Init(MissionShortCutItem vMissionShortCutItem, EHelpState eState,int nStrId)
        {
            m_MissionShortCutItem = vMissionShortCutItem;

            // vMissionShortCutItem must not be null, since its m_Pos is read here before any
            // check.
            transform.position = m_MissionShortCutItem.m_Pos.position;

            // Each case ends in Show, so the chosen look appears only if the highlight conditions
            // hold; a state with no case changes nothing.
            switch ( eState)
            {
                  case EHelpState.Arrow:
                    m_Title.SetActive(false);
                    m_Arrow.SetActive(true);
                    m_MainMissionTitle.SetActive(false);
                    Show();
                    break;
                   case EHelpState.SubMissionDict:
                    // 设置 Title
                    m_Title.SetActive(true);
                    m_Label.text = StrDictionary.GetClientDictionaryString_WithNameSex(nStrId);
                    m_Arrow.SetActive(false);
                    m_MainMissionTitle.SetActive(false);
                    Show();
                    break;
                case EHelpState.MainMissionDict:
                        m_Title.SetActive(false);
                        m_Arrow.SetActive(false);
                        m_MainMissionTitle.SetActive(true);
                        m_MainMisLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(nStrId);
                        Show();
                    break;
            }
        }

        public void Reposition()
        {
            // Called from Show so the hint follows the entry's current position; with no entry it
            // hides instead.
            if (null != m_MissionShortCutItem)
            {
                transform.position = m_MissionShortCutItem.m_Pos.position;
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        public void Show()
        {
            if (null == m_MissionShortCut)
                return;

            if (!m_MissionShortCut.IsVisible(m_MissionShortCutItem))
                return;


            // Example: an entry with HLMissionId 5 whose IsHL is false is not activated, and the
            // object keeps whatever active state it already had.
            if (null != m_MissionShortCutItem && -1 != m_MissionShortCutItem.HLMissionId &&  m_MissionShortCutItem.IsHL())
            {
                Reposition();
                gameObject.SetActive(true);
            }
    
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

    }
}
