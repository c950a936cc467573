/*
 * Shows one win-streak reward row. The first item comes from the ActivityBonus row for the current
 * server level, and a second item is added for streaks that are multiples of 3. Awake binds the
 * widgets from the AttributeList, and SetGuildBattleReward must run after it.
 */
using Games.Item;
using Shark;
using UnityEngine;

    public class GuildBattleRewardUnit : ComponentBase
    {
        public GameObject       m_Reward1;
        public GameObject       m_Reward2;

        public UIItemCtrl m_itemCtrl1;
        public UIItemCtrl m_itemCtrl2;

        public UILabel          m_WSLabel;
        private int m_BitNum01 = 0;

        public override void Awake()
        {
            AttributeList attr	= transform.GetComponent<AttributeList>();

            m_Reward1   = attr.m_lstGameObj[0];
            m_Reward2   = attr.m_lstGameObj[1];

            m_WSLabel   = attr.m_lstGameObj[2].GetComponent<UILabel>();

            m_itemCtrl1 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[0]);
            m_itemCtrl2 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[1]);

            var itemCount = attr.m_lstGameObj[2].GetComponent<UILabel>();

            // Value passed as the show-type argument to both ChangeItem calls in this row.
            m_BitNum01 = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.RewardItem);
        }

        public void SetGuildBattleReward( int wsCount)
        {
            Shark.Tab_ActivityBonus data = DataInstance<Shark.Tab_ActivityBonus>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ServerLevel);

            // With no bonus row for the server level the call changes nothing, not even the streak
            // label.
            if (data != null)
            {
                m_Reward1.SetActive(true);
                CItem item1 = new CItem();
                // Parameter 24 of the bonus row is the item shown for every streak; parameter 25
                // is read only in the branch below.
                item1.ItemId = (int)data.ParamList[24];
                item1.ItemCount = 1;
                m_itemCtrl1.ChangeItem(item1, m_BitNum01);
                m_itemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();

                // For example wsCount 6 shows the second item, while 7 leaves it untouched.
                if (wsCount % 3 == 0)
                {
                    m_Reward2.SetActive(true);
                    CItem item2 = new CItem();
                    item2.ItemId = (int)data.ParamList[25];
                    item2.ItemCount = 1;
                    m_itemCtrl2.ChangeItem(item2, m_BitNum01);
                    m_itemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
                }

                m_WSLabel.text = StrDictionary.GetClientDictionaryString(1663071) + wsCount + StrDictionary.GetClientDictionaryString(1663072);
            }
        }
    }
