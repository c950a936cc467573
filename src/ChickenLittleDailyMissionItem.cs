/*
 * Fills one row of the daily mission list from a mission table entry and lets the player claim its
 * reward. Init must run before the row is shown. It binds the widgets and hooks the claim button,
 * then writes the name, the description and a clamped progress text. It then sets the slider, the
 * reward icon and which of the three state widgets is visible. A claim click sends a reward
 * request for the stored mission id, then drops that id and the button's listener.
 */
using Games.Item;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ChickenLittleDailyMissionItem : ComponentBase
{
    UIItemCtrl m_itemCtrl;
    UISlider m_slider;
    GameObject m_lingQuBtn;
    GameObject m_alreadyGet;
    GameObject m_NotReach;

    UILabel m_missionName;
    UILabel m_missionDesc;
    UILabel m_progressCount;

    int m_BitNum = 0;
    int m_missionId = -1;

    /// <summary>
    /// Widgets are bound by position. Game objects 0 to 4 are the item slot, the slider, the claim
    /// button, the claimed mark and the not-reached mark. Labels 0 to 2 are the name, the
    /// description and the progress text. Reordering these lists in the prefab breaks the mapping.
    /// </summary>
    private void GetAttr()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeEnum.IShowType_GetItem); //获取正确位数
        AttributeList attrList = GetAttrList();
        List<GameObject> pLst = attrList.m_lstGameObj;
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(pLst[0]);
        m_slider = pLst[1].GetComponent<UISlider>();
        m_lingQuBtn = pLst[2];
        m_alreadyGet = pLst[3];
        m_NotReach = pLst[4];
        List<UILabel> labelLst = attrList.m_lstLabel;
        m_missionName = labelLst[0];
        m_missionDesc = labelLst[1];
        m_progressCount = labelLst[2];

        // This uses = rather than +=, so each Init on a reused row replaces the handler instead of
        // stacking it.
        UIEventListener.Get(m_lingQuBtn).onClick = OnClickLingQuBtn;
    }

    public void Init(int missionId, int missionProgress, int missionState)
    {
        GetAttr();
        m_missionId = missionId;

        Shark.Tab_ActivityChickenMission taskInfo = Shark.DataInstance<Shark.Tab_ActivityChickenMission>.Instance.GetDataById(missionId);
        if (taskInfo != null)
        {
            //refresh task name and description
            m_missionName.text = taskInfo.TaskName;
            m_missionDesc.text = StrDictionary.GetClientDictionaryString(taskInfo.DicId);

            //refresh progress
            StringBuilder sb = MyStrBuilder.Get();
            // The progress text is clamped to the limit: with limitTimes 5 and progress 7 it reads
            // 5/5, and with progress 3 it reads 3/5.
            if (missionProgress >= taskInfo.limitTimes)
            {
                sb.Append(taskInfo.limitTimes);
                sb.Append("/");
                sb.Append(taskInfo.limitTimes);
            }
            else
            {
                sb.Append(missionProgress);
                sb.Append("/");
                sb.Append(taskInfo.limitTimes);
            }
            string progressDesc = sb.ToString();
            // The builder comes from a shared pool, so the string is taken out before the builder
            // is handed back.
            MyStrBuilder.Recycle(sb);

            m_progressCount.text = progressDesc;

            //refresh slider
            m_slider.value = (float)missionProgress / (float)taskInfo.limitTimes;

            //refresh item icon
            CItem item = new CItem();
            // A fresh CItem carries only the reward id and count from the table row.
            item.ItemId = taskInfo.ItemId;
            item.ItemCount = taskInfo.ItemNum;
            m_itemCtrl.ChangeItem(item, m_BitNum);
            m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            //refresh button state
            if (missionState == 1)
            {
                // State 1 means already claimed: only the claimed mark shows, whatever the
                // progress.
                m_lingQuBtn.SetActive(false);
                m_alreadyGet.SetActive(true);
                m_NotReach.SetActive(false);
            }
            else
            {
                // Unclaimed: the claim button shows once progress reaches limitTimes, otherwise
                // the not-reached mark shows.
                m_alreadyGet.SetActive(false);
                if (missionProgress >= taskInfo.limitTimes)
                {
                    m_lingQuBtn.SetActive(true);
                    m_NotReach.SetActive(false);
                }
                else
                {
                    m_lingQuBtn.SetActive(false);
                    m_NotReach.SetActive(true);
                }
            }
        }
    }


    private void OnClickLingQuBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        Shark.CG_RewardChickenLittleMission req = new Shark.CG_RewardChickenLittleMission();
        // The request carries the mission id in its RewardLevel field.
        req.RewardLevel = m_missionId;
        Shark.NetworkSystem.Instance.SendMessage(req);
        m_missionId = -1;//打钩后清空任务Id，方便在InitPanel时过滤掉这条任务
        // The claim button's listener is cleared here. GetAttr, called from Init, assigns onClick
        // again when the row is rebuilt.
        UIEventListener.Get(m_lingQuBtn).Clear();
    }
}
