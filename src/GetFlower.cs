/*
 * Shows a notice that someone sent you an item, and offers close, return-gift and kiss actions.
 * ShowTips must run before the buttons are used, because it stores the sender name, guid and
 * anonymous flag that they read. The return button fires Event_FlowerUIOpen, which
 * FlowerUI.SendAgain handles to prefill the recipient and the item. The kiss button sends
 * CG_SendKiss_Ask. Both actions are refused with a tip when the gift was anonymous.
 */
using Shark;
using UnityEngine;

    public class GetFlower : ComponentBase
    {
        #region 成员变量

        private UILabel Tips;
        private UILabel Close;

        private string m_PlayerName;
        private bool m_isAnonymous;
        private long m_PlayerId;

        private AttributeList m_UIList;
        #endregion

        #region 生命周期

        public override void Awake()
        {
            m_UIList = GetAttrList();
            Tips = m_UIList.m_lstLabel[0];
            Close = m_UIList.m_lstLabel[1];

            // Buttons 0 and 3 both close the panel.
            m_UIList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtn));
            m_UIList.m_lstUIButton[1].onClick.Add(new EventDelegate(InReturnBtn));//回敬
            m_UIList.m_lstUIButton[2].onClick.Add(new EventDelegate(KissBtn));
            m_UIList.m_lstUIButton[3].onClick.Add(new EventDelegate(CloseBtn));
        }

        public override void OnDisable()
        {
            Tips = null;
            Close = null;

            if (m_UIList == null) return;

            // The four indices match the buttons wired in Awake.
            for (int i = 0; i < 4; i++)
            {
                if (m_UIList.m_lstUIButton[i])
                {
                    m_UIList.m_lstUIButton[i].onClick.Clear();
                }
            }
            m_UIList = null;
        }

        public override void OnDestroy()
        {
            OnDisable();

        }

        #endregion


        #region 提示框
        public void ShowTips(string SendName, int count, int flowerId, bool isAnonymous, long SendId)
        {
            m_PlayerName = SendName;
            m_isAnonymous = isAnonymous;
            m_PlayerId = SendId;

            Tab_CommonItem CommonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(flowerId);

            // An anonymous gift replaces the sender name with a dictionary string, but
            // m_PlayerName still keeps the real name.
            if (isAnonymous) //匿名
            {
                Tips.text = StrDictionary.GetClientDictionaryString(34560, StrDictionary.GetClientDictionaryString(1669002), count.ToString(), CommonItemTab.Name);
            }
            else
            {
                Tips.text = StrDictionary.GetClientDictionaryString(34560, SendName, count.ToString(), CommonItemTab.Name);
            }

            Close.text = StrDictionary.GetClientDictionaryString(34581); ;
        }

        #endregion

        #region 按钮点击事件
        /// <summary>
        /// 回敬
        /// </summary>
        public void InReturnBtn()
        {
            if (m_isAnonymous)
            {
                MessageTipManager.ShowTips(1669001);
            }
            else
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
                // Prefills FlowerUI with the sender and a fixed item id, the same default that
                // FlowerUI.InitFlowerUI uses.
                CEventManager.Instance.FireEvent(EEventType.Event_FlowerUIOpen, m_PlayerName, m_PlayerId, 103050001);
            }
        }

        /// <summary>
        /// 赠送Kiss
        /// </summary>
        public void KissBtn()
        {
            if (m_isAnonymous)
            {
                MessageTipManager.ShowTips(1669001);
            }
            else
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
                CG_SendKiss_Ask msg = new CG_SendKiss_Ask();
                msg.MainPlayerName = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
                msg.OtherPlayerId = m_PlayerId;
                NetworkSystem.Instance.SendMessage(msg);
                MessageTipManager.ShowTips(34561);
                // After sending, closes the same UI id that the close buttons use.
                UIManager.CloseUI(UIInfo.FlowertUI);
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public void CloseBtn()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BOOENCLOSE);
            UIManager.CloseUI(UIInfo.FlowertUI);
        }
        #endregion
        private void InitName(bool a, object[] m_parm)
        {
            string playername = (string)m_parm[0];
            GameObject flowerUI = UIManager.GetUIByUIInfo(UIInfo.FlowertUI);
            if (flowerUI == null) return;
            this.CheckAndAddComp<FlowerUI>(flowerUI).InitName(playername, m_PlayerId);
        }

    }
