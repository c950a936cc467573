/*
 * Shows one mission row: the reward item, a mission-type label, a description, a progress bar with
 * a "current/target" label, and one of three state buttons. InitItem looks up the mission's table
 * row by XingYunMissionId and fills the widgets, then UpdateState picks the button from
 * IsFinishState. Awake must wire the widgets before InitItem is called. Only the get button has a
 * click handler, and it asks for the reward only while the state is 1.
 */
using UnityEngine;

public class QiYuanMissionItem : ComponentBase
{
    private UIItemCtrl m_MssionCtrl;

    private UILabel m_MissionType;

    private UILabel m_MissionLimit;

    private UIProgressBar m_Bar;

    private UILabel m_BarLabel;

    private GameObject m_DoneBtn;

    private GameObject m_GetBtn;

    private GameObject m_NoOpenBtn;

    private Shark.SMDXingYunMissionData m_Data;

    private int m_bitNum;

    private GameObject m_BarEffect;

    void InitInspector()
    {
        // Computed once here and passed to ChangeItem on every InitItem call.
        m_bitNum = Utils.GetBitNumOfItemShowTypeList(13300);
        AttributeList list = GetAttrList();
        var objs = list.m_lstGameObj;
        m_MssionCtrl = this.CheckAndAddComp<UIItemCtrl>(objs[0]);
        m_MissionType = objs[1].GetComponent<UILabel>();
        m_MissionLimit = objs[2].GetComponent<UILabel>();
        m_Bar = objs[3].GetComponent<UIProgressBar>();
        m_BarLabel = objs[4].GetComponent<UILabel>();
        m_DoneBtn = objs[5];
        m_GetBtn = objs[6];
        m_NoOpenBtn = objs[7];
        m_BarEffect = objs[8];
        // NGUI positions the thumb at the bar's fill value, so the effect object moves with the
        // progress end.
        m_Bar.thumb = m_BarEffect.transform;
        UIEventListener.Get(m_GetBtn).onClick = GetBtnOnClick;
     
    }

    public override void Awake()
    {
        InitInspector();
 
    }

    public void InitItem(Shark.SMDXingYunMissionData vData)
    {
        m_Data = vData;
        // If the table has no row for this id, nothing is refreshed, including the state buttons.
        var data = Shark.DataInstance<Shark.Tab_XingYunMission>.Instance.GetDataById(m_Data.XingYunMissionId);
        if (data != null)
        {
            Games.Item.CItem item = new Games.Item.CItem();
            item.ItemId = data.RewardID;
            item.ItemCount = data.RewardNum;
            m_MssionCtrl.ChangeItem(item,m_bitNum);
            m_MssionCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            // Only types 1 to 3 set text, so any other value leaves whatever text the row showed
            // before, which matters when rows are reused.
            switch (data.MissionType)
            { 
            case 1:
                m_MissionType.text = StrDictionary.GetClientDictionaryString(1662285);
                break;
            case 2:
                m_MissionType.text = StrDictionary.GetClientDictionaryString(1662284);
                break;
            case 3:
                m_MissionType.text = StrDictionary.GetClientDictionaryString(1662283);
                break;

            }

            m_MissionLimit.text = StrDictionary.GetClientDictionaryString(data.MissionDesc, data.MissionTargetNum);
            // Example: CurProgress 3 and MissionTargetNum 10 give 0.3, the label reads "3/10", and
            // the effect is shown because the value is above 0.
            float t = m_Data.CurProgress / (float)data.MissionTargetNum;
            m_Bar.value = t;
            m_BarEffect.SetActive(m_Bar.value > 0);
            // The builder comes from a pool, so the string is taken before the builder is
            // recycled.
            System.Text.StringBuilder sb = MyStrBuilder.Get();
            sb.Append(m_Data.CurProgress);
            sb.Append("/");
            sb.Append(data.MissionTargetNum);
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_BarLabel.text = str;
            UpdateState();
        }
    }

    public void UpdateState()
    {
        // Values 0, 1 and 2 each show exactly one button, and any other value hides all three.
        m_DoneBtn.SetActive(m_Data.IsFinishState == 2);
        m_GetBtn.SetActive(m_Data.IsFinishState == 1);
        m_NoOpenBtn.SetActive(m_Data.IsFinishState == 0);
    }

    public void GetBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The sound plays on every click, but the request is sent only in state 1. The row's
        // buttons change again only when InitItem runs.
        if (m_Data.IsFinishState == 1)
        {
            Shark.CG_XingYunGetMissionReward_Ask ask = new Shark.CG_XingYunGetMissionReward_Ask();
            ask.MissionId = m_Data.XingYunMissionId;
            Shark.NetworkSystem.Instance.SendMessage(ask);
        }

    }
}
